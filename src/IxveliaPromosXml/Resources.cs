using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Xml.Linq;

namespace IxveliaPromosXml
{
    /// <summary>
    /// The promo art the program ships. The art is not in the source: a key the shipped promos
    /// name gets a blank picture, any other null.
    /// </summary>
    public static class Resources
    {
        private static readonly HashSet<string> ImageKeys = new HashSet<string>(XElement.Parse(GetText("Promos.xml"))
            .Elements("Promo").Select(promo => (string)promo.Attribute("ImageKey")).Where(key => key != null));

        // At 96 dpi like a screen picture (Mono makes new bitmaps at 0 dpi).
        public static Bitmap GetPromoImage(string key)
        {
            if (!ImageKeys.Contains(key)) return null;
            var image = new Bitmap(300, 100);
            image.SetResolution(96, 96);
            return image;
        }

        /// <summary>A text file of Data/, or null.</summary>
        internal static string GetText(string name)
        {
            using (Stream stream = typeof(Resources).Assembly.GetManifestResourceStream("IxveliaPromosXml." + name))
            {
                return stream == null ? null : new StreamReader(stream).ReadToEnd();
            }
        }
    }
}
