/*
 * Tests that channel readings are scaled by a decimal point register, that a missing register
 * yields zero and empty text, that step counting stops at an end mark, that slot clones compare
 * equal by value, and that every settings class survives a serialize and deserialize round trip.
 * ChannelWith builds the register map that the first tests read. The channel looks values up by
 * register address, so the addresses used here matter.
 */
using System;
using Almenix.Opr.Instrumentation;
using Xunit;

namespace Orca.Tests
{
    public class InstrumentationTests
    {
        /// <summary>
        /// Builds a channel with the reading at address 1, the decimal point at address 2, and the
        /// low and high limits at addresses 4 and 5. The value and both limits point their
        /// DecimalPointRegisterAddress at address 2.
        /// </summary>
        private static Channel ChannelWith(short value, short low, short high, short decimalPoint)
        {
            var channel = new Channel();
            channel.RegisterList.Add(1, new Register { Address = 1, Value = value, DecimalPointRegisterAddress = 2 });
            // The decimal point register is itself marked fixed. Its own value is therefore the
            // digit count, and it is not scaled by another register.
            channel.RegisterList.Add(2, new Register { Address = 2, Value = decimalPoint, IsFixedDecimalPoint = true });
            channel.RegisterList.Add(4, new Register { Address = 4, Value = low, DecimalPointRegisterAddress = 2 });
            channel.RegisterList.Add(5, new Register { Address = 5, Value = high, DecimalPointRegisterAddress = 2 });
            return channel;
        }

        [Fact]
        public void ValuesAreScaledByTheDecimalPointRegister()
        {
            // With a decimal point of 2, the value 888 becomes 8.88, the low limit -100 becomes -1
            // and the high limit 8000 becomes 80.
            Channel channel = ChannelWith(888, -100, 8000, 2);

            Assert.Equal(8.88m, channel.Value);
            Assert.Equal("8.88", channel.ValueStr);
            Assert.Equal(-1m, channel.Minimum);
            Assert.Equal(80m, channel.Maximum);
        }

        [Fact]
        public void FixedDecimalPointWinsOverTheRegister()
        {
            Channel channel = ChannelWith(253, 0, 0, 2);
            // Register 1 gets its own fixed DecimalPoint of 1, so 253 reads as 25.3 even though
            // register 2 still says 2.
            channel.RegisterList[1].IsFixedDecimalPoint = true;
            channel.RegisterList[1].DecimalPoint = 1;

            Assert.Equal(25.3m, channel.Value);
            Assert.Equal("25.3", channel.ValueStr);
        }

        [Fact]
        public void MissingRegistersGiveZeroAndEmptyText()
        {
            // The channel has no registers at all, so each numeric read is expected to fall back
            // to 0 and each text read to an empty string.
            var channel = new Channel();

            Assert.Equal(0m, channel.Value);
            Assert.Equal(0m, channel.Maximum);
            Assert.Equal(string.Empty, channel.ValueStr);
            Assert.Equal(string.Empty, channel.TotalizerValueStr);
            Assert.Equal(string.Empty, channel.GetRegValueStr(RegisterNames.Set1));
        }

        [Fact]
        public void StepCountEndsAtTheEndMarkAndCurrentStepStaysInside()
        {
            // The test expects counting to stop at the end mark inside this array rather than at
            // its length, giving two steps. A CurrentStep of 7, past that count, is expected to be
            // reported as 2.
            var channel = new Channel { StepControlProgram = new short[] { 10, 200, 0, -1, 300, 8, -3, 0, 0, 5, 5, 0 } };
            channel.CurrentStep = 7;

            Assert.Equal(2, channel.GetTotalStepCount());
            Assert.Equal(2, channel.GetCurrentStep());
            Assert.Equal(0, new Channel { StepControlProgram = new short[0] }.GetTotalStepCount());
        }

        [Fact]
        public void SlotCloneEqualsTheOriginal()
        {
            var slot = new Slot { SlotId = 3, SlotType = SlotType.DigitalInputBoard };
            var clone = (Slot)slot.Clone();

            // Equality is by value, so the clone equals the original. Changing SlotType on the
            // clone then makes the two unequal, which shows the clone is a separate object.
            Assert.Equal(slot, clone);
            clone.SlotType = SlotType.DigitalOutputBoard;
            Assert.NotEqual(slot, clone);
        }

        [Fact]
        public void EverySettingsClassRoundTripsAndReadsEmptyTextAsDefaults()
        {
            var analog = new ChannelSettingsForAnalogInput();
            analog.TotalizerSettings.TotalizerUnit = "m3";
            analog.TotalizerSettings.Position = TotalizerPosition.Top;
            var alarm = new ChannelSettingsForAlarmOutput();
            alarm.Alarms.TriggerType = AlarmTriggerType.Scheduled;
            alarm.Alarms.AlarmList.Add(new Alarm { ScheduledAlarmSettings = new ScheduledAlarmSettings { Start = DateTime.Now.AddHours(1) } });

            var analogBack = ChannelSettingsForAnalogInput.Deserialize(analog.Serialize());
            // The alarm settings are serialized through the base ChannelSettings type, and the
            // alarm data is still expected to come back.
            var alarmBack = ChannelSettingsForAlarmOutput.Deserialize(((ChannelSettings)alarm).Serialize());

            Assert.Equal("m3", analogBack.TotalizerSettings.TotalizerUnit);
            Assert.Equal(TotalizerPosition.Top, analogBack.TotalizerSettings.Position);
            Assert.Equal(AlarmTriggerType.Scheduled, alarmBack.Alarms.TriggerType);
            // The scheduled start was set one hour ahead. The range of 59 to 60 minutes allows for
            // the time that passes while the test runs.
            Assert.InRange(alarmBack.Alarms.AlarmList[0].RemainingTimeToNextRun.Value.TotalMinutes, 59, 60);
            Assert.IsType<ChannelSettingsForDigitalInput>(ChannelSettingsForDigitalInput.Deserialize(new ChannelSettingsForDigitalInput().Serialize()));
            Assert.IsType<ChannelSettingsForStepControl>(ChannelSettingsForStepControl.Deserialize(new ChannelSettingsForStepControl().Serialize()));
            Assert.IsType<ChannelSettingsForModbusInput>(ChannelSettingsForModbusInput.Deserialize(new ChannelSettingsForModbusInput().Serialize()));
            Assert.IsType<ChannelSettingsVirtualInput>(ChannelSettingsVirtualInput.Deserialize(new ChannelSettingsVirtualInput().Serialize()));

            // Empty or null text is expected to give default objects whose nested settings are not
            // null.
            Assert.NotNull(ChannelSettingsForAnalogInput.Deserialize("").TotalizerSettings);
            Assert.NotNull(ChannelSettingsForAlarmOutput.Deserialize(null).Alarms);
            Assert.NotNull(ExtendedGroupSettings.Deserialize(""));
        }
    }
}
