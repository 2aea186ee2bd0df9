/*
 * Runs each voucher payment engine directly, as SaleForm dispatches it by ActionKey, against the
 * server reached through IxveliaRetailDAL_Remote. The engine's forms are answered by a
 * DialogDriver. Each test first creates the order or request on the server; Run then looks up the
 * catalogue product, calls the engine, and checks that every queued answer was used and no other
 * dialog appeared. Results are read back from the printed receipts file and from the server's
 * daily sales report, with After taking the line that follows a receipt label.
 */
using System;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using IxveliaRetail_Common;
using IxveliaRetail_DAL_Remote;
using PeldeTra;
using Xunit;

namespace QuateBex.Tests
{
    /// <summary>
    /// The voucher jobs as SaleForm dispatches them: Cash2Code payouts, OKTO cash-in/out,
    /// Ticket365 and Funanga (CashtoCode).
    /// </summary>
    public class VoucherTests
    {
        public VoucherTests()
        {
            // xUnit builds a new instance for every test, so each test starts from a fresh login,
            // and settings such as the second receipt are reset.
            Session.LogIn();
        }

        // The receipt shows the amount and the reference the server recorded for the sale.
        [Theory]
        [InlineData("Stoiximan_Payment", "Stoiximan.Cash")]
        [InlineData("NoviCash_Payment", "Novi.Cash")]
        [InlineData("Ixrorel_Payment", "Ixrorel.Cash")]
        [InlineData("Cash2Code_Payment", "Cash2Code!")]
        public void PayoutPrintsReceiptWithServersAmountAndReference(string actionKey, string brand)
        {
            // The server creates the order and returns its code, which the data-entry step types
            // in.
            string code = IxveliaRetailDAL_Remote.PostCustomerOrder(actionKey, 12.50m, "Μαρία Παππά");

            Run(actionKey, new DialogDriver()
                .Then<Cash2Code_DataEntry>(f => { DialogDriver.SetText(f, "txtCode", code); DialogDriver.Click(f, "btnOK"); })
                .Then<Cash2Code_Confirmation>(f => DialogDriver.Click(f, "btnOK")));

            string receipt = Session.LastReceipt();
            Assert.Contains("12,5 €", receipt);
            Assert.Contains(brand, receipt);
            // The report line is the action key, the amount, then '#' and the reference. For
            // Cash2Code_Payment with 12.50 this is "Cash2Code_Payment 12,50 #" followed by the
            // receipt's transaction line. The receipt shows the same amount as "12,5 €".
            Assert.Contains(actionKey + " 12,50 #" + After(receipt, "Κωδ.Συναλλαγής:"), Sales());
        }

        [Fact]
        public void OktoCashInFoundByPollingIsAccepted()
        {
            // Passing false posts a cash-in request, whereas the cash-out test passes true; the
            // form finds the request by polling.
            IxveliaRetailDAL_Remote.PostOktoRequest(20m, false);

            // Run has no case for the OKTO keys, so its default branch hands them to
            // Cash2Code_Engine.
            Run("Okto_Payment", new DialogDriver().Then<OktoCash_DataEntry>(f => OnceFound(f, "btnOK")));

            string receipt = Session.LastReceipt();
            Assert.Contains("20 €", receipt);
            Assert.Contains("OKTO 20,00 #" + After(receipt, "Κωδ.Συναλλαγής:"), Sales());
        }

        // The rejection names the cash-out product (476), so the server closes the request.
        [Fact]
        public void OktoCashOutFoundByPollingIsRejected()
        {
            string request = IxveliaRetailDAL_Remote.PostOktoRequest(15m, true);
            // Counting the receipts first lets the test show that the rejection printed nothing.
            int printed = Session.Receipts().Length;

            Run("Okto_P2M_Payment", new DialogDriver().Then<OktoCash_DataEntry>(f => OnceFound(f, "btnCancel")));

            Assert.Equal(printed, Session.Receipts().Length);
            OktoOnlineResult open = null;
            // A TopupException from the poll is ignored and open stays null. The check therefore
            // passes when no request is open or when a different one is.
            try { IxveliaRetailDAL_Remote.OktoPollingP2M(out open); } catch (TopupException) { }
            Assert.NotEqual(request, open?.paymentRequestId);
        }

        // The second copy names the customer and the transaction as the first receipt does.
        [Fact]
        public void Ticket365StatusIsShownThenPaid()
        {
            string code = IxveliaRetailDAL_Remote.PostCustomerOrder("Συναυλία", 30m, "Γιώργος Νικολάου");
            string shown = null;
            // The second receipt makes the engine print a copy, so the last two receipts are the
            // original and the copy.
            IxveliaRetailSettings.TopupSecondReceipt = true;

            Run("Ticket365_Payment", new DialogDriver()
                .Then<Ticket365_DataEntry>(f => { DialogDriver.SetText(f, "txtReservationcode", code); DialogDriver.Click(f, "btnOK"); })
                .Then<Ticket365_Confirmation>(f => { shown = DialogDriver.AllText(f); DialogDriver.Click(f, "btnOK"); })
                .ThenMessage(DialogResult.Yes));

            // The confirmation text captured in the step writes the amount with a point ("30.00
            // €"), while the sales report writes "30,00".
            Assert.Contains("Γιώργος Νικολάου", shown);
            Assert.Contains("30.00 €", shown);
            string[] receipts = Session.Receipts();
            string receipt = receipts[receipts.Length - 2], copy = receipts[receipts.Length - 1];
            Assert.Contains(code, receipt);
            Assert.Contains("32.00 €", receipt); // 30,00 + the server's fee 1,00 + the network fee 1,00
            Assert.Contains("Ticket365 Συναυλία 30,00 #", Sales());
            // The line after the upper-case label holds the transaction. The copy must repeat it,
            // and it must differ from the literal "(Κενό)".
            string transaction = After(receipt, "ΚΩΔ.ΣΥΝΑΛΛΑΓΗΣ:");
            Assert.Equal(transaction, After(copy, "ΚΩΔ.ΣΥΝΑΛΛΑΓΗΣ:"));
            Assert.NotEqual("(Κενό)", transaction);
            Assert.Contains("Νικολάου", copy);
        }

