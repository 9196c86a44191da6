/*
 * Checks core helpers one at a time: colour text conversion, XML serialization of a list, bit
 * reading from a byte array, resource application to a view, and deterministic string encryption.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using Almenix.Ce.Controls;
using Almenix.Opr.Core;
using Almenix.Opr.Instrumentation;
using Xunit;
using ColorTranslator = Almenix.Opr.Core.ColorTranslator;

namespace Orca.Tests
{
    public class CoreTests
    {
        [Fact]
        public void ColoursRoundTripExactly()
        {
            foreach (Color color in new[] { Color.Red, Color.FromArgb(128, 1, 2, 3), Color.FromArgb(255, 0, 0) })
            {
                string text = ColorTranslator.ToString(color);
                Assert.Equal(text, ColorTranslator.ToString(ColorTranslator.ToColor(text)));
                // Color equality also compares whether a colour is named, so Color.Red and the
                // unnamed FromArgb(255, 0, 0) must each come back in their own form.
                Assert.True(color == ColorTranslator.ToColor(text));
            }
        }

        [Fact]
        public void ListRoundTripsThroughXmlWithArrayOfSlotRoot()
        {
            var slots = new List<Slot> { new Slot { SlotId = 4, SlotType = SlotType.RelayOutputBoard } };

            string xml = slots.ToXmlString();
            var back = (List<Slot>)xml.ToObject(typeof(List<Slot>));

            Assert.Contains("<ArrayOfSlot", xml);
            // The lists are compared element by element, so Slot must compare by value for the
            // round trip to pass.
            Assert.Equal(slots, back);
        }

        [Fact]
        public void IsBitSetReadsLsbFirstAndIsFalseBeyondTheArray()
        {
            var bytes = new byte[] { 0x01, 0x80 };

            Assert.True(bytes.IsBitSet(0));
            // Bit 15 is the top bit of the second byte: 0x80 has bit 7 set, and 8 + 7 = 15.
            Assert.True(bytes.IsBitSet(15));
            Assert.False(bytes.IsBitSet(1));
            Assert.False(bytes.IsBitSet(16));
            Assert.False(new byte[0].IsBitSet(0));
        }

        [Fact]
        public void ApplyResourcesSetsChildrenFromTheResxAndSkipsTypesWithout()
        {
            using (var view = new StepControlView())
            {
                Control panel = view.FindControl("oxPanel1");
                Point location = panel.Location;
                panel.Location = new Point(1, 1);

                view.ApplyResources(CultureInfo.InvariantCulture);

                Assert.Equal(location, panel.Location);
                // Guards against a trivial pass: a designer location of Point.Empty would not show
                // the move being undone.
                Assert.NotEqual(Point.Empty, location);
            }

            using (var plain = new Panel { Name = "plain", Location = new Point(3, 4) })
            {
                Localization.ApplyResources(plain, CultureInfo.InvariantCulture);
                // A plain Panel has no resources, so its location is left as set.
                Assert.Equal(new Point(3, 4), plain.Location);
            }
        }

        [Fact]
        public void EncryptIsDeterministicAndFitsTheSqlLiteral()
        {
            string first = StringCipher.Encrypt("secret");

            Assert.Equal(first, StringCipher.Encrypt("secret"));
            Assert.NotEqual("secret", first);
            // A single quote would end an SQL string literal.
            Assert.DoesNotContain("'", first);
            Assert.True(first.Length <= 64);
        }
    }
}
