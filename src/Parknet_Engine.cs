/*
 * Runs a ParkNet payment at the till through modal WinForms dialogs, a remote call and receipt
 * printing. The data-entry form's selected result passes to the confirmation form, and the remote
 * call sends the values from that form's OktoResult. The remote call goes through
 * Execution.RemoteCall_WithReversal_Hosts under the operation name "Cash2Code", paired with a
 * single request id. After a successful call the receipt is printed with user-driven retries, then
 * an optional copy is offered.
 */
using System;
using System.Windows.Forms;
using IxveliaProductsXml;
using IxveliaRetail_Common;
using IxveliaRetail_DAL_Remote;

namespace PeldeTra
{
    public static class Parknet_Engine
    {
        /// <summary>
        /// Steps run in a fixed order: data entry, confirmation, remote payment, receipt, optional
        /// copy. Cancelling either dialog returns before any remote call. success starts false and
        /// is set to true once the remote call succeeds.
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
            Parknet__DataEntry dataEntryForm = new Parknet__DataEntry();
            // A cancelled or closed dialog returns here with success false and nothing sent.
            if (IxveliaUI.ShowDialog(dataEntryForm, parentForm) != DialogResult.OK) return;
            var c2cSelectedResult = dataEntryForm.c2cSelectedResult;
            Application.DoEvents();
            //-------------------------------------------------------------------------------------------
            // PROCESS PAYMENT: CONFIRMATION FORM
            //-------------------------------------------------------------------------------------------
            Parknet__Confirmation confirmationForm = new Parknet__Confirmation();
            // The confirmation form gets the same object, and the remote call below reads its
            // fields from this property.
            confirmationForm.OktoResult = c2cSelectedResult;
            if (IxveliaUI.ShowDialog(confirmationForm, parentForm) != DialogResult.OK) return;
            //-------------------------------------------------------------------------------------------
            // PROCESS PAYMENT: REMOTE CALL - CASH2CODE
            //-------------------------------------------------------------------------------------------
            Cursor.Current = Cursors.WaitCursor;
            // The same request id is given to the wrapper and, as a string, to the DAL call.
            var requestId = RegistrySettings.GetNextRequestId();
            // Both catch blocks return, so result is assigned by the time the receipt is built.
            Cash2CodeOnlineResult result;
            try
            {
                // The wrapper returns the value that the delegate got from the DAL's out
                // parameter. A failure reaches the catch blocks as an exception.
                result = Execution.RemoteCall_WithReversal_Hosts(
                "Cash2Code",
                requestId,
                product.TopupId,
                delegate
                {
                    // This calls the DAL's Cash2Code method, not the Cash2CodeEx1 used by the
                    // Cash2Code engine, with the same argument order.
                    IxveliaRetailDAL_Remote.Cash2Code(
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
                Cursor.Current = Cursors.Default;
            }
            catch (TopupException ex)
            {
                Cursor.Current = Cursors.Default;
                // TopupException is caught first so its ErrorCode can be shown with the support
                // button. Other exceptions go to the generic error box.
                MessageBoxEx.ShowExclamation_WithSupportButton
                (
                    parentForm,
                    "Σφάλμα κατά την πληρωμή ParkNet.\n"
                    + "\nΜήνυμα: " + ex.Message
                    + "\nΚωδικός μηνύματος: " + ex.ErrorCode,
                    "ParkNet - ERROR"
                );
                return;
            }
            catch (Exception ex)
            {
                Cursor.Current = Cursors.Default;
                MessageBoxEx.ShowError("Πρόβλημα κατά την πληρωμή ParkNet.", ex);
                return;
            }
            // The wait cursor is set again for receipt generation.
            Cursor.Current = Cursors.WaitCursor;
            Application.DoEvents();
            //-------------------------------------------------------------------------------------------
            // PRINT RECEIPT
            //-------------------------------------------------------------------------------------------
            success = true;
            // With printing disabled the method returns here, and success stays true.
            if (!IxveliaRetail_Application.Check_TopUp_Print_Enabled()) return;
            // Each failed print is logged and offered for retry. Yes waits 100 ms and builds a new
            // receipt, while No leaves the loop with the payment unchanged.
            while (true)
            {
                try
                {
                    // The merchant info is read from the data-entry form's result. The amount and
                    // beneficiary data printed come from result.
                    Parknet__Receipt receipt = new Parknet__Receipt(product, dataEntryForm.c2cSelectedResult.other.merchantInfo, result);
                    IxveliaRetail_Application.Receipt_PreviewOrPrint(receipt);
                    break;
                }
                catch (Exception err)
                {
                    Logger.Error(err);
                    // Trim removes the leading newline and trailing spaces, and $ERROR$ is
                    // replaced with "ExceptionType: message".
                    string msg = @"
            There was a problem issuing the receipt.
            
            $ERROR$
            
            The purchase is already commited on Ixvelia Servers.
            
            Would you like trying to print the receipt again;
                                ".Trim().Replace("$ERROR$", err.GetType().Name + ": " + err.Message);

                    DialogResult res1 = MessageDialog.Show(
                        parentForm,
                        msg,
                        "ParkNet - ERROR",
                        MessageBoxButtons.YesNo,
                        MessageBoxIcon.Error,
                        true);

                    // Only Yes retries. Any other answer ends the loop.
                    if (res1 == DialogResult.Yes)
                    {
                        Application.DoEvents();
                        System.Threading.Thread.Sleep(100);
                        continue;
                    }
                    break;
                }
            }

            // The copy is printed once, outside the retry loop; a failure is logged and shown, not
            // retried.
            if (IxveliaRetailSettings.TopupSecondReceipt)
            {
                //////////////////////////////////////////////////////////////////////////////////
                // Τύπωσε και αντίγραφο.
                Application.DoEvents();
                // The question is asked only when the second-receipt setting is on.
                DialogResult res2 = MessageDialog.Show(parentForm, "Would you like a second receipt?",
                                           "RECEIPT PRINT ParkNet",
                                           MessageBoxButtons.YesNo,
                                           MessageBoxIcon.Question);
                if (res2 == DialogResult.Yes)
                {
                    Application.DoEvents();
                    try
                    {
                        // The copy goes through the ordinary Receipt_PreviewOrPrint with
                        // SecondReceipt set, not a separate second-copy method.
                        IxveliaRetail_Application.Receipt_PreviewOrPrint(new Parknet__Receipt(product, dataEntryForm.c2cSelectedResult.other.merchantInfo, result) { SecondReceipt = true });
                    }
                    catch (Exception err)
                    {
                        Logger.Error(err);
                        MessageBoxEx.ShowError("Πρόβλημα κατά την εκτύπωση αντιγράφου ParkNet.", err);
                    }
                }
            }
            //-------------------------------------------------------------------------------------------
        }
        //-----------------------------------------------------------------------------------------------
        public static void ProcessPayment(Products.Item product, Form parentForm)
        {
            // The outcome is discarded, so this overload only runs the flow.
            bool x;
            ProcessPayment(product, parentForm, out x);
        }
        //-----------------------------------------------------------------------------------------------
    }
}
