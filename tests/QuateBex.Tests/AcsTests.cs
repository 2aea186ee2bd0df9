/*
 * Drives the ACS tab's jobs end to end: each test scripts the dialogs it expects on a DialogDriver
 * and runs the engine or form call inside Run. It then checks the receipt, the message texts or
 * the POD lists the server returns. Pods and StockPod call the remote layer directly, both to set
 * up fresh envelopes and to read each POD's status afterwards. Run fails a test on any dialog the
 * script did not expect and on any scripted step left unused.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using DevExpress.XtraEditors;
using IxveliaRetail_Common;
using IxveliaRetail_DAL_Remote;
using PeldeTra;
using Xunit;

namespace QuateBex.Tests
{
    /// <summary>
    /// The ACS tab's jobs, called as SaleForm's EasyButtonsAcs handler calls them.
    /// </summary>
    public class AcsTests
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so every test starts logged in.
        /// </summary>
        public AcsTests()
        {
            Session.LogIn();
        }

        // The PODs the server lists with a status ("0" stock, "1" valid, "2" void) today.
        private static string[] Pods(string status)
        {
            // The invariant culture keeps the slashes; under a culture such as de-DE the "/" in
            // the format would become that culture's date separator.
            string day = DateTime.Today.ToString("yyyy/MM/dd", CultureInfo.InvariantCulture);
            // Both ends of the range are today, so only today's shipments are listed; the third
            // output is discarded.
            return XElement.Parse(IxveliaRetailDAL_Remote.ACSGetShipment(status, day, day, out _))
                .Elements("Shipment").Select(s => (string)s.Attribute("POD")).ToArray();
        }

        // A POD from a newly ordered pack of envelopes.
        private static string StockPod()
        {
            // The answer is discarded; the new envelope is taken to be the last stock POD the
            // server lists.
            IxveliaRetailDAL_Remote.ACSNewShipment("1", out _);
            return Pods("0").Last();
        }

        /// <summary>
        /// The asserts run before the driver is disposed, so an unexpected dialog or an unused step
        /// fails the test that caused it.
        /// </summary>
        private static void Run(DialogDriver driver, Action job)
        {
            using (driver)
            {
                job();
                Assert.Empty(driver.Unexpected);
                Assert.Equal(0, driver.Pending);
            }
        }

        [Fact]
        public void ActivatingAShipmentPrintsItsReceiptAndUpdatesTheWeekLimit()
        {
            string pod = StockPod();
            // Reset to zero so the final assert shows that the activation itself raised the week
            // limit.
            RegistrySettings.SalesWeekLimitPercent = 0m;

            Run(new DialogDriver()
                .Then<AcsActivateShipment_DataEntry>(f =>
                {
                    // The receipt asserts below expect index 1 to be the product with the ACS
                    // Νησιά destination and a price of 6 in the current currency format.
                    DialogDriver.Find<ListBox>(f, "lstProduct").SelectedIndex = 1;
                    DialogDriver.SetText(f, "txtPod", pod);
                    DialogDriver.Click(f, "btnOK");
                })
                .Then<AcsActivateShipment_Confirmation>(f =>
                {
                    Assert.Contains(pod, DialogDriver.AllText(f));
                    DialogDriver.Click(f, "btnOK");
                }),
                () => AcsEngine.ProcessActivateShipment(null));

            string receipt = Session.LastReceipt();
            Assert.Contains("Αριθμός αποστολής: " + pod, receipt);
            Assert.Contains("Προορισμός αποστολής: ACS Νησιά", receipt);
            Assert.Contains(6m.ToString("c"), receipt);
            Assert.Contains(pod, Pods("1"));
            Assert.True(RegistrySettings.SalesWeekLimitPercent > 0m);
        }

        [Fact]
        public void OrderingPackagingStocksItsEnvelopesAndShowsTheAnswer()
        {
            // Counted before ordering, so the final assert checks exactly ten new stock PODs for
            // the type at index 0.
            int stock = Pods("0").Length;
            var driver = new DialogDriver()
                .Then<AcsNewShipment_DataEntry>(f =>
                {
                    DialogDriver.Find<ListBox>(f, "lstType").SelectedIndex = 0;
                    DialogDriver.Click(f, "btnOK");
                })
                .ThenMessage(DialogResult.OK);

            Run(driver, () => AcsEngine.ProcessNewShipment(null));

            Assert.Contains("παραγγελία 10 συσκευασιών έγινε με επιτυχία", driver.Texts[0]);
            Assert.Equal(stock + 10, Pods("0").Length);
        }

        [Fact]
        public void CancellingAShipmentVoidsItAndShowsTheAnswer()
        {
            string pod = StockPod();
            // Activated straight through the remote layer, so the cancel form acts on a sent
            // shipment; the destroy test uses an envelope still in stock.
            IxveliaRetailDAL_Remote.ACSActivateShipmentEx1(601, pod, out _);
            var driver = PodEntry<AcsCancelShipment_DataEntry>(pod).ThenMessage(DialogResult.OK);

            Run(driver, () => AcsEngine.ProcessCancelShipment(null));

            Assert.Contains("ακύρωση της αποστολής " + pod + " έγινε με επιτυχία", driver.Texts[0]);
            Assert.Contains(pod, Pods("2"));
        }

        [Fact]
        public void DestroyingAnEnvelopeVoidsItAndShowsTheAnswer()
        {
            string pod = StockPod();
            var driver = PodEntry<AcsDestroyShipment_DataEntry>(pod).ThenMessage(DialogResult.OK);

            Run(driver, () => AcsEngine.ProcessDestroyShipment(null));

            Assert.Contains("καταστροφή της συσκευασίας " + pod + " έγινε με επιτυχία", driver.Texts[0]);
            Assert.Contains(pod, Pods("2"));
        }

        [Fact]
        public void CancellingAnUnknownPodShowsTheServersError()
        {
            // No such POD was ever issued, so the message must carry the server's error text and
            // its message code 4.
            var driver = PodEntry<AcsCancelShipment_DataEntry>("123").ThenMessage(DialogResult.OK);

            Run(driver, () => AcsEngine.ProcessCancelShipment(null));

            Assert.Contains("Άγνωστο POD 123.", driver.Texts[0]);
            Assert.Contains("Κωδικός μηνύματος: 4", driver.Texts[0]);
        }

        [Fact]
        public void AnEmptyPodIsRefusedByItsForm()
        {
            // Counted first: a refused form must leave the void list unchanged.
            int voided = Pods("2").Length;
            // The click opens the refusal while the form waits, so it runs after the driver's step.
            var driver = new DialogDriver()
                .Then<AcsDestroyShipment_DataEntry>(f => f.BeginInvoke((Action)(() =>
                {
                    DialogDriver.Click(f, "btnOK");
                    f.Close();
                })))
                .ThenMessage(DialogResult.OK);

            Run(driver, () => AcsEngine.ProcessDestroyShipment(null));

            Assert.Contains("είναι κενό", driver.Texts[0]);
            Assert.Equal(voided, Pods("2").Length);
        }

        // The reports are asked for on a till whose dates have dots.
        [Fact]
        public void ReportsListWhatWasActivatedAndCancelledAndPrint()
        {
            // One shipment stays valid and one is activated then cancelled, so each report can be
            // checked for what it must and must not list.
            string sent = StockPod();
            IxveliaRetailDAL_Remote.ACSActivateShipmentEx1(601, sent, out _);
            string cancelled = StockPod();
            IxveliaRetailDAL_Remote.ACSActivateShipmentEx1(602, cancelled, out _);
            IxveliaRetailDAL_Remote.ACSCancelShipment(cancelled, out _);
            string valid = null, voided = null;

            Run(new DialogDriver().Then<AcsReports>(f =>
                {
                    DialogDriver.Click(f, "ReportValidButton");
                    valid = DialogDriver.Find<MemoEdit>(f, "ResultsTextbox").Text;
                    DialogDriver.Click(f, "ReportInvalidButton");
                    voided = DialogDriver.Find<MemoEdit>(f, "ResultsTextbox").Text;
                    // Printing follows the void report, and the receipt is expected to carry that
                    // report's heading and the cancelled POD.
                    DialogDriver.Click(f, "PrintButton");
                    DialogDriver.Click(f, "ExitButton");
                }),
                () => Session.InCulture("de-DE", () => IxveliaUI.ShowDialog(new AcsReports())));

            Assert.Contains(sent, valid);
            Assert.DoesNotContain(cancelled, valid);
            Assert.Contains(cancelled, voided);
            Assert.Contains("ACS: ATH-01", voided);
            string receipt = Session.LastReceipt();
            Assert.Contains("ΑΚΥΡΑ", receipt);
            Assert.Contains(cancelled, receipt);
        }

        [Fact]
        public void ReportsRefuseWhenAcsIsNotEnabled()
        {
            // Switched off for this test only; the finally restores it so later tests find ACS
            // enabled.
            IxveliaRetailSettings.ACSEnabled = false;
            string results = null;
            var driver = new DialogDriver()
                .Then<AcsReports>(f => f.BeginInvoke((Action)(() =>
                {
                    DialogDriver.Click(f, "ReportValidButton");
                    results = DialogDriver.Find<MemoEdit>(f, "ResultsTextbox").Text;
                    f.Close();
                })))
                .ThenMessage(DialogResult.OK);

            try
            {
                Run(driver, () => IxveliaUI.ShowDialog(new AcsReports()));
            }
            finally
            {
                IxveliaRetailSettings.ACSEnabled = true;
            }

            Assert.Contains("δεν είναι ενεργοποιημένη", driver.Texts[0]);
            Assert.Equal("", results);
        }

        /// <summary>
        /// The constraint means AcsDestroyShipment_DataEntry derives from the cancel form, so one
        /// script serves both: fill txtPod, press OK.
        /// </summary>
        private static DialogDriver PodEntry<T>(string pod) where T : AcsCancelShipment_DataEntry
        {
            return new DialogDriver().Then<T>(f =>
            {
                DialogDriver.SetText(f, "txtPod", pod);
                DialogDriver.Click(f, "btnOK");
            });
        }
    }
}
