/*
 * Models a device channel as a record of its stored fields plus live device data, and turns raw
 * register values into scaled numbers and text. Registers are looked up in RegisterList by
 * address. Each value is divided by ten to the power of its decimal point, which is either fixed
 * on the register or read from another register in the same list. The step program is a flat array
 * of three shorts per step, and both the step count and the current step are derived from it.
 */
using System;
using System.Collections.Generic;
using System.Globalization;

namespace Almenix.Opr.Instrumentation
{
    /// <summary>
    /// A measuring channel: its stored row, its device registers and coils, and its step control
    /// program. Register 1 holds the process value, registers 4 and 5 the low and high limits.
    /// </summary>
    public class Channel
    {
        private const byte ValueRegister = 1;
        private const byte MinimumRegister = 4;
        private const byte MaximumRegister = 5;
        private const byte TotalizerRegister = 44;

        public Channel()
        {
            RegisterList = new Dictionary<byte, Register>();
            CoilList = new Dictionary<byte, Coil>();
            // A new array is all zeros, so until a program is loaded it has no end mark and
            // GetTotalStepCount reports the full capacity.
            StepControlProgram = new short[Almenix.Common.Logging.Global.StepControl_StepsPerProgram * 3];
        }

        public long ChannelId { get; set; }
        public long SlotId { get; set; }
        public long GroupId { get; set; }
        public ChannelType ChannelType { get; set; }
        public string Name { get; set; }
        public string Unit { get; set; }
        public string Description { get; set; }
        public DateTime CreateDate { get; set; }
        public DateTime UpdateDate { get; set; }
        public byte Address { get; set; }
        public Group Group { get; set; }
        public Slot Slot { get; set; }
        public ChannelSettings ChannelSettings { get; set; }

        public bool Alarm1State { get; set; }
        public bool Alarm2State { get; set; }
        public ChannelStatus ChannelStatus { get; set; }
        public bool AutoTuneActive { get; set; }

        public Dictionary<byte, Register> RegisterList { get; set; }
        public Dictionary<byte, Coil> CoilList { get; set; }

        /// <summary>
        /// Coil image read from the device: [0] auto-tune, [9] step program running.
        /// </summary>
        public bool[] RawCoils { get; set; }

        /// <summary>
        /// Three shorts a step: duration (or -1 ramp, -2 hold, -3 end), set value and flags.
        /// </summary>
        public short[] StepControlProgram { get; set; }

        /// <summary>
        /// The 1-based step the device is executing, as it reports it.
        /// </summary>
        public int CurrentStep { get; set; }

        public decimal Value
        {
            get { return GetScaledValue(ValueRegister); }
        }

        public decimal Minimum
        {
            get { return GetScaledValue(MinimumRegister); }
        }

        public decimal Maximum
        {
            get { return GetScaledValue(MaximumRegister); }
        }

        public string ValueStr
        {
            get { return GetRegValueStr(ValueRegister); }
        }

        public string TotalizerValueStr
        {
            get { return GetRegValueStr(TotalizerRegister); }
        }

        /// <summary>
        /// RegisterNames values are register addresses, so the enum is cast straight to the key.
        /// </summary>
        public string GetRegValueStr(RegisterNames name)
        {
            return GetRegValueStr((byte)name);
        }

        /// <summary>
        /// Steps before the first end mark, or all steps of a program without one.
        /// </summary>
        public int GetTotalStepCount()
        {
            if (StepControlProgram == null)
                return 0;

            int step = 0;
            // Scans the duration slot of each step: for durations 10, 5, -3 the count is 2.
            while (step * 3 < StepControlProgram.Length && StepControlProgram[step * 3] != -3)
                step++;

            return step;
        }

        public int GetCurrentStep()
        {
            // Clamps the device's report to the range from 0 to the step count, so a negative
            // value or one past the end stays in range.
            return Math.Max(0, Math.Min(CurrentStep, GetTotalStepCount()));
        }

        private int GetDecimalPoint(Register register)
        {
            Register decimalPointRegister;

            if (register.IsFixedDecimalPoint)
                return register.DecimalPoint;

            // A missing decimal point register means 0 places, and a negative value read from it
            // is raised to 0.
            return RegisterList.TryGetValue(register.DecimalPointRegisterAddress, out decimalPointRegister)
                ? Math.Max((short)0, decimalPointRegister.Value)
                : 0;
        }

        private decimal GetScaledValue(byte address)
        {
            Register register;

            // A missing register list or register gives 0 rather than an error.
            if (RegisterList == null || !RegisterList.TryGetValue(address, out register))
                return 0;

            return Scale(register, GetDecimalPoint(register));
        }

        private string GetRegValueStr(byte address)
        {
            Register register;

            if (RegisterList == null || !RegisterList.TryGetValue(address, out register))
                return string.Empty;

            int decimalPoint = GetDecimalPoint(register);
            // Uses the invariant culture and as many fixed places as the decimal point: raw 1234
            // with 2 places gives 12.34, formatted as "12.34".
            return Scale(register, decimalPoint).ToString("F" + decimalPoint, CultureInfo.InvariantCulture);
        }

        private static decimal Scale(Register register, int decimalPoint)
        {
            // Example: raw 250 with 1 place is 250 / 10 = 25.0.
            return register.Value / (decimal)Math.Pow(10, decimalPoint);
        }
    }
}
