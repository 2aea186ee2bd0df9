/*
 * Loads the product catalogue from XML into a tree. Products holds Menu objects, each Menu holds
 * Item objects, and every child keeps a Parent link, so an Item can reach its catalogue's Version.
 * Init fills the static Default from the decrypted downloaded file, then from the shipped
 * Products.xml, then from an empty catalogue, and records which one it used in Source. The
 * constructors are strict: malformed XML, a missing Version or Page, bad base64 or an unknown
 * field name throws, and Init moves on to the next source. Lookups scan every menu's items and
 * return the first match.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Xml.Linq;

namespace IxveliaProductsXml
{
    /// <summary>
    /// The product catalogue: menus, each shown on a page of the sale form, holding the items sold.
    /// XML: &lt;Products Version="4.1"&gt;&lt;Menu Page="1" Name=".."&gt;&lt;Item TopupId=".." Name=".." .../&gt;&lt;/Menu&gt;&lt;/Products&gt;
    /// </summary>
    public class Products
    {
        #region Static

        public static bool Initialized { get; private set; }
        public static ProductsSource Source { get; private set; }
        public static Products Default { get; private set; }
        /// <summary>A newer catalogue downloaded while running; TopupEngine sells its item of the same TopupId.</summary>
        public static Products NewVersion { get; set; }
        public static Exception InitException { get; private set; }

        /// <summary>
        /// Reads the downloaded file, decrypted in place by decrypt, unless useOnlyAppResources is
        /// set or there is no file; otherwise, or when the file fails (kept in InitException), the
        /// catalogue the program ships.
        /// </summary>
        public static void Init(string filePath, Action<byte[]> decrypt, bool useOnlyAppResources, bool downloadCandidate)
        {
            // Cleared first, so a repeated Init keeps neither an old catalogue nor an old error.
            InitException = null;
            Default = null;
            if (!useOnlyAppResources && File.Exists(filePath))
            {
                try
                {
                    byte[] data = File.ReadAllBytes(filePath);
                    // decrypt rewrites the bytes in place before they are read as UTF-8. If it
                    // throws, Default stays null and the shipped catalogue is tried.
                    decrypt(data);
                    Default = new Products(Encoding.UTF8.GetString(data), null, downloadCandidate);
                    Source = ProductsSource.Disk;
                }
                catch (Exception ex)
                {
                    // This error stays in InitException even when the shipped catalogue then
                    // loads, so a set InitException does not mean Default is empty.
                    InitException = ex;
                }
            }
            if (Default == null)
            {
                try
                {
                    Default = new Products(Resources.GetText("Products.xml"), null, false);
                    Source = ProductsSource.Recources;
                }
                catch (Exception ex)
                {
                    InitException = ex;
                    // Last resort: a version 0.0 catalogue with no menus, so lookups give null or
                    // empty arrays.
                    Default = new Products("<Products Version=\"0.0\"/>", null, false);
                    Source = ProductsSource.Empty;
                }
            }
            // Set whichever source won, the empty catalogue included.
            Initialized = true;
        }

        #endregion

        /// <summary>Throws when the text is not a catalogue. The second argument is not used (callers pass null).</summary>
        public Products(string xml, object unused, bool isCandidate)
        {
            // XElement.Parse throws on malformed text. A missing Version attribute casts to null,
            // and the Version constructor then throws.
            XElement root = XElement.Parse(xml);
            Version = new Version((string)root.Attribute("Version"));
            IsCandidate = isCandidate;
            DefaultTemplate = (string)root.Element("DefaultTemplate");
            DefaultSecondTemplate = (string)root.Element("DefaultSecondTemplate");
            // Menus keep document order, and GetMenusByPage returns them in that order.
            Menus = root.Elements("Menu").Select(element => new Menu(this, element)).ToList();
        }

        public Version Version { get; private set; }
        public bool IsCandidate { get; private set; }
        public string DefaultTemplate { get; private set; }
        public string DefaultSecondTemplate { get; private set; }
        public List<Menu> Menus { get; private set; }

        public Menu[] GetMenusByPage(int page)
        {
            return Menus.Where(menu => menu.Page == page).ToArray();
        }

        public int GetMenusCountByPage(int page)
        {
            return Menus.Count(menu => menu.Page == page);
        }

        public Item GetItemByTopupId(int topupId)
        {
            // Items without a TopupId attribute hold 0, so asking for 0 returns the first such
            // item in menu order.
            return Menus.SelectMany(menu => menu.Items).FirstOrDefault(item => item.TopupId == topupId);
        }

        /// <summary>The same product (TopupId, BillerId and ActionKey) in this catalogue, or null.</summary>
        public Item GetItemByOtherItem(Item other)
        {
            // ActionKey is compared with string ==, so two items that both lack an ActionKey match
            // on that part.
            return Menus.SelectMany(menu => menu.Items).FirstOrDefault(item =>
                item.TopupId == other.TopupId && item.BillerId == other.BillerId && item.ActionKey == other.ActionKey);
        }

        /// <summary>A picture carried in the XML as base64, or null.</summary>
        private static Bitmap ToBitmap(string base64)
        {
            // The MemoryStream is left open because GDI+ needs the stream of a stream-loaded
            // Bitmap for the image's lifetime. Invalid base64 throws FormatException.
            return base64 == null ? null : new Bitmap(new MemoryStream(Convert.FromBase64String(base64)));
        }

        public class Menu
        {
            internal Menu(Products parent, XElement element)
            {
                Parent = parent;
                // The int cast throws when Page is missing, which rejects the whole catalogue.
                Page = (int)element.Attribute("Page");
                Name = (string)element.Attribute("Name");
                ImageKey = (string)element.Attribute("ImageKey");
                Image = ToBitmap((string)element.Attribute("Image"));
                // Each Item gets this Menu as its Parent, which lets Item.ProductsVersion climb up
                // to the catalogue.
                Items = element.Elements("Item").Select(item => new Item(this, item)).ToList();
            }

            public Products Parent { get; private set; }
            /// <summary>The sale form page (EasyButtonsMenuPage) the menu is on.</summary>
            public int Page { get; private set; }
            public string Name { get; private set; }
            public string ImageKey { get; private set; }
            public Bitmap Image { get; private set; }
            public List<Item> Items { get; private set; }
        }

        public class Item
        {
            private readonly ProductsEntryField[] fields;
            private readonly ProductsEntryField[] requiredFields;
            private readonly int pinGroup;

            internal Item(Menu parent, XElement element)
            {
                // Attribute readers. text gives null for a missing attribute, and flag turns a
                // missing one into false. entryFields splits a space-separated list, ignoring
                // repeated spaces, and parses each name with Enum.Parse, which is case-sensitive
                // and throws on an unknown name.
                Func<string, string> text = name => (string)element.Attribute(name);
                Func<string, bool> flag = name => (bool?)element.Attribute(name) ?? false;
                Func<string, ProductsEntryField[]> entryFields = name => (text(name) ?? "")
                    .Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries)
                    .Select(field => (ProductsEntryField)Enum.Parse(typeof(ProductsEntryField), field)).ToArray();

                Parent = parent;
                // Missing ids become 0 rather than failing.
                TopupId = (int?)element.Attribute("TopupId") ?? 0;
                BillerId = (int?)element.Attribute("BillerId") ?? 0;
                Name = text("Name");
                // The button shows Name when no ButtonText is given.
                ButtonText = text("ButtonText") ?? Name;
                SubTitle = text("SubTitle");
                ActionKey = text("ActionKey");
                IsTopup = flag("IsTopup");
                IsBill = flag("IsBill");
                IsWinbank = flag("IsWinbank");
                BarcodeEnabled = flag("BarcodeEnabled");
                Barcode = text("Barcode");
                ImageKey = text("ImageKey");
                Image = ToBitmap(text("Image"));
                LogoKey = text("LogoKey");
                Logo = ToBitmap(text("Logo"));
                TemplateKey = text("TemplateKey");
                // Templates are read from child elements' text, unlike the attributes around them;
                // a missing one gives null.
                TemplateText = (string)element.Element("Template");
                SecondTemplateKey = text("SecondTemplateKey");
                SecondTemplateText = (string)element.Element("SecondTemplate");
                // A ProductId that is not a valid Guid makes this cast throw.
                Guid? productId = (Guid?)element.Attribute("ProductId");
                RetailProduct = productId == null ? null : new RetailProduct(productId.Value);
                // Upper-cased once here; a missing literal stays null through ?.
                PaymentCode1Literal_Upper = text("PaymentCode1Literal")?.ToUpper();
                PaymentCode2Literal_Upper = text("PaymentCode2Literal")?.ToUpper();
                SupplyNumberLiteral_Upper = text("SupplyNumberLiteral")?.ToUpper();
                fields = entryFields("Fields");
                requiredFields = entryFields("Required");
                // Sets the block size for GetFormattedPin, 4 characters when PinGroup is absent.
                pinGroup = (int?)element.Attribute("PinGroup") ?? 4;
            }

            public Menu Parent { get; private set; }
            public int TopupId { get; private set; }
            public int BillerId { get; private set; }
            public string Name { get; private set; }
            public string ButtonText { get; private set; }
            public string SubTitle { get; private set; }
            /// <summary>The engine SaleForm hands the item to; null for a plain topup or bill.</summary>
            public string ActionKey { get; private set; }
            public bool IsTopup { get; private set; }
            public bool IsBill { get; private set; }
            public bool IsWinbank { get; private set; }
            public bool BarcodeEnabled { get; private set; }
            public string Barcode { get; private set; }
            public string ImageKey { get; private set; }
            public Bitmap Image { get; private set; }
            public string LogoKey { get; private set; }
            public Bitmap Logo { get; private set; }
            public string TemplateKey { get; private set; }
            public string TemplateText { get; private set; }
            public string SecondTemplateKey { get; private set; }
            public string SecondTemplateText { get; private set; }
            public RetailProduct RetailProduct { get; private set; }
            public string PaymentCode1Literal_Upper { get; private set; }
            public string PaymentCode2Literal_Upper { get; private set; }
            public string SupplyNumberLiteral_Upper { get; private set; }

            public Version ProductsVersion
            {
                // Goes from Item to Menu to Products, whose Version came from the root attribute.
                get { return Parent.Parent.Version; }
            }

            public bool GetFieldVisible(ProductsEntryField field, bool alwaysShow)
            {
                // alwaysShow forces a field visible; otherwise only fields named in the Fields
                // attribute show.
                return alwaysShow || fields.Contains(field);
            }

            public bool GetFieldRequired(ProductsEntryField field)
            {
                // Read from the separate Required list, so a field can be required without being
                // named in Fields.
                return requiredFields.Contains(field);
            }

            /// <summary>The PIN in blocks of PinGroup (default 4) characters, e.g. "1234 5678 90".</summary>
            public string GetFormattedPin(string pin)
            {
                // The lookahead (?!$) keeps a space off the end: "12345678" in blocks of 4 gives
                // "1234 5678", not "1234 5678 ". A null pin makes Regex.Replace throw.
                return Regex.Replace(pin, "(.{" + pinGroup + "})(?!$)", "$1 ");
            }

            /// <summary>How the product is named in the new-catalogue message.</summary>
            public string GetUpgradeName()
            {
                // The menu name, a dash, then the button text: menu "A" and button "B" give "A -
                // B".
                return Parent.Name + " - " + ButtonText;
            }
        }
    }
}
