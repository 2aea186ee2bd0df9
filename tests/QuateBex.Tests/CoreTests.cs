/*
 * Checks MessageDialog results and printing, and how a topup sale behaves when its answer is lost
 * or refused. Dialogs are answered by a DialogDriver scripted per form type while the code under
 * test shows them. The sale tests share the pending-request state in RegistrySettings, and each
 * clears it first.
 */
using System;
using System.Net;
using System.Windows.Forms;
using IxveliaRetail_Common;
using IxveliaRetail_DAL_Remote;
using PeldeTra;
using RaldaNex;
using Xunit;

namespace QuateBex.Tests
{
    public class CoreTests
    {
        [Fact]
        public void MessageDialogReturnsTheButtonClicked()
        {
            // The scripted handler clicks NoButton when the MessageDialog opens, so Show returns
            // DialogResult.No. Unexpected stays empty only if no other dialog appeared.
            using (var driver = new DialogDriver().Then<MessageDialog>(f => DialogDriver.Click(f, "NoButton")))
            {
                Assert.Equal(DialogResult.No, MessageDialog.Show("Να συνεχίσω;", "ΕΡΩΤΗΣΗ", MessageBoxButtons.YesNo, MessageBoxIcon.Question));
                Assert.Empty(driver.Unexpected);
            }
        }

        // The Print button prints the message on the receipt printer and leaves it open.
        [Fact]
        public void MessageDialogPrintsItsMessage()
        {
            Session.LogIn();
            using (new DialogDriver().Then<MessageDialog>(f =>
            {
                // Print does not close the dialog, so OK is clicked next and decides the returned
                // result.
                DialogDriver.Click(f, "PrintButton");
                DialogDriver.Click(f, "OkButton");
            }))
            {
                Assert.Equal(DialogResult.OK, MessageDialog.Show(null, "Ο εκτυπωτής δεν βρέθηκε.", "ΕΛΕΓΧΟΣ ΕΚΤΥΠΩΤΗ", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, false, true));
            }
            // The printed text begins with the caption, then a newline, then the message.
            Assert.StartsWith("ΕΛΕΓΧΟΣ ΕΚΤΥΠΩΤΗ" + Environment.NewLine + "Ο εκτυπωτής δεν βρέθηκε.", Session.LastReceipt());
        }

        // The sale as TopupEngine makes it.
        private static IxveliaRetailTopup Buy(int requestId, int topupId)
        {
            // Wraps the purchase in RemoteCall_WithReversal_Topup with the request id and product,
            // so a failed call can leave the request recorded as pending for a later reversal. The
            // sale itself comes from the out parameter of TopupPurchase.
            return Execution.RemoteCall_WithReversal_Topup("TopupPurchase", "R" + requestId, requestId, topupId, () =>
            {
                BusinessLayerPOS.TopupPurchase(topupId, requestId.ToString(), out IxveliaRetailTopup result);
                return result;
            });
        }

        // A sale whose answer was lost stays pending and is reversed before the next call.
        [Fact]
        public void LostSaleIsReversedBeforeTheNextCall()
        {
            Session.LogIn();
            // Clears any pending request left by an earlier test, so this test's calls are not
            // preceded by an unrelated reversal.
            RegistrySettings.RequestPending = false;
            int requestId = RegistrySettings.GetNextRequestId();
            // The test server drops the answer to the next sale, so the call throws even though
            // the sale may have been made.
            IxveliaRetailDAL_Remote.LoseNextSaleAnswer();

            Assert.Throws<WebException>(() => Buy(requestId, 152));
            // The failed call leaves its request id and product 152 recorded as pending.
            Assert.Equal(requestId, RegistrySettings.RequestPendingId);
            Assert.Equal(152, RegistrySettings.RequestProductId);

            // Inside the lambda the pending flag is already false, which shows the lost sale was
            // reversed before this call's body ran.
            Execution.RemoteCall_WithReversal("TopupDailyReport", () =>
            {
                Assert.False(RegistrySettings.RequestPending);
                return RaldaNex.RaldaNex.InstancePOS.TopupDailyReport(DateTime.Today);
            });
            BusinessLayerPOS.TopupReversal(152, requestId.ToString(), DateTime.Now, out int errorCode, out _);
            Assert.Equal(1, errorCode);   // already reversed
        }

        [Fact]
        public void RefusedSaleReachesTheCallerAndIsNotPending()
        {
            Session.LogIn();
            RegistrySettings.RequestPending = false;

            // The server refuses product 999 with error code 2. The TopupException reaches the
            // caller, and nothing stays pending because an answer did arrive.
            var ex = Assert.Throws<TopupException>(() => Buy(RegistrySettings.GetNextRequestId(), 999));
            Assert.Equal(2, ex.ErrorCode);
            Assert.False(RegistrySettings.RequestPending);
        }
    }
}
