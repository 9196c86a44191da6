using System.ComponentModel;
using System.Globalization;
using System.Resources;
using System.Windows.Forms;

namespace Almenix.Opr.Core
{
    /// <summary>
    /// Applies a control type's component resources (its .resx) for a culture.
    /// </summary>
    public static class Localization
    {
        /// <summary>
        /// Applies the resources of the control's type to the control ("$this") and to its named
        /// children; a type without resources is left as it is.
        /// </summary>
        public static void ApplyResources(this Control control, CultureInfo culture)
        {
            var resources = new ComponentResourceManager(control.GetType());

            try
            {
                resources.ApplyResources(control, "$this", culture);
            }
            catch (MissingManifestResourceException)
            {
                return;
            }

            control.IterateAllControls(child =>
            {
                if (!string.IsNullOrEmpty(child.Name))
                {
                    resources.ApplyResources(child, child.Name, culture);
                }
            });
        }
    }
}
