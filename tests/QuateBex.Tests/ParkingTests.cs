/*
 * Runs each parking payment flow end to end against the test server: the engine opens its
 * data-entry and confirmation forms, a DialogDriver fills and confirms them, and the test checks
 * the printed receipt against the server's daily report. The constructor logs in once per test,
 * because xUnit creates a new instance for each test. Pay disposes the driver after the flow and
 * fails if the driver reports unexpected dialogs or steps still pending. The last two tests cover
 * a lost answer, which must be reversed before the next remote call, and an empty plate, which
 * must be refused before any request id is taken.
 */
using System;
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
    /// <summary>Parking payments (ActionKeys ParkPal_Payment, Park_Dralalor, Park_Prilarix, ParkNet_Payment; the ParkNet ticket).</summary>
    public class ParkingTests
    {
        public ParkingTests()
        {
            Session.LogIn();
        }

        // The server's transaction id of the sale of that product and amount, from its daily report.
        private static string SaleId(string product, string amount)
        {
            // Matches "<product> <amount> #<digits>" in today's report and returns the digits of
            // the last match, the newest such sale; for a line "ParkPal Ζώνη Α 1,80 #123" it
            // returns "123". Product and amount are escaped so their spaces and commas match
            // literally. If nothing matches, Last throws and the test fails.
            return Regex.Matches(IxveliaRetailDAL_Remote.TopupDailyReport(DateTime.Today), Regex.Escape(product + " " + amount) + " #(\\d+)")
                .Cast<Match>().Last().Groups[1].Value;
        }

        private static void Pay(Action<Products.Item, Form> job, string actionKey, DialogDriver driver)
        {
            using (driver)
            {
                // The engine gets the catalogue item for the action key and no owner form.
                job(Session.Product(actionKey), null);
                Assert.Empty(driver.Unexpected);
                Assert.Equal(0, driver.Pending);
            }
        }

        private static void Fill(Form form, string plate, string minutes)
        {
            // Sets the plate and the minutes, then OK moves the flow on to the confirmation form.
            SetText(form, "txtPlate", plate);
            SetText(form, "txtDuration", minutes);
            Click(form, "btnOK");
        }

        [Fact]
        public void ParkPalPaymentPrintsThePricedParking()
        {
            // The expected amounts in the four plate-and-minutes tests all work out to 0,02 € a
            // minute: 90 gives 1,80, 60 gives 1,20, 30 gives 0,60, and 45 gives 0,90.
            Pay(ParkPalEngine.ProcessPayment, "ParkPal_Payment", new DialogDriver()
                .Then<ParkPalPayment_DataEntry>(f => Fill(f, "ΙΚΧ1234", "90"))
                .Then<ParkPalPayment_Confirmation>(f => Click(f, "btnNext")));

            string receipt = Session.LastReceipt();
            Assert.Contains("ΙΚΧ1234", receipt);
            Assert.Contains("1,80 €", receipt);
            // The receipt must carry the server's id for this very sale, as read from the daily
            // report.
            Assert.Contains(SaleId("ParkPal Ζώνη Α", "1,80"), receipt);
        }

        [Fact]
        public void DralalorPaymentPrintsTheParking()
        {
            Pay(ParkDralalorEngine.ProcessPayment, "Park_Dralalor", new DialogDriver()
                .Then<ParkDralalor_DataEntry>(f => Fill(f, "ΝΑΡ5678", "60"))
                .Then<ParkDralalor_Confirmation>(f => Click(f, "btnOK")));

            string receipt = Session.LastReceipt();
            Assert.Contains("ΝΑΡ5678", receipt);
            Assert.Contains("1,20 €", receipt);
            Assert.Contains(SaleId("Dralalor Ζώνη Α", "1,20"), receipt);
        }

        [Fact]
        public void PrilarixPaymentPrintsTheParking()
        {
            Pay(ParkPrilarixEngine.ProcessPayment, "Park_Prilarix", new DialogDriver()
                .Then<ParkPrilarix_DataEntry>(f => Fill(f, "ΥΖΑ9012", "30"))
                .Then<ParkPrilarix_Confirmation>(f => Click(f, "btnOK")));

            string receipt = Session.LastReceipt();
            Assert.Contains("ΥΖΑ9012", receipt);
            Assert.Contains("0,60 €", receipt);
            Assert.Contains(SaleId("Prilarix Ζώνη Α", "0,60"), receipt);
        }

        [Fact]
        public void ParkNetPaymentPrintsTheCodePaid()
        {
            // Creates a 3,5 € customer order on the server and gets back the code that the driver
            // types into the ParkNet form.
            string code = IxveliaRetailDAL_Remote.PostCustomerOrder("ParkNet", 3.5m, "Γιώργος Οδηγός");

            Pay(Parknet_Engine.ProcessPayment, "ParkNet_Payment", new DialogDriver()
                .Then<Parknet__DataEntry>(f => { SetText(f, "txtCode", code); Click(f, "btnOK"); })
                .Then<Parknet__Confirmation>(f => Click(f, "btnOK")));

            string receipt = Session.LastReceipt();
            // The receipt prints the amount as "3,5 €", while the report line is matched as
            // "3,50".
            Assert.Contains("3,5 €", receipt);
            Assert.Contains(SaleId("ParkNet", "3,50"), receipt);
        }

        [Fact]
        public void ParkNetTicketPrintsThePlateMinutesAndCost()
        {
            // No catalogue key leads to the ticket flow; it runs here on the ParkNet product.
            Pay(ParknetEngine.ProcessPayment, "ParkNet_Payment", new DialogDriver()
                .Then<ParkNet_DataEntry>(f => Fill(f, "ΚΒΓ4321", "45"))
                .Then<ParkNet_Confirmation>(f => Click(f, "btnOK")));

            string receipt = Session.LastReceipt();
            Assert.Contains("ΚΒΓ4321", receipt);
            // The minutes appear with an apostrophe, here 45'.
            Assert.Contains("45'", receipt);
            Assert.Contains("0,90 €", receipt);
            Assert.Contains(SaleId("ParkNet Αθήνα", "0,90"), receipt);
        }

        // A ticket whose answer was lost is reversed, under the id it was sent with, before the
        // next call.
        [Fact]
        public void ParkNetTicketWithALostAnswerIsReversedBeforeTheNextCall()
        {
            IxveliaRetailDAL_Remote.LoseNextSaleAnswer();
            // After confirming, the lost answer ends in a message dialog, which ThenMessage
            // dismisses with OK.
            Pay(ParknetEngine.ProcessPayment, "ParkNet_Payment", new DialogDriver()
                .Then<ParkNet_DataEntry>(f => Fill(f, "ΚΒΓ4321", "45"))
                .Then<ParkNet_Confirmation>(f => Click(f, "btnOK"))
                .ThenMessage(DialogResult.OK));
            // The id the ticket was sent with stays recorded while the request is pending.
            int lost = RegistrySettings.RequestPendingId;
            Assert.True(RegistrySettings.RequestPending);

            // A remote call through RemoteCall_WithReversal first reverses the pending request, so
            // the flag is clear afterwards.
            Execution.RemoteCall_WithReversal("TopupDailyReport", () => IxveliaRetailDAL_Remote.TopupDailyReport(DateTime.Today));

            Assert.False(RegistrySettings.RequestPending);
            // Reversing the lost id again reports it as already reversed, which shows the earlier
            // reversal used that id and this product.
            IxveliaRetailDAL_Remote.TopupReversal(Session.Product("ParkNet_Payment").TopupId, lost.ToString(), DateTime.Now, out int errorCode, out _);
            Assert.Equal(1, errorCode); // already reversed
        }

        [Fact]
        public void APlateLeftEmptyIsRefusedWithNoServerCall()
        {
            // RequestGenId is the counter that GetNextRequestId advances, so an unchanged value at
            // the end shows no request was made.
            int requests = IxveliaRegistry.GetInt32_Common("RequestGenId", 0);
            using (var driver = new DialogDriver()
                .Then<ParkPalPayment_DataEntry>(f =>
                {
                    SetText(f, "txtDuration", "90");
                    // Both clicks are queued on the form's message loop, so they run after this
                    // handler returns. OK with an empty plate raises the refusal message handled
                    // by ThenMessage, and Cancel then closes the form.
                    f.BeginInvoke((Action)(() => { Click(f, "btnOK"); Click(f, "btnCancel"); }));
                })
                .ThenMessage(DialogResult.OK))
            {
                ParkPalEngine.ProcessPayment(Session.Product("ParkPal_Payment"), null);

                Assert.Equal(0, driver.Pending);
                // Exactly one message was shown, and it names the licence plate field.
                Assert.Contains("ΑΡΙΘΜΟΣ ΚΥΚΛΟΦΟΡΙΑΣ", driver.Texts.Single());
            }
            Assert.Equal(requests, IxveliaRegistry.GetInt32_Common("RequestGenId", 0));
        }
    }
}
