/*
 * General application options: USB auto-detection, interface language and color palette, with
 * copying and value comparison.
 */
using Almenix.Ce.Controls;
using Almenix.Opr.Core;
using System;

namespace Almenix.Opr.Data
{
    public class GeneralApplicationSettings : ICloneable
    {
        public GeneralApplicationSettings()
        {
            // A new instance starts with the Dark palette. The other properties keep their type
            // defaults, so InterfaceLanguage is null until it is set.
            ColorPalette = PaletteType.Dark;
        }
        public bool AutoDetectUsb { get; set; }
        public string InterfaceLanguage { get; set; }
        public PaletteType ColorPalette { get; set; }

        public object Clone()
        {
            var clone = (GeneralApplicationSettings)MemberwiseClone();
            clone.InterfaceLanguage = InterfaceLanguage.DeepClone();
            return clone;
        }

        public override bool Equals(object obj)
        {
            if (obj == null || GetType() != obj.GetType())
            {
                return false;
            }
            var settings = (GeneralApplicationSettings)obj;
            // string.Equals treats two null languages as equal.
            return settings.AutoDetectUsb == AutoDetectUsb &&
                   string.Equals(settings.InterfaceLanguage, InterfaceLanguage) &&
                   settings.ColorPalette == ColorPalette;
        }
    }
}
