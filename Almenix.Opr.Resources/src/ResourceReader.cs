/*
 * Looks up strings and images by key through the single ResourceManager at Store.ResourceManager,
 * either for a given culture or for the current UI culture.
 */
using System.Drawing;
using System.Globalization;
using System.Resources;

namespace Almenix.Opr.Resources
{
    public static class ResourceReader
    {
        public static void Initialize(string culture)
        {
        }

	    public static string GetLocalizedString(CultureInfo culture, string key)
	    {
		    return Store.ResourceManager.GetString(key, culture);
	    }

	    public static Image GetLocalizedImage(CultureInfo culture, string key)
	    {
		    // A missing key yields null, while a resource of another type throws
		    // InvalidCastException.
		    return (Image) Store.ResourceManager.GetObject(key, culture);
	    }

	    public static string GetString(string key)
	    {
		    return Store.ResourceManager.GetString(key);
	    }

	    public static Image GetImage(string key)
	    {
		    // Same cast rule as the culture overload.
		    return (Image) Store.ResourceManager.GetObject(key);
	    }

	    public static ResourceManager GetResourceManager()
	    {
		    return Store.ResourceManager;
	    }

    }
}
