using System;

namespace Almenix.Opr.Instrumentation
{
    /// <summary>
    /// A board slot of the device, stored in the vendor configuration as XML.
    /// </summary>
    public class Slot : ICloneable
    {
        public long SlotId { get; set; }
        public SlotType SlotType { get; set; }

        public object Clone()
        {
            return MemberwiseClone();
        }

        public override bool Equals(object obj)
        {
            var other = obj as Slot;
            return other != null && other.SlotId == SlotId && other.SlotType == SlotType;
        }

        public override int GetHashCode()
        {
            return SlotId.GetHashCode() ^ SlotType.GetHashCode();
        }
    }
}
