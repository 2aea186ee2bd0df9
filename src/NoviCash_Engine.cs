/*
 * Runs a product's payment flow in a Windows Forms till, and the two-argument ProcessPayment picks
 * the flow from the product's TopupId. The general flow shows a data-entry dialog and then a
 * confirmation dialog, and makes the remote sale through a wrapper that supports reversal. The
 * flow for the two listed ids shows only a data-entry dialog and makes no remote call. If topup
 * printing is enabled, both flows then print a receipt, retrying as long as the user asks to, and
 * offer a second copy when the TopupSecondReceipt setting is on.
 */
using System;
using System.Windows.Forms;
using IxveliaRetail_Common;
using IxveliaRetail_DAL_Remote;

namespace PeldeTra
{
    public static class NoviCash_Engine
    {
        /// <summary>
        /// Throws ArgumentNullException for a null product. If the user cancels either dialog, or
        /// the remote call throws, the method returns with success still false.
        /// </summary>
        public static void ProcessPayment(IxveliaProductsXml.Products.Item product, Form parentForm, out bool success)
        {
            if (product == null)
                throw new ArgumentNullException("product");

            // success starts as false and is set to true once the remote payment succeeds.
            success = false;

            // This form is used after its dialog closes: the remote-call delegate reads its test
            // value, and the receipts read its c2cSelectedResult.
            var dataEntryForm = new NoviCash_DataEntry();

            var dr = IxveliaUI.ShowDialog(dataEntryForm, parentForm);
            if (dr != DialogResult.OK)
                return;

            // The selection is handed to the confirmation form, and the remote call reads every
            // field back through that form's OktoResult, not from this local.
            var c2cSelectedResult = dataEntryForm.c2cSelectedResult;


            // Processes pending window messages, such as the repaint left by the closed dialog,
            // before the next dialog opens.
            Application.DoEvents();

            var confirmationForm = new NoviCash_Confirmation();
            confirmationForm.OktoResult = c2cSelectedResult;

            dr = IxveliaUI.ShowDialog(confirmationForm, parentForm);
            if (dr != DialogResult.OK)
                return;

            Cursor.Current = Cursors.WaitCursor;
            // The same request id goes to the wrapper as a number and to the remote call as a
            // string, so both refer to one request.
            Int32 requestId = RegistrySettings.GetNextRequestId();
            Cash2CodeOnlineResult paymentResult;

            try
            {
                // The sale runs inside the remote-call wrapper with reversal, keyed by requestId
                // and the product's TopupId. Any exception leaves paymentResult unassigned, and
                // both catch blocks return before it is read.
                paymentResult = Execution.RemoteCall_WithReversal_Hosts("Cash2CodeEx1", requestId, product.TopupId, 
                    delegate()
                    {
                        // The remote method returns its result through an out parameter, and the
                        // delegate hands that result back to the wrapper.
                        Cash2CodeOnlineResult result;
                        IxveliaRetailDAL_Remote.Cash2CodeEx1(dataEntryForm.test,
                                                             confirmationForm.OktoResult.totalAmount,
                                                             confirmationForm.OktoResult.merchantId,
                                                             confirmationForm.OktoResult.other.extSysData,
                                                             requestId.ToString(),
                                                             confirmationForm.OktoResult.benInfo.firstName,
                                                             confirmationForm.OktoResult.benInfo.lastName,
                                                             confirmationForm.OktoResult.benInfo.iDExpire,
                                                             confirmationForm.OktoResult.benInfo.iDType,
                                                             confirmationForm.OktoResult.benInfo.iDNumber,
                                                             out result);
                        return result;
                    }, Cash2CodeOnlineResult.InstanceToString);
                    
                // The cursor is reset here only on success. Each catch block resets it before
                // showing its message box.
                Cursor.Current = Cursors.Default;
            }
            catch (TopupException tex)
            {
                Cursor.Current = Cursors.Default;
                // A TopupException also carries an ErrorCode, which is shown with its message next
                // to a support button. Any other exception falls through to the general error box
                // below.
                MessageBoxEx.ShowExclamation_WithSupportButton(parentForm, (
                    "Σφάλμα κατά την πληρωμή NoviCash.\n" + 
                    "\nΜήνυμα: " + tex.Message + 
                    "\nΚωδικός μηνύματος: " + tex.ErrorCode),
                    "NoviCash - ERROR");
                return;
            }
            catch (Exception ex)
            {
                Cursor.Current = Cursors.Default;
                MessageBoxEx.ShowError("Πρόβλημα κατά την πληρωμή NoviCash.", ex);
                return;
            }
            // Success is set before any printing. A receipt failure, or a retry the user declines,
            // still reports the payment as done.
            success = true;
            Cursor.Current = Cursors.WaitCursor;
            Application.DoEvents();

            // When printing is disabled, the method ends here and also skips the second-copy
            // prompt.
            if (!IxveliaRetail_Application.Check_TopUp_Print_Enabled())
                return;

            // The loop body runs once when printing works. When printing throws, the error is
            // logged and shown, and the body repeats only if the user answers Yes, after a 100 ms
            // pause. Any other answer reaches the break.
            while (true)
            {
                try
                {
                    // Receipt info
                    NoviCash_Receipt rec = new NoviCash_Receipt(product, dataEntryForm.c2cSelectedResult.other.merchantInfo, paymentResult);
                    IxveliaRetail_Application.Receipt_PreviewOrPrint(rec);
                }
                catch (Exception ex)
                {
                    Logger.Error(ex);

                    // The verbatim text is trimmed of its outer line breaks and indentation.
                    // $ERROR$ is then replaced by the exception's type name, a colon and its
                    // message.
                    string otext = @"
            There was a problem issuing the receipt.
            
            $ERROR$
            
            The purchase is already commited on Examplenet Servers.
            
            Would you like trying to print the receipt again;
                                ".Trim().Replace("$ERROR$", ex.GetType().Name + ": " + ex.Message);


                    var rv = MessageDialog.Show(parentForm, otext, "NoviCash - ERROR",
                                                MessageBoxButtons.YesNo, MessageBoxIcon.Error, true);

                    if (rv == DialogResult.Yes)
                    {
                        Application.DoEvents();
                        System.Threading.Thread.Sleep(100);
                        continue;
                    }
                }
                break;
            }
            // This prompt also appears after a failed first print that the user chose not to
            // retry. The second-copy print is outside any try, so an exception from it reaches the
            // caller.
            if (IxveliaRetailSettings.TopupSecondReceipt)
            {
                Application.DoEvents();

                var rv2 = MessageDialog.Show(parentForm, "Would you like a second receipt?",
                                             "RECEIPT PRINT NoviCash",
                                                        MessageBoxButtons.YesNo, MessageBoxIcon.Question);

                if (rv2 == DialogResult.Yes)
                {
                    Application.DoEvents();
                    // A new receipt is built from the same inputs as the first, flagged
                    // SecondReceipt, and sent to the separate second-copy print call.
                    NoviCash_Receipt rec = new NoviCash_Receipt(product, dataEntryForm.c2cSelectedResult.other.merchantInfo, paymentResult);
                    rec.SecondReceipt = true;
                    IxveliaRetail_Application.Receipt_PreviewOrPrint_SecondCopy(rec);
                }

            }
        }


