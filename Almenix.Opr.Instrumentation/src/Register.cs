/*
 * Describes a channel's addressable points: registers with a short Value bounded by Minimum and
 * Maximum and a decimal-point setting, and on/off coils, each linked back to its Channel and
 * carrying read and write permissions and pending-work flags.
 */
namespace Almenix.Opr.Instrumentation
{
    /// <summary>
    /// One device register, keyed in Channel.RegisterList by its Address.
    /// </summary>
    public class Register
    {
        public byte Address { get; set; }
        public Channel Channel { get; set; }
        public string Name { get; set; }
        public short Minimum { get; set; }
        public short Maximum { get; set; }
        /// <summary>
        /// The raw integer; the decimals turn it into the shown number, so 253 with one decimal
        /// reads 25.3, which is how the example stores its readings.
        /// </summary>
        public short Value { get; set; }
        public RegisterApplicationLogicType ApplicationLogicType { get; set; }
        public ModbusChannelType ModbusChannelType { get; set; }

        /// <summary>
        /// When set, DecimalPoint gives the decimals; otherwise the register at
        /// DecimalPointRegisterAddress holds them.
        /// </summary>
        public bool IsFixedDecimalPoint { get; set; }
        public byte DecimalPoint { get; set; }
        public byte DecimalPointRegisterAddress { get; set; }

        public bool CanRead { get; set; }
        public bool CanWrite { get; set; }
        public bool UpdateRequired { get; set; }
    }

    public class Coil
    {
        public byte Address { get; set; }
        public Channel Channel { get; set; }
        public string Name { get; set; }
        public string Description { get; set; }
        public bool CanRead { get; set; }
        public bool CanWrite { get; set; }
        public bool FlushRequired { get; set; }
        public bool UpdateRequired { get; set; }
    }
}
