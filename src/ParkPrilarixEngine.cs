/*
 * Takes a parking-fee payment for a product in four stages: a data-entry dialog, a confirmation
 * dialog, a remote payment call and receipt printing. The plate, duration and zone typed into the
 * data-entry form feed both the confirmation and the remote call. The remote call's result then
 * feeds every receipt printed. The out flag records whether the remote call went through, whatever
 * happens with printing afterwards.
 */
using System;
using System.Windows.Forms;
using IxveliaRetail_DAL_Remote;
using IxveliaProductsXml;
using IxveliaRetail_Common;
using System.Threading;

namespace PeldeTra
{
    public static class ParkPrilarixEngine
    {
        /// <summary>
        /// A null product throws before any dialog opens. Cancelling either dialog, or any
        /// exception from the remote call, returns with success still false.
        /// </summary>
        public static void ProcessPayment(Products.Item product, Form parentForm, out bool success)
        {
            if (product == null)
                throw new ArgumentNullException("product");

            // success starts as false and is set to true once the payment is registered
            // centrally.
            success = false;

            // The same form instance is read after it closes, so its plate, duration and zone
            // fields carry the entered values into the next steps.
            ParkPrilarix_DataEntry dataEntryForm = new ParkPrilarix_DataEntry();
            DialogResult res = IxveliaUI.ShowDialog(dataEntryForm, parentForm);
            if (res != DialogResult.OK)
                return;

            // DoEvents lets queued window messages, such as repaints of the closed dialog, run
            // before the next dialog opens.
            System.Windows.Forms.Application.DoEvents();

            ParkPrilarix_Confirmation conf = new ParkPrilarix_Confirmation(dataEntryForm.plate, dataEntryForm.duration, dataEntryForm.zone);
            DialogResult confRes = IxveliaUI.ShowDialog(conf, parentForm);
            if (confRes != DialogResult.OK)
                return;

            Cursor.Current = Cursors.WaitCursor;


            // ΒΗΜΑ 3: Επικοινωνία με την Ixvelia για Online Παρακολούθηση parking/.

            int requestId = RegistrySettings.GetNextRequestId();
            // This is assigned only when the try block completes, and both catch blocks return, so
            // it is always set when the receipt code below reads it.
            ParkPrilarixOnlineResult onlineResult;
            
            try
            {
                // The lambda captures requestId, so the number passed to the helper is the same
                // one sent as a string to the remote call. InstanceToString is handed over as the
                // result's formatter.
                onlineResult = Execution.RemoteCall_WithReversal_Hosts<ParkPrilarixOnlineResult>(
                    "ParkPrilarix", requestId, product.TopupId,
                    () =>
                    {
                        ParkPrilarixOnlineResult res2;
                        
                        IxveliaRetailDAL_Remote.ParkPrilarix(
                            dataEntryForm.zone, dataEntryForm.plate, dataEntryForm.duration,
                            requestId.ToString(), out res2);

                        return res2;
                    },
                    ParkPrilarixOnlineResult.InstanceToString);

                // The wait cursor set before the call is reset on this path and again in each
                // catch block.
                Cursor.Current = Cursors.Default;
            }
            catch (TopupException tuEx)
            {
                Cursor.Current = Cursors.Default;

                // TopupException is caught before the general Exception so that its own message
                // and ErrorCode reach the user in the dialog with the support button.
                MessageBoxEx.ShowExclamation_WithSupportButton(
                    parentForm,
                    "Σφάλμα κατά την πληρωμή parking." +
                    "\n\nΜήνυμα: " + tuEx.Message + "\nΚωδικός μηνύματος: " + tuEx.ErrorCode,
                    "ΕΙΣΠΡΑΞΗ  ΤΕΛΩΝ  ΣΤΑΘΜΕΥΣΗΣ");

                return;
            }
            catch (Exception ex)
            {
                Cursor.Current = Cursors.Default;
                MessageBoxEx.ShowError("Πρόβλημα κατά την πληρωμή parking.", ex);
                return;
            }


            // The flag is set before printing, so a print failure later never turns it back to
            // false.
            success = true;

            System.Windows.Forms.Application.DoEvents();

            // With printing disabled, the method returns here with success already true.
            if (!IxveliaRetail_Application.Check_TopUp_Print_Enabled())
                return; // ΕΠΙΤΥΧΙΑ!!! Η εισπραξη τελων σταθμευσης έγινε επιτυχώς, αλλα δεν υπάρχει εκτυπωτής στο Pos.


            // ΒΗΜΑ 4: ΕΚΤΥΠΩΣΗ ΑΠΟΔΕΙΞΗΣ 1.

            while (true)
            {
                // Each pass builds a new receipt from the same product and onlineResult. The loop
                // ends after a successful print or when the user answers No.
                try
                {
                    ParkPrilarixReceipt receipt = new ParkPrilarixReceipt(product, onlineResult);
                    IxveliaRetail_Application.Receipt_PreviewOrPrint(receipt);
                    break; // ΕΠΙΤΥΧΙΑ!!!
                }
                catch (Exception ex)
                {
                    Logger.Error(ex);

                    // The verbatim text is trimmed first, then $ERROR$ is replaced with the
                    // exception's type name and message, for example "IOException: ...".
                    string message = 
@"
Παρουσιάστηκε κάποιο πρόβλημα στην εκτύπωση του αποδεικτικού συναλλαγής.

$ERROR$

Η εντολή πληρωμής έχει ήδη καταχωρηθεί στους κεντρικούς servers της Ixvelia.

Θέλετε να προσπαθήσετε να εκτυπώσετε την απόδειξη ξανά;
                    ".Trim().Replace("$ERROR$", ex.GetType().Name + ": " + ex.Message);

                    DialogResult result = MessageDialog.Show(parentForm, message, "ΕΙΣΠΡΑΞΗ  ΤΕΛΩΝ  ΣΤΑΘΜΕΥΣΗΣ - ΣΦΑΛΜΑ",
                        MessageBoxButtons.YesNo, MessageBoxIcon.Error, true);

                    if (result == DialogResult.Yes)
                    {
                        Application.DoEvents(); // ΝΑ ΕΙΜΑΣΤΕ ΠΑΝΤΑ ΕΤΟΙΜΟΙ ΑΝ ΤΟ ΧΡΗΣΤΗ ΚΑΝΕΙ ΚΛΠΚ.
                        // A short pause comes before the next print attempt.
                        Thread.Sleep(100);
                        continue;
                    }
                    else
                        break; // ΑΠΙΣΤΙΑ..
                }
            }

            

            // ΒΗΜΑ 5: ΕΚΤΥΠΩΣΗ ΑΠΟΔΕΙΞΗΣ 2.

            if (IxveliaRetailSettings.TopupSecondReceipt)
            {
                System.Windows.Forms.Application.DoEvents();

                DialogResult result = MessageDialog.Show(parentForm,
                    "Θέλετε να εκτυπωθεί δεύτερη απόδειξη;",
                    "ΕΚΤΥΠΩΣΗ ΑΠΟΔΕΙΞΗΣ ΕΙΣΠΡΑΞΗ  ΤΕΛΩΝ  ΣΤΑΘΜΕΥΣΗΣ",
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question);

                if (result == DialogResult.Yes)
                {
                    System.Windows.Forms.Application.DoEvents();
                    // The second copy has no retry loop; an exception thrown here is logged and
                    // shown, and does not reach the caller since the payment went through.
                    try
                    {
                        // SecondReceipt = true is set on a new receipt object built from the same
                        // payment result.
                        IxveliaRetail_Application.Receipt_PreviewOrPrint(new ParkPrilarixReceipt(product, onlineResult) { SecondReceipt = true });
                    }
                    catch (Exception ex)
                    {
                        Logger.Error(ex);
                        MessageBoxEx.ShowError("Πρόβλημα κατά την εκτύπωση της δεύτερης απόδειξης.", ex);
                    }
                }
            }
        }

        /// <summary>
        /// Runs the same flow for callers that do not need the success flag.
        /// </summary>
        public static void ProcessPayment(Products.Item product, Form parentForm)
        {
            bool success;
            ProcessPayment(product, parentForm, out success);
        }
    }
}
