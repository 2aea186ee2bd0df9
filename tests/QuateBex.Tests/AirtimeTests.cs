/*
 * Exercises the airtime/e-PIN sale as SaleForm runs it: Sell scripts the confirmation dialog and,
 * on OK, hands the product to TopupEngine. The tests then compare the sale the remote layer
 * recorded (LastTopup) with the printed receipts. Other tests cover the lost-sale reversal tracked
 * in RegistrySettings, the daily report form, the week-limit warnings and the settings' printer
 * and connection tests. Tests that change global settings restore them in finally blocks.
 */
using System;
using System.Windows.Forms;
using IxveliaProductsXml;
using IxveliaRetail_Common;
using IxveliaRetail_DAL_Remote;
using PeldeTra;
using Xunit;
using static QuateBex.Tests.DialogDriver;

namespace QuateBex.Tests
{
    /// <summary>Airtime/e-PIN sales (Airtime grid, ActionKey null), the sales reports and the weekly-limit warning.</summary>
    public class AirtimeTests
    {
        public AirtimeTests()
        {
            Session.LogIn();
            // Cleared so a pending request left by another test is not reversed during this test's
            // first sale.
            RegistrySettings.RequestPending = false;
        }

        // The sale as SaleForm runs it: the clerk answers the confirmation (and the message after
        // it, if any), then the engine sells.
        private static DialogDriver Sell(Products.Item product, string button = "OkButton", DialogResult? message = null)
        {
            var driver = new DialogDriver().Then<TopupConfirmation>(f => Click(f, button));
            // The optional step answers one message shown after the confirmation.
            if (message != null) driver.ThenMessage(message.Value);
            using (driver)
            using (var owner = new Form())
            {
                // Only an OK from the confirmation reaches the engine; CancelFormButton gives
                // another result, so no sale is made.
                if (TopupConfirmation.ShowDialog(owner, product) == DialogResult.OK)
                    TopupEngine.ProcessTopupProduct(product, owner);
                Assert.Empty(driver.Unexpected);
                Assert.Equal(0, driver.Pending);
            }
            // Returned after disposal so callers can still read the message texts it captured.
            return driver;
        }

        [Fact]
        public void SalePrintsThePinAndTransactionTheServerGave()
        {
            Products.Item product = Session.Product(null, 163);
            // Cleared so the final assert sees only the promo ids this test adds.
            RegistrySettings.PromoRegistry = null;

            Products.Item other = Session.Product(null, 152); // no promo

            Sell(product);
            IxveliaRetailTopup first = IxveliaRetailDAL_Remote.LastTopup;
            string receipt = Session.LastReceipt();
            Sell(other);
            IxveliaRetailTopup second = IxveliaRetailDAL_Remote.LastTopup;

            Assert.Contains(product.GetFormattedPin(first.TopupPin), receipt);
            Assert.Contains(first.TopupSerial, receipt);
            // TopupTrnId is printed zero-padded to 11 digits, e.g. 1234 as 00000001234.
            Assert.Contains(first.TopupTrnId.ToString("00000000000"), receipt);
            Assert.Contains("B" + first.TopupTrnId, receipt); // the promo's bonus code
            Assert.NotEqual(first.TopupPin, second.TopupPin);
            Assert.Contains(other.GetFormattedPin(second.TopupPin), Session.LastReceipt());
            Assert.Contains(second.TopupTrnId.ToString("00000000000"), Session.LastReceipt());
            // Only the first sale is registered, because product 152 has no promo.
            Assert.Equal(new[] { first.TopupTrnId }, RegistrySettings.PromoRegistry);
        }

        [Fact]
        public void SecondCopyCarriesTheSerialButNotThePin()
        {
            IxveliaRetailSettings.TopupSecondReceipt = true;
            Products.Item product = Session.Product(null, 152);
            // Yes answers the message after the sale; the receipt before last is the original and
            // the last one is the copy.
            Sell(product, message: DialogResult.Yes);
            IxveliaRetailTopup sale = IxveliaRetailDAL_Remote.LastTopup;

            string first = Session.Receipts()[Session.Receipts().Length - 2], copy = Session.LastReceipt();
            Assert.Contains(product.GetFormattedPin(sale.TopupPin), first);
            Assert.Contains(sale.TopupSerial, copy);
            Assert.DoesNotContain(product.GetFormattedPin(sale.TopupPin), copy);
        }

        [Fact]
        public void CancelledConfirmationMakesNoSale()
        {
            Sell(Session.Product(null, 152));
            IxveliaRetailTopup before = IxveliaRetailDAL_Remote.LastTopup;
            int receipts = Session.Receipts().Length;

            Sell(Session.Product(null, 152), "CancelFormButton");

            // The same instance shows the cancelled sale never reached the remote layer.
            Assert.Same(before, IxveliaRetailDAL_Remote.LastTopup);
            Assert.Equal(receipts, Session.Receipts().Length);
        }

