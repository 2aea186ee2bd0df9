/*
 * Runs Viva order payments and paysafecard Direct and Cash sales through each engine's
 * ProcessPayment, answering every data entry and confirmation dialog with a DialogDriver script.
 * Orders and barcodes are created on the server with PostCustomerOrder. SaleId reads the resulting
 * transaction id back from the server's daily report. The tests then check the printed receipts,
 * the receipt count and the week limit percentage. PayViva and PayPaysafe fail the test if an
 * unscripted dialog appears or a scripted step is left unused.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using IxveliaProductsXml;
using IxveliaRetail_Common;
using IxveliaRetail_DAL_Remote;
using PeldeTra;
using Xunit;
using static QuateBex.Tests.DialogDriver;

namespace QuateBex.Tests
{
    /// <summary>Viva order payments and paysafecard Direct/Cash (ActionKeys Viva_Payment, Paysafe_Direct, Paysafe_Cash).</summary>
    public class VivaPaysafeTests
    {
        public VivaPaysafeTests()
        {
            Session.LogIn();
        }

        // The server's transaction id of the sale of that product and amount, from its daily report.
        private static string SaleId(string product, string amount)
        {
            // Escapes the product and amount, then captures the digits after " #". Last takes the
            // latest match, since the same sale may have run earlier that day, and throws when
            // there is none. For example, "PCA 12,50 #4321" yields "4321".
            return Regex.Matches(IxveliaRetailDAL_Remote.TopupDailyReport(DateTime.Today), Regex.Escape(product + " " + amount) + " #(\\d+)")
                .Cast<Match>().Last().Groups[1].Value;
        }

        private static void PayViva(string order, string amount)
        {
            // The script has three steps: the order code, the amount confirmation, and a final
            // confirmation.
            using (var driver = new DialogDriver()
                .Then<VivaPayment_DataEntry>(f => { SetText(f, "txtOrderCode", order); Click(f, "btnOK"); })
                .Then<VivaPayment_Confirmation>(f => { SetText(f, "txtAmount", amount); Click(f, "btnOK"); })
                .Then<VivaPayment_Confirmation>(f => Click(f, "btnOK")))
            {
                // The optional message steps are appended to match the settings: a second-receipt
                // prompt answered Yes, or one OK message when printing is off.
                if (IxveliaRetailSettings.TopupSecondReceipt) driver.ThenMessage(DialogResult.Yes);
                if (!IxveliaRetailSettings.Sale_TopUp_DoPrint) driver.ThenMessage(DialogResult.OK); // printing is not supported
                VivaEngine.ProcessPayment(Session.Product("Viva_Payment"), null);
                Assert.Empty(driver.Unexpected);
                Assert.Equal(0, driver.Pending);
            }
        }

        [Fact]
        public void VivaPaymentPrintsTheOrderPaid()
        {
            // Creates an order of 40, which the test then pays only in part.
            string order = IxveliaRetailDAL_Remote.PostCustomerOrder("Ηλεκτρικά Δοκιμής", 40m, "Μαρία Πελάτη");

            PayViva(order, "25,00"); // the customer pays part of the order

            string receipt = Session.LastReceipt();
            Assert.Contains(order, receipt);
            Assert.Contains("Μαρία Πελάτη", receipt);
            Assert.Contains("25,00€", receipt);
            Assert.Contains("25,50€", receipt); // with the server's fee
            // The receipt shows the id padded with zeros to 11 digits, so "4321" appears as
            // "00000004321".
            Assert.Contains(SaleId("Viva Ηλεκτρικά Δοκιμής", "25,00").PadLeft(11, '0'), receipt);
        }

        [Fact]
        public void VivaSecondCopyLeavesOutTheConfidentialFields()
        {
            IxveliaRetailSettings.TopupSecondReceipt = true;
            string order = IxveliaRetailDAL_Remote.PostCustomerOrder("Ηλεκτρικά Δοκιμής", 40m, "Μαρία Πελάτη");

            PayViva(order, "40,00");

            // With two receipts printed, the second-to-last one is the full receipt and the last
            // one is the copy.
            string full = Session.Receipts()[Session.Receipts().Length - 2], copy = Session.LastReceipt();
            Assert.Contains(order, full);
            Assert.Contains("ΚΩΔΙΚΟΣ ΣΥΝΑΛΛΑΓΗΣ VIVA", full);
            Assert.Contains("40,50€", copy);
            Assert.DoesNotContain(order, copy);
            Assert.DoesNotContain("ΚΩΔΙΚΟΣ ΣΥΝΑΛΛΑΓΗΣ VIVA", copy);
            Assert.DoesNotContain("ΧΡΕΩΣΤΙΚΟ ΣΗΜΕΙΩΜΑ", copy);
        }

        // The payment has gone through: a printer that fails on the second copy is reported, and
        // the week limit is still updated.
        [Fact]
        public void VivaSecondCopyPrintFailureIsShownAndTheLimitStillUpdated()
        {
            IxveliaRetailSettings.TopupSecondReceipt = true;
            string order = IxveliaRetailDAL_Remote.PostCustomerOrder("Ηλεκτρικά Δοκιμής", 40m, "Μαρία Πελάτη");
            RegistrySettings.SalesWeekLimitPercent = 0m;
            try
            {
                using (var driver = new DialogDriver()
                    .Then<VivaPayment_DataEntry>(f => { SetText(f, "txtOrderCode", order); Click(f, "btnOK"); })
                    .Then<VivaPayment_Confirmation>(f => { SetText(f, "txtAmount", "40,00"); Click(f, "btnOK"); })
                    .Then<VivaPayment_Confirmation>(f => Click(f, "btnOK"))
                    .Then<MessageDialog>(m => { IxveliaRetailSettings.TopupPrinter = "offline/" + Session.Printer; m.DialogResult = DialogResult.Yes; })
                    .ThenMessage(DialogResult.OK))
                {
                    VivaEngine.ProcessPayment(Session.Product("Viva_Payment"), null);
                    Assert.Empty(driver.Unexpected);
                    Assert.Contains("δεύτερης απόδειξης", driver.Texts.Last());
                }
            }
            finally
            {
                // Restores the printer even when the dialog script fails.
                IxveliaRetailSettings.TopupPrinter = Session.Printer;
            }
            Assert.Contains(order, Session.LastReceipt());
            Assert.True(RegistrySettings.SalesWeekLimitPercent > 0m);
        }

        [Fact]
        public void VivaPaymentWithReceiptPrintingOffStillUpdatesTheWeekLimit()
        {
            string order = IxveliaRetailDAL_Remote.PostCustomerOrder("Ηλεκτρικά Δοκιμής", 40m, "Μαρία Πελάτη");
            RegistrySettings.SalesWeekLimitPercent = 0m;
            // Counts the receipts beforehand, so the check afterwards proves that nothing was
            // printed.
            int printed = Session.Receipts().Length;
            IxveliaRetailSettings.Sale_TopUp_DoPrint = false;
            try
            {
                PayViva(order, "40,00");
            }
            finally
            {
                IxveliaRetailSettings.Sale_TopUp_DoPrint = true;
            }
            Assert.Equal(printed, Session.Receipts().Length);
            Assert.True(RegistrySettings.SalesWeekLimitPercent > 0m);
        }

        /// <summary>
        /// The job is an engine's ProcessPayment. When refused is set, the script also expects one
        /// message answered OK. The message texts are returned for the caller to check.
        /// </summary>
        private static IList<string> PayPaysafe(Action<Products.Item, Form> job, string actionKey, string barcode, string amount, bool refused = false)
        {
            using (var driver = new DialogDriver()
                .Then<PaysafeDirect_DataEntry>(f => { SetText(f, "txtBarcode", barcode); SetText(f, "txtAmount", amount); Click(f, "btnOK"); })
                .Then<PaysafeDirect_Confirmation>(f => Click(f, "btnOK")))
            {
                if (refused) driver.ThenMessage(DialogResult.OK);
                job(Session.Product(actionKey), null);
                Assert.Empty(driver.Unexpected);
                Assert.Equal(0, driver.Pending);
                return driver.Texts;
            }
        }

        [Fact]
        public void PaysafeDirectPaysAnyAmount()
        {
            PaysafeDirectEngine.prodId = 351; // left by an earlier 20 € sale
            string barcode = IxveliaRetailDAL_Remote.PostCustomerOrder("PCA", 12.5m, null);
            // The chained assignment stores 0.5 and keeps it for the later comparison.
            decimal percent = RegistrySettings.SalesWeekLimitPercent = 0.5m;

            PayPaysafe(PaysafeDirectEngine.ProcessPayment, "Paysafe_Direct", barcode, "12,50");

            string receipt = Session.LastReceipt();
            Assert.Contains("12,5 €", receipt);
            Assert.Contains(barcode, receipt);
            Assert.Contains(SaleId("PCA", "12,50"), receipt);
            Assert.Contains("www.paysafecash.com/help", receipt);
            Assert.NotEqual(percent, RegistrySettings.SalesWeekLimitPercent); // limits updated without second receipts
        }

        [Fact]
        public void PaysafeCashAmountChoosesTheProduct()
        {
            // An amount of 20 matches a sold product, whose name then appears in the report.
            string barcode = IxveliaRetailDAL_Remote.PostCustomerOrder("paysafecard", 20m, null);

            PayPaysafe(PaysafeCashEngine.ProcessPayment, "Paysafe_Cash", barcode, "20");

            string receipt = Session.LastReceipt();
            Assert.Contains("20 €", receipt);
            Assert.Contains(SaleId("paysafecard 20€", "20,00"), receipt);
            Assert.Contains("ΣΗΜΕΙΟ ΔΙΑΘΕΣΗΣ", receipt);

            // An amount that no product is sold at is refused with a message, and nothing is sold.
            int printed = Session.Receipts().Length;
            string unlisted = IxveliaRetailDAL_Remote.PostCustomerOrder("paysafecard", 15m, null);
            // Single requires exactly one message, the refusal of 15.
            Assert.Contains("δεν είναι έγκυρη", PayPaysafe(PaysafeCashEngine.ProcessPayment, "Paysafe_Cash", unlisted, "15", true).Single());
            Assert.Equal(printed, Session.Receipts().Length);
        }

        [Fact]
        public void AnAmountTheDataEntryRefusesMakesNoServerCall()
        {
            int printed = Session.Receipts().Length;
            // The server knows no such barcode: a look-up would answer with its own error message.
            using (var driver = new DialogDriver()
                .Then<PaysafeDirect_DataEntry>(f =>
                {
                    // The barcode is unknown and the amount is not whole, so only the data entry's
                    // own check can answer.
                    SetText(f, "txtBarcode", "0000");
                    SetText(f, "txtAmount", "12,50");
                    // Clicking OK raises the refusal message, answered by the script's OK. Cancel
                    // then closes the data entry without a confirmation step.
                    f.BeginInvoke((Action)(() => { Click(f, "btnOK"); Click(f, "btnCancel"); }));
                })
                .ThenMessage(DialogResult.OK))
            {
                PaysafeCashEngine.ProcessPayment(Session.Product("Paysafe_Cash"), null);

                Assert.Equal(0, driver.Pending);
                // The refusal text asks for a whole number.
                Assert.Contains("ακέραιο", driver.Texts.Single());
            }
            Assert.Equal(printed, Session.Receipts().Length);
        }
    }
}
