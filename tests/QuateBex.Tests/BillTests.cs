/*
 * Drives bill payments through the steps SaleForm joins: data entry, confirmation, then
 * BillingEngine collects and prints. PayBill picks the operator overload from the clerk's choice
 * and the Otro settings. Bill looks a product up by biller id on menu page 3, and NewCode makes a
 * payment code that differs from call to call. Tests check the confirmation text, the receipt and
 * the daily billing report; the last test checks the numeric keypad of the amount box.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using IxveliaProductsXml;
using IxveliaRetail_Common;
using IxveliaRetail_DAL_Remote;
using PeldeTra;
using Xunit;

namespace QuateBex.Tests
{
    public class BillTests
    {
        /// <summary>
        /// First throws if no item on page 3 has the biller id.
        /// </summary>
        private static Products.Item Bill(int billerId)
        {
            return Products.Default.GetMenusByPage(3).SelectMany(m => m.Items.Cast<Products.Item>()).First(i => i.BillerId == billerId);
        }

        // The job as SaleForm joins it: data entry (validate), confirmation, collect and print;
        // operator is the one SaleForm picks for the clerk's choice. The collect runs on a till
        // whose dates have dots, as the server must read the expiry date the same on every till.
        private static DialogResult PayBill(Products.Item product, DialogDriver driver)
        {
            // A null result means the entry was refused or abandoned, as in the required-field
            // test.
            BillValidateResult result = BillingDataEntry.Show(null, product);
            Assert.NotNull(result);
            DialogResult choice = new BillingConfirmation(product, result).Show(null, product, result);
            Session.InCulture("de-DE", () =>
            {
                Guid paymentId;
                // Card (Yes) with Otro and its card enabled sends operator 99; OK with Otro
                // enabled sends 98; otherwise the overload without an operator runs. E.g. the Otro
                // test clicks CardButton, gets Yes, and the daily report then shows OTRO 99.
                if (IxveliaRetailSettings.OtroEnabled && choice == DialogResult.Yes && IxveliaRetailSettings.OtroCardEnabled)
                    BillingEngine.ProcessBillingProduct(99, Guid.Empty, product, result, out paymentId);
                else if (IxveliaRetailSettings.OtroEnabled && choice == DialogResult.OK)
                    BillingEngine.ProcessBillingProduct(98, Guid.Empty, product, result, out paymentId);
                else
                    BillingEngine.ProcessBillingProduct(Guid.Empty, product, result, out paymentId);
            });
            Assert.Empty(driver.Unexpected);
            Assert.Equal(0, driver.Pending);
            return choice;
        }

        private static string NewCode()
        {
            // Drops the first six digits of the tick count and keeps the fast-changing rest, so
            // each call yields a new code.
            return DateTime.Now.Ticks.ToString().Substring(6);
        }

        [Fact]
        public void PaidBillPrintsTheServersAmountFeeAndTotal()
        {
            Session.LogIn();
            string code = NewCode(), confirmation = null;
            using (DialogDriver driver = new DialogDriver()
                .Then<BillingDataEntry>(f =>
                {
                    DialogDriver.SetText(f, "txtPaymentCode1", code);
                    // The comma decimal matches the "120,00 €" the confirmation is expected to
                    // show.
                    DialogDriver.SetText(f, "txtPaymentAmount", "120,00");
                    DialogDriver.Click(f, "btnOK");
                })
                .Then<BillingConfirmation>(f =>
                {
                    confirmation = DialogDriver.AllText(f);
                    DialogDriver.Click(f, "OkButton");
                }))
            {
                Assert.Equal(DialogResult.OK, PayBill(Bill(62), driver));
            }
            Assert.Contains(code, confirmation);
            Assert.Contains("120,00 €", confirmation);

            string receipt = Session.LastReceipt();
            Assert.Contains("ΟΤΕ", receipt);
            Assert.Contains(code, receipt);
            Assert.Contains("120,00", receipt);
            // 1,20 is the fee and 121,20 is 120,00 plus that fee.
            Assert.Contains("1,20", receipt);
            Assert.Contains("121,20", receipt);
        }

        [Fact]
        public void RequiredFieldLeftEmptyIsRefusedBeforeTheServer()
        {
            Session.LogIn();
            BillValidateResult result;
            using (DialogDriver driver = new DialogDriver()
                .Then<BillingDataEntry>(f => f.BeginInvoke((Action)(() =>
                {
                    DialogDriver.SetText(f, "txtPaymentAmount", "30,00");
                    DialogDriver.Click(f, "btnOK");
                    f.Close();
                })))
                .ThenMessage(DialogResult.OK))
            {
                result = BillingDataEntry.Show(null, Bill(62));
                Assert.Equal(0, driver.Pending);
                Assert.Contains("Το πεδίο ΚΩΔΙΚΟΣ ΠΛΗΡΩΜΗΣ είναι κενό.", driver.Texts.Single());
            }
            // A form closed without a valid entry returns null.
            Assert.Null(result);
        }

        [Fact]
        public void OtroCardChoiceSendsOperator99AndPrintsTheOtroReceipt()
        {
            Session.LogIn();
            IxveliaRetailSettings.OtroEnabled = IxveliaRetailSettings.OtroCardEnabled = true;
            try
            {
                string code = NewCode();
                using (DialogDriver driver = new DialogDriver()
                    .Then<BillingDataEntry>(f =>
                    {
                        DialogDriver.SetText(f, "txtPaymentCode1", code);
                        DialogDriver.SetText(f, "txtPaymentAmount", "80,00");
                        DialogDriver.Click(f, "btnOK");
                    })
                    .Then<BillingConfirmation>(f => DialogDriver.Click(f, "CardButton")))
                {
                    Assert.Equal(DialogResult.Yes, PayBill(Bill(64), driver));
                }

                Assert.Contains("OTRO PAY", Session.LastReceipt());
                Assert.Contains("Λογαριασμός 64 OTRO 99", IxveliaRetailDAL_Remote.TopupDailyDetailReportBilling(DateTime.Today));
            }
            finally
            {
                // Both flags are turned off again even if an assert fails.
                IxveliaRetailSettings.OtroEnabled = IxveliaRetailSettings.OtroCardEnabled = false;
            }
        }

        // The bill is paid before it prints: a failed print asks to retry, and Yes prints it
        // (here once the clerk has the printer back).
        [Fact]
        public void FailedPrintIsRetriedOnTheClerksYes()
        {
            Session.LogIn();
            // The offline/ prefix makes the first print fail after the bill is already collected.
            IxveliaRetailSettings.TopupPrinter = "offline/" + Session.Printer;
            string code = NewCode(), question = null;
            using (DialogDriver driver = new DialogDriver()
                .Then<BillingDataEntry>(f =>
                {
                    DialogDriver.SetText(f, "txtPaymentCode1", code);
                    DialogDriver.SetText(f, "txtPaymentAmount", "15,00");
                    DialogDriver.Click(f, "btnOK");
                })
                .Then<BillingConfirmation>(f => DialogDriver.Click(f, "OkButton"))
                .Then<MessageDialog>(m =>
                {
                    question = DialogDriver.AllText(m);
                    // The working printer is swapped in before answering Yes, so the retry can
                    // print.
                    IxveliaRetailSettings.TopupPrinter = Session.Printer;
                    m.DialogResult = DialogResult.Yes;
                }))
            {
                PayBill(Bill(62), driver);
            }

            Assert.Contains("Θέλετε να προσπαθήσετε να εκτυπώσετε την απόδειξη ξανά;", question);
            Assert.Contains(code, Session.LastReceipt());
        }

        // The amount box of the bill form is numeric: its button pops up the numeric keypad,
        // whose keys type into the box, and OK closes the keypad.
        [Fact]
        public void KeypadTypesIntoItsTextBox()
        {
            using (Form form = new Form())
            {
                TextboxTouch box = new TextboxTouch { NumericOnly = true };
                box.Properties.Buttons.Add(new EditorButton());
                form.Controls.Add(box);
                form.Show();

                ((Button)box.Controls[0]).PerformClick();
                Control keypad = box.Properties.PopupControl.Controls[0];
                Assert.IsType<VirtualKeyboardNumeric>(keypad);
                foreach (string key in new[] { "N1", "N2", "Dot", "N5" })
                    DialogDriver.Click(keypad, key);
                // The Dot key types a comma here, so N1, N2, Dot, N5 gives 12,5.
                Assert.Equal("12,5", box.Text);

                DialogDriver.Click(keypad, "OkButton");
                // FindForm returns null once the keypad is no longer in a form, which shows OK
                // closed the popup.
                Assert.Null(keypad.FindForm());
            }
        }
    }
}
