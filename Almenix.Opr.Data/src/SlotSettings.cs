/*
 * A list of Slot objects under the XML root ArrayOfSlot, copied slot by slot and compared in
 * order.
 */
using System;
using Almenix.Opr.Instrumentation;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
namespace Almenix.Opr.Data
{
    [XmlRoot("ArrayOfSlot")]
    public class SlotSettings : ICloneable
    {
        public List<Slot> Slots { get; set; }

        public object Clone()
        {
            var clone = (SlotSettings)MemberwiseClone();
            // A null list stays null in the copy. Otherwise each slot is replaced by the result of
            // its own Clone in a new list.
            if (Slots != null)
            {
                var copySlots = new List<Slot>();
                Slots.ForEach(x => copySlots.Add((Slot)x.Clone()));
                clone.Slots = copySlots;
            }
            return clone;
        }

        public override bool Equals(object obj)
        {
            if (obj == null || GetType() != obj.GetType())
            {
                return false;
            }
            var settings = (SlotSettings)obj;
            // SequenceEqual compares slots pairwise with Slot.Equals, so order counts, and it
            // throws if either list is null.
            return settings.Slots.SequenceEqual(Slots);
        }
    }
}