        /// <summary>
        /// Works the same way as the general flow, except that it has no confirmation dialog and no
        /// remote call. Receipts are built from the data-entry selection alone.
        /// </summary>
        public static void ProcessPaymentCashin(IxveliaProductsXml.Products.Item product, Form parentForm, out bool success)
        {
            if (product == null)
                throw new ArgumentNullException("product");

            success = false;

            // Unlike the general flow's data-entry form, this one is constructed with the
            // product's TopupId.
            var dataEntryForm = new OktoCash_DataEntry(product.TopupId);

            var dr = IxveliaUI.ShowDialog(dataEntryForm, parentForm);
            if (dr != DialogResult.OK)
                return;

            var c2cSelectedResult = dataEntryForm.c2cSelectedResult;
            // Success is set as soon as the dialog is accepted, because nothing after this point
            // in the method can fail the payment.
            success = true;


            Application.DoEvents();

            Cursor.Current = Cursors.WaitCursor;
            Application.DoEvents();


            // When printing is disabled, the method returns here, and the second-copy prompt is
            // skipped.
            if (!IxveliaRetail_Application.Check_TopUp_Print_Enabled())
                return;

            // This is the same retry loop as in the general flow: it repeats only when the user
            // answers Yes after a print exception.
            while (true)
            {
                try
                {
                    // Receipt info
                    NoviCash_Receipt rec = new NoviCash_Receipt(product, c2cSelectedResult);
                    IxveliaRetail_Application.Receipt_PreviewOrPrint(rec);
                }
                catch (Exception ex)
                {
                    Logger.Error(ex);

                    string otext = @"
            There was a problem issuing the receipt.
            
            $ERROR$
            
            The purchase is already commited on Examplenet Servers.
            
            Would you like trying to print the receipt again;
                                ".Trim().Replace("$ERROR$", ex.GetType().Name + ": " + ex.Message);


                    var rv = MessageDialog.Show(parentForm, otext, "NoviCash - ERROR",
                                                MessageBoxButtons.YesNo, MessageBoxIcon.Error, true);

                    if (rv == DialogResult.Yes)
                    {
                        Application.DoEvents();
                        System.Threading.Thread.Sleep(100);
                        continue;
                    }
                }
                break;
            }
            if (IxveliaRetailSettings.TopupSecondReceipt)
            {
                Application.DoEvents();

                var rv2 = MessageDialog.Show(parentForm, "Would you like a second receipt?",
                                             "RECEIPT PRINT NoviCash",
                                                        MessageBoxButtons.YesNo, MessageBoxIcon.Question);

                if (rv2 == DialogResult.Yes)
                {
                    Application.DoEvents();
                    // The second copy uses the same two inputs as the first receipt and is sent to
                    // the second-copy print call.
                    NoviCash_Receipt rec = new NoviCash_Receipt(product, c2cSelectedResult);
                    rec.SecondReceipt = true;
                    IxveliaRetail_Application.Receipt_PreviewOrPrint_SecondCopy(rec);
                }

            }
        }


        /// <summary>
        /// Dispatches by TopupId and discards the resulting success flag. A null product throws
        /// NullReferenceException here, before either method's own null check runs.
        /// </summary>
        public static void ProcessPayment(IxveliaProductsXml.Products.Item product, Form parentForm)
        {
            bool success;

            // Ids 474 and 476 go to ProcessPaymentCashin, and every other id goes to the general
            // three-argument ProcessPayment.
            if (product.TopupId == 474 || // cashin
                product.TopupId == 476) // cashout
                ProcessPaymentCashin(product, parentForm, out success);
            else
                ProcessPayment(product, parentForm, out success);

        }
    }
}
