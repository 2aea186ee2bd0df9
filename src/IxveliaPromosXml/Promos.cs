/*
 * Loads the promo layouts printed under topup receipts and keeps one set in static state. Init
 * tries the downloaded file first, decrypting its bytes in place and reading them as UTF-8, then
 * the XML embedded in the assembly, and last an empty set of version 0.0. Initialized is set once
 * any of these paths ends. Each Promo element becomes an Item keyed by its integer Id, which
 * GetItemById looks up; an Item parses its picture, text positions, fonts and QR size from
 * attributes once, when the set is built.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml.Linq;

namespace IxveliaPromosXml
{
    /// <summary>
    /// The promos printed under a topup receipt, by agent id.
    /// XML: &lt;Promos Version="1.0"&gt;&lt;Promo Id="13" ImageKey=".." BonusCodeLocation="x, y" .../&gt;&lt;/Promos&gt;
    /// </summary>
    public class Promos
    {
        #region Static

        public static bool Initialized { get; private set; }
        public static PromosSource Source { get; private set; }
        public static Promos Current { get; private set; }
        public static Exception InitException { get; private set; }

        public static void SetCurrent(Promos promos, PromosSource source)
        {
            // Replaces the set and its source together without touching Initialized or
            // InitException, so promos can be swapped after Init without rerunning the fallback
            // chain.
            Current = promos;
            Source = source;
        }

        /// <summary>As Products.Init: the downloaded file, else the promos the program ships.</summary>
        public static void Init(string filePath, Action<byte[]> decrypt, bool useOnlyAppResources)
        {
            InitException = null;
            // Clearing Current first is what lets the check below tell whether the disk load
            // worked; a failed read, decrypt or parse leaves it null.
            Current = null;
            if (!useOnlyAppResources && File.Exists(filePath))
            {
                try
                {
                    byte[] data = File.ReadAllBytes(filePath);
                    // The callback must decrypt the array in place: the same buffer is decoded
                    // right after.
                    decrypt(data);
                    SetCurrent(new Promos(Encoding.UTF8.GetString(data)), PromosSource.Disk);
                }
                catch (Exception ex)
                {
                    InitException = ex;
                }
            }
            // Also reached when the disk file failed to load; InitException then keeps the disk
            // error even if the embedded promos load.
            if (Current == null)
            {
                try
                {
                    SetCurrent(new Promos(Resources.GetText("Promos.xml")), PromosSource.Recources);
                }
                catch (Exception ex)
                {
                    InitException = ex;
                    // If the embedded text is missing or is not a promos file, Init falls back to
                    // a set with no promos, so it never leaves Current null.
                    SetCurrent(new Promos("<Promos Version=\"0.0\"/>"), PromosSource.Empty);
                }
            }
            Initialized = true;
        }

        #endregion

        private readonly Dictionary<int, Item> items;

        /// <summary>Throws when the text is not a promos file.</summary>
        public Promos(string xml)
        {
            XElement root = XElement.Parse(xml);
            Version = new Version((string)root.Attribute("Version"));
            // A Promo without an Id, or two Promos with the same Id, makes this throw, so the
            // whole file is rejected.
            items = root.Elements("Promo").ToDictionary(promo => (int)promo.Attribute("Id"), promo => new Item(promo));
        }

        public Version Version { get; private set; }

        public Item GetItemById(int id)
        {
            Item item;
            // An unknown id leaves item null, so callers get null rather than an exception.
            items.TryGetValue(id, out item);
            return item;
        }

        /// <summary>A promo picture and where the receipt writes its texts on it (Point.Empty: nowhere).</summary>
        public class Item
        {
            internal Item(XElement element)
            {
                Func<string, string> text = name => (string)element.Attribute(name);
                // A missing attribute gives Point.Empty; otherwise text such as "10, 20" is parsed
                // with invariant culture into the point (10, 20).
                Func<string, Point> location = name => text(name) == null ? Point.Empty : (Point)new PointConverter().ConvertFromInvariantString(text(name));
                Func<string, Font> font = name => text(name) == null ? null : (Font)new FontConverter().ConvertFromInvariantString(text(name));

                ImageKey = text("ImageKey");
                // When present, Image holds base64-encoded picture bytes, decoded into a bitmap
                // here.
                Image = text("Image") == null ? null : new Bitmap(new MemoryStream(Convert.FromBase64String(text("Image"))));
                BonusCodeLocation = location("BonusCodeLocation");
                Extra1Location = location("Extra1Location");
                Extra2Location = location("Extra2Location");
                Extra3Location = location("Extra3Location");
                QrCodeLocation = location("QrCodeLocation");
                BonusCodeFont = font("BonusCodeFont");
                Extra1Font = font("Extra1Font");
                Extra2Font = font("Extra2Font");
                Extra3Font = font("Extra3Font");
                // A missing QrCodeSize reads as 0.
                QrCodeSize = (int?)element.Attribute("QrCodeSize") ?? 0;
            }

            public string ImageKey { get; private set; }
            public Bitmap Image { get; private set; }
            public Point BonusCodeLocation { get; private set; }
            public Point Extra1Location { get; private set; }
            public Point Extra2Location { get; private set; }
            public Point Extra3Location { get; private set; }
            public Point QrCodeLocation { get; private set; }
            public Font BonusCodeFont { get; private set; }
            public Font Extra1Font { get; private set; }
            public Font Extra2Font { get; private set; }
            public Font Extra3Font { get; private set; }
            public int QrCodeSize { get; private set; }
        }
    }
}