        [Fact]
        public void LostSaleIsReversedBeforeTheNextSale()
        {
            Products.Item product = Session.Product(null, 154);
            // The next sale goes through but its answer is lost; the message must name the
            // product, and the pending request's id is kept.
            IxveliaRetailDAL_Remote.LoseNextSaleAnswer();
            Assert.Contains(product.ButtonText, Sell(product, message: DialogResult.OK).Texts[0]);
            int lost = RegistrySettings.RequestPendingId;
            Assert.True(RegistrySettings.RequestPending);

            Sell(product);

            Assert.False(RegistrySettings.RequestPending);
            // Reversing the lost id again returns code 1, which proves the second sale had already
            // sent the reversal.
            IxveliaRetailDAL_Remote.TopupReversal(product.TopupId, lost.ToString(), DateTime.Now, out int errorCode, out _);
            Assert.Equal(1, errorCode); // already reversed
        }

        [Fact]
        public void DailyReportListsTheSalesAndPrints()
        {
            Sell(Session.Product(null, 163));
            IxveliaRetailTopup first = IxveliaRetailDAL_Remote.LastTopup;
            Sell(Session.Product(null, 152));
            IxveliaRetailTopup second = IxveliaRetailDAL_Remote.LastTopup;
            string shown = null;

            using (var driver = new DialogDriver().Then<Report_Ixvelia_ePIN>(f =>
            {
                Click(f, "btnReportAirtimeDailySimple");
                shown = Find<Control>(f, "txtReportsTopup").Text;
                Click(f, "btnPrintTopup");
                // Closing from inside the step ends ShowDialog.
                f.Close();
            }))
            {
                new Report_Ixvelia_ePIN().ShowDialog();
                Assert.Empty(driver.Unexpected);
            }

            Assert.Contains("#" + first.TopupTrnId, shown);
            Assert.Contains("#" + second.TopupTrnId, shown);
            Assert.Contains("#" + second.TopupTrnId, Session.LastReceipt());
        }

        [Fact]
        public void WeekLimitWarnsOnceAt80AndOnceAt90Percent()
        {
            RegistrySettings.SalesWeekLimitPercent = 0m;
            using (var driver = new DialogDriver().ThenMessage(DialogResult.OK).ThenMessage(DialogResult.OK))
            {
                // Worked through: 850 of 1000 is 85%, past 80, so the first warning shows 150
                // left; 870 is 87%, the same band; 950 is 95%, past 90, so the second warning; 990
                // is 99%, no third. The last percentage is stored, hence 99 below.
                TopupEngine.ProcessLimits(1000m, 700m);  // first value: no warning
                TopupEngine.ProcessLimits(1000m, 850m);
                TopupEngine.ProcessLimits(1000m, 870m);  // still above 80: no second warning
                TopupEngine.ProcessLimits(1000m, 950m);
                TopupEngine.ProcessLimits(1000m, 990m);

                Assert.Equal(2, driver.Texts.Count);
                Assert.Contains("80%", driver.Texts[0]);
                Assert.Contains((150m).ToString("c"), driver.Texts[0]);
                Assert.Contains("90%", driver.Texts[1]);
                Assert.Empty(driver.Unexpected);
            }
            Assert.Equal(99m, RegistrySettings.SalesWeekLimitPercent);

            TopupEngine.ProcessLimits(1m, 990m);  // no limit
            // Zero here shows the stored 99 is cleared, not kept.
            Assert.Equal(0m, RegistrySettings.SalesWeekLimitPercent);
        }

        [Fact]
        public void SaleWithReceiptPrintingOffStillUpdatesTheWeekLimit()
        {
            RegistrySettings.SalesWeekLimitPercent = 0m;
            int printed = Session.Receipts().Length;
            // Restored in finally so a failing sale does not leave printing off for later tests.
            IxveliaRetailSettings.Sale_TopUp_DoPrint = false;
            try
            {
                Sell(Session.Product(null, 152), message: DialogResult.OK); // printing is not supported
            }
            finally
            {
                IxveliaRetailSettings.Sale_TopUp_DoPrint = true;
            }
            // No receipt was added, yet the limit percentage moved up from zero.
            Assert.Equal(printed, Session.Receipts().Length);
            Assert.True(RegistrySettings.SalesWeekLimitPercent > 0m);
        }

        // The test print of the settings prints a sample receipt on the printer chosen.
        [Fact]
        public void TestPrintPrintsASampleReceipt()
        {
            using (var form = new Form())
            {
                IxveliaRetail_Application.TestPrinter_Safe(form, Session.Printer, 0, 100);
            }
            Assert.Contains("Test Product", Session.LastReceipt());
            Assert.Contains("00012345678", Session.LastReceipt());
        }

        [Fact]
        public void ConnectionTestReportsSuccess()
        {
            using (var driver = new DialogDriver().ThenMessage(DialogResult.OK))
            using (var form = new Form())
            {
                IxveliaRetail_Application.TestTopup_Safe(form);
                Assert.Contains("Επιτυχής σύνδεση", driver.Texts[0]);
            }
        }
    }
}
