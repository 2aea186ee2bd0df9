/*
 * Checks that the Products catalogue loads from a downloaded, encrypted file or falls back to the
 * shipped one, that the shipped catalogue covers every sale action key, and that the shipped
 * Promos hold a known promo. Each test writes its input through WriteDownloaded into its own
 * temporary file, then calls Products.Init or Promos.Init and reads the static Products.Default or
 * Promos.Current. That state is static and shared between tests, so Dispose reloads Products with
 * the same no-file call the action-key test uses.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using IxveliaProductsXml;
using IxveliaPromosXml;
using Xunit;

namespace QuateBex.Tests
{
    /// <summary>Products/Promos catalogues; each test leaves the shipped catalogue in place.</summary>
    public class CatalogueTests : IDisposable
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so each test gets its own empty temporary
        /// file, which Dispose removes.
        /// </summary>
        private readonly string file = Path.GetTempFileName();

        public void Dispose()
        {
            File.Delete(file);
            // Runs after every test, including one that loaded a downloaded catalogue, so the
            // static Products.Default goes back to the shipped data.
            Products.Init(null, null, true, false);
        }

        private void WriteDownloaded(string text)
        {
            // The XML starts as plain UTF-8; the bytes are changed in place before they are
            // written.
            byte[] data = Encoding.UTF8.GetBytes(text);
            PeldeTra.Utils.DecryptProductsBin(data); // self-inverse: encrypts as the download is stored
            File.WriteAllBytes(file, data);
        }

        [Fact]
        public void InitReadsTheDownloadedFile()
        {
            // Page 3 holds menus A and C, and page 1 holds B. C carries a topup item with id 7 and
            // a bill item whose Fields attribute lists two fields and whose Required attribute
            // lists one.
            WriteDownloaded("<Products Version=\"5.2\"><Menu Page=\"3\" Name=\"A\"/><Menu Page=\"1\" Name=\"B\"/><Menu Page=\"3\" Name=\"C\">"
                + "<Item TopupId=\"7\" Name=\"Seven\"/><Item BillerId=\"9\" IsBill=\"true\" Fields=\"PaymentCode1 PaymentAmount\" Required=\"PaymentAmount\"/></Menu></Products>");

            Products.Init(file, PeldeTra.Utils.DecryptProductsBin, false, true);

            Assert.Equal(ProductsSource.Disk, Products.Source);
            Assert.Null(Products.InitException);
            Assert.True(Products.Default.IsCandidate);
            // Menus are filtered by page and kept in document order: B is on page 1, so page 3
            // gives A then C.
            Assert.Equal(new[] { "A", "C" }, Products.Default.GetMenusByPage(3).Select(menu => menu.Name));
            Products.Item item = Products.Default.GetItemByTopupId(7);
            Assert.Equal("Seven", item.Name);
            // The item takes its version from the root Version attribute, so "5.2" becomes
            // Version(5, 2).
            Assert.Equal(new Version(5, 2), item.ProductsVersion);
            // Index 1 of the page-3 menus is C, and its Items[1] is the bill item with BillerId 9.
            Products.Item bill = Products.Default.GetMenusByPage(3)[1].Items[1];
            // PaymentCode1 is listed in Fields and Barcode1 is not, so only PaymentCode1 is
            // visible. It is still not required, because Required lists PaymentAmount alone.
            Assert.True(bill.GetFieldVisible(ProductsEntryField.PaymentCode1, false));
            Assert.False(bill.GetFieldVisible(ProductsEntryField.Barcode1, false));
            Assert.False(bill.GetFieldRequired(ProductsEntryField.PaymentCode1));
            Assert.True(bill.GetFieldRequired(ProductsEntryField.PaymentAmount));
        }

        [Fact]
        public void ABrokenFileFallsBackToTheShippedCatalogue()
        {
            // The XML stops inside a Menu tag, so parsing fails.
            WriteDownloaded("<Products Version=\"5.2\"><Menu");

            // Init does not throw here: the parse error is kept in InitException, and Source
            // reports the shipped resources.
            Products.Init(file, PeldeTra.Utils.DecryptProductsBin, false, false);

            Assert.Equal(ProductsSource.Recources, Products.Source);
            Assert.NotNull(Products.InitException);
            // The broken file holds no items, so topup id 163 can only have come from the shipped
            // data.
            Assert.True(Products.Default.GetItemByTopupId(163).IsTopup);
        }

        [Fact]
        public void EveryActionKeySaleFormDispatchesHasAProductOnItsPages()
        {
            // SaleForm.EasyButtons_ProductSelected_Unsafe; the grids show the Airtime and BillWinbank pages.
            string[] actionKeys = { "Viva_Payment", "Paysafe_Direct", "Paysafe_Cash", "ParkPal_Payment", "Funanga_Payment",
                "Stoiximan_Payment", "Cash2Code_Payment", "Ixrorel_Payment", "NoviCash_Payment", "Okto_Payment",
                "Okto_P2M_Payment", "Ticket365_Payment", "Park_Prilarix", "Park_Dralalor", "ParkNet_Payment" };

            Products.Init(null, null, true, false);

            // The page enums are cast to the int page numbers the catalogue uses, and the items of
            // both pages are flattened into one array.
            Products.Item[] items = Products.Default.GetMenusByPage((int)PeldeTra.EasyButtonsMenuPage.Airtime).Concat(Products.Default.GetMenusByPage((int)PeldeTra.EasyButtonsMenuPage.BillWinbank))
                .SelectMany(menu => menu.Items).ToArray();
            // Each key must be carried by at least one item on those two pages.
            foreach (string actionKey in actionKeys)
                Assert.Contains(items, item => item.ActionKey == actionKey);
            // Specific topup ids are pinned to keys: 474 and 476 to the two Okto keys, and 445 to
            // one of the Paysafe keys.
            Assert.Equal("Okto_Payment", Products.Default.GetItemByTopupId(474).ActionKey);
            Assert.Equal("Okto_P2M_Payment", Products.Default.GetItemByTopupId(476).ActionKey);
            Assert.StartsWith("Paysafe_", Products.Default.GetItemByTopupId(445).ActionKey);
        }

        [Fact]
        public void ShippedPromosHoldTheReceiptPromo()
        {
            // Loads Promos from the shipped resources, with no file and no decryptor.
            Promos.Init(null, null, true);

            Promos.Item promo = Promos.Current.GetItemById(13);

            Assert.Equal(PromosSource.Recources, Promos.Source);
            // Promo 13 must resolve to an existing image and a set bonus-code position. Id 14 is
            // absent, so looking up an unknown id gives null instead of throwing.
            Assert.NotNull(IxveliaPromosXml.Resources.GetPromoImage(promo.ImageKey));
            Assert.NotEqual(System.Drawing.Point.Empty, promo.BonusCodeLocation);
            Assert.Null(Promos.Current.GetItemById(14));
        }
    }
}