        [Fact]
        public void FunangaVoucherIsPaid()
        {
            string code = IxveliaRetailDAL_Remote.PostCustomerOrder("Voucher", 25m, null);

            Run("Funanga_Payment", new DialogDriver()
                .Then<Funanga_DataEntry>(f => { DialogDriver.SetText(f, "txtCode", code); DialogDriver.Click(f, "btnOK"); })
                .Then<Funanga_Confirmation>(f => DialogDriver.Click(f, "btnOK")));

            string receipt = Session.LastReceipt();
            Assert.Contains(code, receipt);
            Assert.Contains("25.00 €", receipt);
            Assert.Contains("Funanga Voucher 25,00 #", Sales());
        }

        // The transaction the look-up opened can no longer be paid once aborted.
        [Fact]
        public void FunangaCancelledAtConfirmationIsAborted()
        {
            string code = IxveliaRetailDAL_Remote.PostCustomerOrder("Voucher", 10m, null);
            string transaction = null;

            Run("Funanga_Payment", new DialogDriver()
                .Then<Funanga_DataEntry>(f => { DialogDriver.SetText(f, "txtCode", code); DialogDriver.Click(f, "btnOK"); })
                .Then<Funanga_Confirmation>(f =>
                {
                    // Group 1 holds the digits that follow the word in the confirmation's visible
                    // text; if the text lacks it, the value is an empty string.
                    transaction = Regex.Match(DialogDriver.AllText(f), @"Συναλλαγή\s+(\d+)").Groups[1].Value;
                    DialogDriver.Click(f, "btnCancel");
                }));

            FunangaOnlineResult paid;
            // Paying the aborted transaction directly must throw a TopupException whose message
            // names the transaction. The paid variable is there only as the out argument.
            var refused = Assert.Throws<TopupException>(() => IxveliaRetailDAL_Remote.FunangaPayment(Session.Product("Funanga_Payment").TopupId, transaction, code, "1", out paid));
            Assert.Contains(transaction, refused.Message);
        }

        [Fact]
        public void EmptyCodeIsRefusedByTheFormWithoutServerCall()
        {
            // The counter is read before and after, and an unchanged value is taken as proof that
            // the form raised no request.
            int requestId = IxveliaRegistry.GetInt32_Common("RequestGenId", 0);
            // Both clicks run in one posted action. OK on the empty code raises the refusal
            // message, which blocks until the queued ThenMessage answers it. Cancel then closes
            // the data-entry form so the engine returns.
            var driver = new DialogDriver()
                .Then<StoiximanCash_DataEntry>(f => f.BeginInvoke((Action)(() => { DialogDriver.Click(f, "btnOK"); DialogDriver.Click(f, "btnCancel"); })))
                .ThenMessage(DialogResult.OK);

            Run("Stoiximan_Payment", driver);

            // Single also requires that exactly one message was answered.
            Assert.Contains("ΚΩΔΙΚΟΣ ΠΛΗΡΩΜΗΣ είναι κενό", driver.Texts.Single());
            Assert.Equal(requestId, IxveliaRegistry.GetInt32_Common("RequestGenId", 0));
        }

        // Runs the job of the ActionKey as SaleForm does, answering its dialogs with the driver.
        private static void Run(string actionKey, DialogDriver driver)
        {
            var product = Session.Product(actionKey);
            // Disposing the driver stops its timer whether the engine returns or throws; the
            // checks inside run before that.
            using (driver)
            {
                switch (actionKey)
                {
                    case "Stoiximan_Payment": Stoiximan_Engine.ProcessPayment(product, null); break;
                    case "NoviCash_Payment": NoviCash_Engine.ProcessPayment(product, null); break;
                    case "Ixrorel_Payment": Ixrorel_Engine.ProcessPayment(product, null); break;
                    case "Ticket365_Payment": Ticket365_Engine.ProcessPayment(product, null); break;
                    case "Funanga_Payment": Funanga_Engine.ProcessPayment(product, null); break;
                    default: Cash2Code_Engine.ProcessPayment(product, null); break;
                }
                Assert.Empty(driver.Unexpected);
                Assert.Equal(0, driver.Pending);
            }
        }

        // The OKTO form polls as it is shown; the clerk answers once the request shows (Accept enabled).
        private static void OnceFound(Form form, string button)
        {
            // A second timer waits until btnOK is enabled and disposes itself before clicking, so
            // it does not fire again while the click is handled.
            var timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                if (!DialogDriver.Find<Control>(form, "btnOK").Enabled) return;
                timer.Dispose();
                DialogDriver.Click(form, button);
            };
            timer.Start();
        }

        // The line after a literal of the receipt.
        private static string After(string receipt, string literal)
        {
            // The label must equal a whole line. If it is absent, IndexOf gives -1 and the
            // receipt's first line is returned.
            string[] lines = receipt.Split(new[] { "\r\n", "\n" }, StringSplitOptions.None);
            return lines[Array.IndexOf(lines, literal) + 1];
        }

        // The server's record of today's sales.
        private static string Sales()
        {
            // Only sales filed under today's local date are listed, so every reference checked
            // must come from a sale made today.
            return IxveliaRetailDAL_Remote.TopupDailyReport(DateTime.Today);
        }
    }
}
