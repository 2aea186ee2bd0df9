/*
 * Runs a Cash2Code sale at the till as a chain of modal dialogs, an optional remote payment call
 * and receipt printing. The two-argument ProcessPayment sends two topup ids to the cash-in flow,
 * which only collects data and prints, and every other id to the full flow: data entry,
 * confirmation, the Cash2CodeEx1 remote call, then printing. In both flows the result picked on
 * the data-entry form is the state carried from step to step. The receipt is built only after the
 * earlier steps succeed, and a failed print can be retried until the user declines.
 */
using System;
using System.Windows.Forms;
using IxveliaProductsXml;
using IxveliaRetail_Common;
using IxveliaRetail_DAL_Remote;

namespace PeldeTra
{
    public static class Cash2Code_Engine
    {

        /// <summary>
        /// Same flow as the ParkNet engine: data entry, confirmation, remote call, receipt,
        /// optional copy. The differences are the Cash2Code forms, the Cash2CodeEx1 call and the
        /// receipt type. Cancelling a dialog returns before any remote work. success is set to true once the remote call succeeds.
        /// </summary>
        public static void ProcessPayment(Products.Item product, Form parentForm, out Boolean success)
        {
            //-------------------------------------------------------------------------------------------
            // BASIC PARAMETERS VERIFICATION
            //-------------------------------------------------------------------------------------------

            if (product == null) throw new ArgumentNullException("product");

            //-------------------------------------------------------------------------------------------
            // PROCESS PAYMENT: DATA ENTRY FORM
            //-------------------------------------------------------------------------------------------

            success = false;
            Cash2Code_DataEntry dataEntryForm = new Cash2Code_DataEntry();
            // Any result other than OK ends the sale here with success still false and nothing
            // sent.
            if (IxveliaUI.ShowDialog(dataEntryForm, parentForm) != DialogResult.OK) return;
            // The selected result is read from the form after it closes, and the same object is
            // handed to the confirmation form below.
            var okto = dataEntryForm.c2cSelectedResult;

            // Pumps pending window messages so the closed dialog is repainted away before the next
            // one opens.
            Application.DoEvents();

            //-------------------------------------------------------------------------------------------
            // PROCESS PAYMENT: CONFIRMATION FORM
            //-------------------------------------------------------------------------------------------

            Cash2Code_Confirmation confirmationForm = new Cash2Code_Confirmation();
            // The remote call reads its amount, merchant and beneficiary fields from
            // confirmationForm.OktoResult, so whatever that property holds after the dialog closes
            // is what gets sent.
            confirmationForm.OktoResult = okto;
            if (IxveliaUI.ShowDialog(confirmationForm, parentForm) != DialogResult.OK) return;

            //-------------------------------------------------------------------------------------------
            // PROCESS PAYMENT: REMOTE CALL - CASH2CODE
            //-------------------------------------------------------------------------------------------

            Cursor.Current = Cursors.WaitCursor;

            // One id is fetched per attempt. It goes both to the wrapper and, as a string, to the
            // DAL call, so the two refer to the same request.
            var requestId = RegistrySettings.GetNextRequestId();

            // Both catch blocks return, so result is definitely assigned whenever the receipt code
            // below runs.
            Cash2CodeOnlineResult result;
            try
            {
                // The wrapper gets an operation name, the request id, the topup id, the delegate
                // that does the work and a method group for turning a result into text. Its return
                // value becomes result.
                result = Execution.RemoteCall_WithReversal_Hosts(
                "Cash2CodeEx1",
                requestId,
                product.TopupId,
                delegate
                {
                    // The DAL fills the captured result through its out parameter, and the
                    // delegate returns that same value to the wrapper.
                    IxveliaRetailDAL_Remote.Cash2CodeEx1(
                        dataEntryForm.test,
                        confirmationForm.OktoResult.totalAmount,
                        confirmationForm.OktoResult.merchantId,
                        confirmationForm.OktoResult.other.extSysData,
                        requestId.ToString(),
                        confirmationForm.OktoResult.benInfo.firstName,
                        confirmationForm.OktoResult.benInfo.lastName,
                        confirmationForm.OktoResult.benInfo.iDExpire,
                        confirmationForm.OktoResult.benInfo.iDType,
                        confirmationForm.OktoResult.benInfo.iDNumber,
                        out result
                        );
                    return result;
                },
                Cash2CodeOnlineResult.InstanceToString
                );
                // success is set only when the wrapper returns without throwing. A later printing
                // failure does not undo it.
                success = true;
                Cursor.Current = Cursors.Default;
            }
            catch (TopupException ex)
            {
                Cursor.Current = Cursors.Default;
                // TopupException is caught before the general Exception, so its ErrorCode and
                // message are shown in the dialog with the support button. Any other failure gets
                // the generic error box.
                MessageBoxEx.ShowExclamation_WithSupportButton
                (
                    parentForm,
                    "Σφάλμα κατά την πληρωμή Cash2Code.\n"
                    + "\nΜήνυμα: " + ex.Message
                    + "\nΚωδικός μηνύματος: " + ex.ErrorCode,
                    "OKTO Cash - ERROR"
                );
                return;
            }
            catch (Exception ex)
            {
                Cursor.Current = Cursors.Default;
                MessageBoxEx.ShowError("Πρόβλημα κατά την πληρωμή Cash2Code.", ex);
                return;
            }
            // The wait cursor is set again because receipt generation follows.
            Cursor.Current = Cursors.WaitCursor;
            Application.DoEvents();

            //-------------------------------------------------------------------------------------------
            // PRINT RECEIPT
            //-------------------------------------------------------------------------------------------
            if (!IxveliaRetail_Application.Check_TopUp_Print_Enabled()) return;
            // Retry loop: a successful print breaks out. On failure the error is logged and the
            // user is asked; Yes waits 100 ms and builds a new receipt, No gives up, and in both
            // cases the payment stays done.
            while (true)
            {
                try
                {
                    // The merchant info comes from the data-entry form's result, not from
                    // confirmationForm.OktoResult. The two start as the same object.
                    Cash2Code_Receipt receipt = new Cash2Code_Receipt(product, dataEntryForm.c2cSelectedResult.other.merchantInfo, result);
                    IxveliaRetail_Application.Receipt_PreviewOrPrint(receipt);
                    break;
                }
                catch (Exception err)
                {
                    Logger.Error(err);
                    // Trim strips the verbatim string's leading newline and trailing indentation,
                    // but the inner lines keep their leading spaces. $ERROR$ becomes the exception
                    // type and message, for example "IOException: device not ready".
                    string msg = @"
            There was a problem issuing the receipt.
            
            $ERROR$
            
            The purchase is already commited on Ixvelia Servers.
            
            Would you like trying to print the receipt again;
                                ".Trim().Replace("$ERROR$", err.GetType().Name + ": " + err.Message);

                    DialogResult res1 = MessageDialog.Show(
                        parentForm,
                        msg,
                        "OKTO Cash - ERROR",
                        MessageBoxButtons.YesNo,
                        MessageBoxIcon.Error,
                        true);

                    // Only an explicit Yes retries. Any other result leaves the loop.
                    if (res1 == DialogResult.Yes)
                    {
                        Application.DoEvents();
                        System.Threading.Thread.Sleep(100);
                        continue;
                    }
                    break;
                }
            }

            // The second copy is outside the retry loop; a failure printing it is logged and
            // shown, since the payment has gone through.
            if (IxveliaRetailSettings.TopupSecondReceipt)
            {
                //////////////////////////////////////////////////////////////////////////////////
                // Τύπωσε και αντίγραφο.
                Application.DoEvents();
                // This question is asked only when the setting is on, and it comes after the first
                // print loop whether that loop ended in a print or a refusal.
                DialogResult res2 = MessageDialog.Show(parentForm, "Would you like a second receipt?",
                                           "RECEIPT PRINT OKTO Cash",
                                           MessageBoxButtons.YesNo,
                                           MessageBoxIcon.Question);
                if (res2 == DialogResult.Yes)
                {
                    Application.DoEvents();
                    // This call has no try/catch here, so an exception from the copy goes to the
                    // caller after success is already true.
                    IxveliaRetail_Application.Receipt_PreviewOrPrint_SecondCopy(new Cash2Code_Receipt(product, dataEntryForm.c2cSelectedResult.other.merchantInfo, result) { SecondReceipt = true });
                }
            }

            //-------------------------------------------------------------------------------------------
        }
        //-----------------------------------------------------------------------------------------------
        /// <summary>
        /// Κίνηση για την απόσυρση χρημάτων από το C2C. Ταυτόχονα τυπώνει και τα αντίστοιχα Receipts.
        /// </summary>
        public static void ProcessPaymentCashin(Products.Item product, Form parentForm, out Boolean success)
        {
            // The product is checked before any dialog so that product.TopupId can be read safely
            // below.
            if (product == null) throw new ArgumentNullException("product");
            success = false;
            //-------------------------------------------------------------------------------------------
            // PROCESS PAYMENT: DATA ENTRY FORM
            //-------------------------------------------------------------------------------------------
            OktoCash_DataEntry dataEntryForm = new OktoCash_DataEntry(product.TopupId);
            if (IxveliaUI.ShowDialog(dataEntryForm, parentForm) != DialogResult.OK) return;
            var okto = dataEntryForm.c2cSelectedResult;
            // This flow has no confirmation step or remote call here, so success becomes true as
            // soon as data entry returns OK.
            success = true;

            Application.DoEvents();

            // A wait cursor is set with a message pump so the cursor change shows before printing
            // starts.
            Cursor.Current = Cursors.WaitCursor;
            Application.DoEvents();

            //-------------------------------------------------------------------------------------------
            // Print Receipt
            //-------------------------------------------------------------------------------------------

            if (!IxveliaRetail_Application.Check_TopUp_Print_Enabled()) return;

            // The same retry loop as the full flow. Each attempt builds a new receipt from the
            // product and the whole selected result.
            while (true)
            {
                try
                {
                    //Εκτύπωση Receipt
                    IxrorelCash_Receipt receipt = new IxrorelCash_Receipt(product, okto);
                    IxveliaRetail_Application.Receipt_PreviewOrPrint(receipt);

                    break;
                }
                catch (Exception err)
                {
                    Logger.Error(err);
                    string msg = @"
            There was a problem issuing the receipt.
            
            $ERROR$
            
            The purchase is already commited on Ixvelia Servers.
            
            Would you like trying to print the receipt again;
                                ".Trim().Replace("$ERROR$", err.GetType().Name + ": " + err.Message);

                    DialogResult res1 = MessageDialog.Show(
                        parentForm,
                        msg,
                        "OKTO Cash - ERROR",
                        MessageBoxButtons.YesNo,
                        MessageBoxIcon.Error,
                        true);

                    // Yes pauses 100 ms and retries. Anything else leaves the loop.
                    if (res1 == DialogResult.Yes)
                    {
                        Application.DoEvents();
                        System.Threading.Thread.Sleep(100);
                        continue;
                    }
                    break;
                }
            }

            if (IxveliaRetailSettings.TopupSecondReceipt)
            {
                //////////////////////////////////////////////////////////////////////////////////
                // Τύπωσε και αντίγραφο.
                Application.DoEvents();
                DialogResult res2 = MessageDialog.Show(parentForm, "Would you like a second receipt?",
                                           "RECEIPT PRINT OKTO Cash",
                                           MessageBoxButtons.YesNo,
                                           MessageBoxIcon.Question);
                if (res2 == DialogResult.Yes)
                {
                    Application.DoEvents();
                    // The copy is built the same way but marked SecondReceipt. It is not wrapped
                    // in a try, so a print failure reaches the caller.
                    IxveliaRetail_Application.Receipt_PreviewOrPrint_SecondCopy(new IxrorelCash_Receipt(product, okto) { SecondReceipt = true });
                }
            }

            //-------------------------------------------------------------------------------------------
        }
        //-----------------------------------------------------------------------------------------------
        public static void ProcessPayment(Products.Item product, Form parentForm)
        {
            // The success value is discarded, so callers of this overload cannot tell a cancelled
            // sale from a completed one.
            bool x;

            // Only ids 474 and 476 take the cash-in flow. Every other id, including any new one,
            // takes the full payment flow.
            if (product.TopupId == 474 || product.TopupId == 476)
                ProcessPaymentCashin(product, parentForm, out x);
            else
                ProcessPayment(product, parentForm, out x);
        }
        //-----------------------------------------------------------------------------------------------
    }

}
