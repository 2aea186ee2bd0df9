/*
 * Runs a parking payment at the till. The operator enters a plate and minutes and confirms them;
 * the payment is then sent remotely and a receipt is printed. ProcessPayment shows the data-entry
 * dialog and then the confirmation dialog, and stops quietly if either is not accepted. The remote
 * ParkNetTicket call goes through Execution.RemoteCall_WithReversal_Hosts, together with the
 * request id from the data-entry screen and the product's TopupId. After success the receipt is
 * printed in a retry loop, and a second copy can be offered when the TopupSecondReceipt setting is
 * on.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using IxveliaProductsXml;
using DevExpress.XtraEditors.Repository;
using IxveliaPromosXml;
using RaldaNex;
using IxveliaRetail_DAL_Remote;
using IxveliaRetail_Common;
using DevExpress.XtraReports.UI;

namespace PeldeTra
{
    public static class ParknetEngine
    {
        /// <summary>
        /// success is set to false on entry and is set to true once the remote payment completes.
        /// </summary>
        public static void ProcessPayment(Products.Item product, Form parentForm, out bool success)
        {
            if (product == null) throw new ArgumentNullException("product");

            success = false;

            var parknetScreen = new ParkNet_DataEntry();
            DialogResult daResult = IxveliaUI.ShowDialog(parknetScreen, parentForm);
            // Any result other than OK ends the method before a remote call is made, leaving
            // success false.
            if (daResult != DialogResult.OK) return;
            
            int minutes = parknetScreen.Minutes;
            string plate = parknetScreen.Plate;
            // reqId comes from the data-entry screen, which took a new one on OK. It goes to
            // ParkNetTicket and to the hosts wrapper, so a lost answer is reversed under the id
            // that was sent.
            string reqId = parknetScreen.reqId.ToString();
            Application.DoEvents();

            // The confirmation screen receives the entered values, and a second OK is needed
            // before the payment is sent.
            var parknetConfirmation = new ParkNet_Confirmation() { Minutes = minutes, Plate = plate };
            DialogResult confirmResult = IxveliaUI.ShowDialog(parknetConfirmation, parentForm);
            if (confirmResult != DialogResult.OK) return;

            // Left unassigned here. Every catch below returns, so result is always set after the
            // try block.
            ParknetOnlineResult result;

            Cursor.Current = Cursors.WaitCursor;
            try
            {
                // The product's TopupId goes to the hosts wrapper as the service id, next to the
                // raw reqId; the lambda uses the string form of that id.
                int serviceID = product.TopupId;

                result = Execution.RemoteCall_WithReversal_Hosts<ParknetOnlineResult>("ParkNetPayment", parknetScreen.reqId, serviceID,
                   () =>
                   {
                       ParknetOnlineResult _result;
                       // ParkNetTicket returns its answer through an out parameter, which the
                       // lambda hands back as the wrapper's result. Minutes are sent as text, so
                       // 90 becomes "90".
                       IxveliaRetail_DAL_Remote.IxveliaRetailDAL_Remote.ParkNetTicket(plate, minutes.ToString(), reqId, out _result);
                       return _result;
                   }, ParknetOnlineResult.InstanceToString);

                Cursor.Current = Cursors.Default;
            }
            catch (TopupException ex)
            {
                // The cursor is reset on every exit path of the remote call.
                Cursor.Current = Cursors.Default;
                MessageBoxEx.ShowExclamation_WithSupportButton(parentForm, "Σφάλμα κατά την πληρωμή parking.\n\n"
                    + "Μήνυμα: " + ex.Message + "\nΚωδικός μηνύματος: " + ex.ErrorCode, "ΕΙΣΠΡΑΞΗ  ΤΕΛΩΝ  ΣΤΑΘΜΕΥΣΗΣ");
                return;
            }
            catch (Exception ex)
            {
                Cursor.Current = Cursors.Default;
                // Any other failure shows a generic error with the exception and returns with
                // success still false.
                MessageBoxEx.ShowError("Πρόβλημα κατά την πληρωμή parking.", ex);
                return;
            }
            // Set right after the remote call and before printing, so a failed print does not turn
            // a completed payment into a failure for the caller.
            success = true;
            Application.DoEvents();

            if (IxveliaRetail_Application.Check_TopUp_Print_Enabled() == false) return;

            // The loop exists only to retry a failed print. A successful print or a No answer
            // leaves it.
            for (; ; )
            {
                try
                {
                    var parknetReceipt = new ParkNetReceipt(product, result);
                    IxveliaRetail_Application.Receipt_PreviewOrPrint(parknetReceipt);
                    // Escape on success
                    break;
                }
                catch (Exception ex)
                {
                    Logger.Error(ex);
                    // Built the same way as the billing messages: Trim removes the outer
                    // whitespace and $ERROR$ becomes the exception type and message.
                    string msg = @"
Παρουσιάστηκε κάποιο πρόβλημα στην εκτύπωση του αποδεικτικού συναλλαγής.

$ERROR$

Η εντολή πληρωμής έχει ήδη καταχωρηθεί στους κεντρικούς servers της Ixvelia.

Θέλετε να προσπαθήσετε να εκτυπώσετε την απόδειξη ξανά;
                    ".Trim().Replace("$ERROR$", ex.GetType().Name + ": " + ex.Message);

                    var msg_result = MessageDialog.Show(parentForm,
                        msg, "ΕΙΣΠΡΑΞΗ  ΤΕΛΩΝ  ΣΤΑΘΜΕΥΣΗΣ - ΣΦΑΛΜΑ",
                        MessageBoxButtons.YesNo, MessageBoxIcon.Error, true);

                    if (msg_result == DialogResult.Yes)
                    {
                        Application.DoEvents();
                        System.Threading.Thread.Sleep(100); // To avoid recursion famine
                        continue;
                    }
                    
                    break;  // Escape
                }
            }
            
            // The second-copy prompt follows the loop even when the user gave up on the first copy
            // after an error.
            if (IxveliaRetailSettings.TopupSecondReceipt)
            {
                Application.DoEvents();
                DialogResult result_2 = MessageDialog.Show(parentForm, "Θέλετε να εκτυπωθεί δεύτερη απόδειξη;",
                    "ΕΚΤΥΠΩΣΗ ΑΠΟΔΕΙΞΗΣ ΕΙΣΠΡΑΞΗ  ΤΕΛΩΝ  ΣΤΑΘΜΕΥΣΗΣ", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (result_2 == DialogResult.Yes)
                {
                    Application.DoEvents();
                    // The second copy is printed once, without a retry loop. A print error here
                    // is logged and shown.
                    var parknetReceipt2 = new ParkNetReceipt(product, result) { SecondReceipt = true };
                    IxveliaRetail_Application.Receipt_PreviewOrPrint_SecondCopy(parknetReceipt2);
                }
            }
            

        }

        /// <summary>
        /// Convenience overload for callers that don't need the success flag, which is discarded.
        /// </summary>
        public static void ProcessPayment(Products.Item product, Form parentForm)
        {
            bool success;
            ProcessPayment(product, parentForm, out success);
        }

    }

}
