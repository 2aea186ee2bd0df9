using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Xml.Linq;

namespace IxveliaProductsXml
{
    /// <summary>
    /// The art and receipt templates the program ships. The art is not in the source: a known key
    /// (named by the shipped catalogue, or a fixed receipt logo) gets a blank picture, any other null.
    /// </summary>
    public static class Resources
    {
        private static readonly HashSet<string> ImageKeys = ShippedKeys("ImageKey");
        private static readonly HashSet<string> LogoKeys = ShippedKeys("LogoKey", "StoiximanCashPOS", "novicash_logo", "ixrorellogo", "blackCash");

        public static Bitmap GetEasyMenuLogo(string key)
        {
            return Blank(ImageKeys, key, 48, 48);
        }

        public static Bitmap GetTopupLogo(string key)
        {
            return Blank(LogoKeys, key, 120, 40);
        }

        public static Bitmap GetBillingLogo(string key)
        {
            return Blank(LogoKeys, key, 120, 40);
        }

        /// <summary>The receipt template of that key (e.g. "_DEFAULT_FIRST"), or null.</summary>
        public static string GetTopupTemplate(string key)
        {
            return GetText(key + ".txt");
        }

        /// <summary>The template of that key for candidate catalogues, or null.</summary>
        public static string GetTopupTemplate_Candidate(string key)
        {
            return GetText("Candidate." + key + ".txt");
        }

        /// <summary>A text file of Data/, or null.</summary>
        internal static string GetText(string name)
        {
            using (Stream stream = typeof(Resources).Assembly.GetManifestResourceStream("IxveliaProductsXml." + name))
            {
                return stream == null ? null : new StreamReader(stream).ReadToEnd();
            }
        }

        private static HashSet<string> ShippedKeys(string attribute, params string[] fixedKeys)
        {
            HashSet<string> keys = new HashSet<string>(fixedKeys);
            keys.UnionWith(XElement.Parse(GetText("Products.xml")).Descendants()
                .Select(element => (string)element.Attribute(attribute)).Where(key => key != null));
            return keys;
        }

        private static Bitmap Blank(HashSet<string> keys, string key, int width, int height)
        {
            return keys.Contains(key) ? new Bitmap(width, height) : null;
        }
    }
}
