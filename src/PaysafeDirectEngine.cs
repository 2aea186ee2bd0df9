/*
 * Runs a Paysafe Direct/Cash payment as a sequence of modal dialogs: a data entry form, then a
 * confirmation form, then a remote confirm call, then receipt printing and a limits update.
 * Control moves forward only while each dialog returns OK and each check passes. Any refusal or
 * error ends the flow early with success left false. The engine keeps its working values in static
 * fields, so they are shared across calls and keep their last values between payments.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using IxveliaRetail_Common;
using IxveliaRetail_DAL_Remote;
using IxveliaProductsXml;
using System.Globalization;
using log4net;
using System.Threading;

namespace PeldeTra
{
    /// <summary>
    /// Static holder of the payment flow; every field is static, so two payments on different
    /// threads would share prodId, servcall and the amount fields.
    /// </summary>
    public static class PaysafeDirectEngine
    {
        /// <summary>
        /// prodId is static and keeps its value between calls. For TopupId 445 the switch is
        /// skipped and 445 is sent.
        /// </summary>
        public static int prodId = 445;
        private static string editDirectBarcode;
        public static bool servcall = false;
        private static string amountOfPayment;
        private static double amount;

        public static void ProcessPayment(IxveliaProductsXml.Products.Item product, Form parentForm, out bool success)
        {
            // success starts false and is set to true once the payment is confirmed.
            if (product == null) throw new ArgumentNullException("product");
            success = false;

            // The data entry form is built from the product's TopupId, and its result supplies the
            // barcode and the SelectedPaysafeResult used by the later steps.
            PaysafeDirect_DataEntry dataEntryForm = new PaysafeDirect_DataEntry(product.TopupId);
            DialogResult ssResult = IxveliaUI.ShowDialog(dataEntryForm, parentForm);

            if (ssResult == DialogResult.OK)
            {
                amountOfPayment = dataEntryForm.amountOfPayment;
                // The flow only goes on when the data entry lookup returned ErrorCode 0; any other
                // code ends the method silently with success false.
                if (dataEntryForm.SelectedPaysafeResult.ErrorCode == 0)
                {
                    Application.DoEvents();
                    // The confirmation form gets the barcode through its constructor, through
                    // directBarcode, and through barcodeAmountSetter together with the lookup
                    // result; the later steps read directBarcode and amountOfPayment back from
                    // this form.
                    PaysafeDirect_Confirmation confirmationForm = new PaysafeDirect_Confirmation(dataEntryForm.paysafeDirectBarcode);
                    confirmationForm.directBarcode = dataEntryForm.paysafeDirectBarcode;
                    confirmationForm.barcodeAmountSetter(dataEntryForm.paysafeDirectBarcode, dataEntryForm.SelectedPaysafeResult);
                    DialogResult csResult = IxveliaUI.ShowDialog(confirmationForm, parentForm);

                   
                    if (csResult == DialogResult.OK)
                    {
                        // The reset is needed because prodId is static: without it, a 445 product
                        // would be sent with whatever id the previous payment picked.
                        prodId = 445;
                        if (product.TopupId != 445){
                            // The confirmed amount text chooses the product id, e.g. "20" gives
                            // 351 and "250" gives 362.
                            switch (Convert.ToInt32(confirmationForm.amountOfPayment))
                            {
                                case 5:
                                    prodId = 349;break;
                                case 10:
                                    prodId = 350; break;
                                case 20:
                                    prodId = 351; break;
                                case 30:
                                    prodId = 352; break;
                                case 40:
                                    prodId = 353; break;
                                case 50:
                                    prodId = 354; break;
                                case 60:
                                    prodId = 355; break;
                                case 70:
                                    prodId = 356; break;
                                case 80:
                                    prodId = 357; break;
                                case 90:
                                    prodId = 358; break;
                                case 100:
                                    prodId = 359; break;
                                case 150:
                                    prodId = 360; break;
                                case 200:
                                    prodId = 361; break;
                                case 250:
                                    prodId = 362; break;
                                // Any amount not listed is refused with a message and ends the
                                // method with success still false. The provider is never called.
                                default:
                                    prodId = 445;
                                    IxveliaUI.ShowValidationError("Η τιμή δεν είναι έγκυρη.", confirmationForm);
                                    return;
                            }
                        }

                        // Cuts the last character from the confirmed barcode and keeps the result
                        // in editDirectBarcode; the remote call below sends the untrimmed barcode
                        // from the data entry form.
                        editDirectBarcode = barcodeTrimmer(confirmationForm.directBarcode);
                        Application.DoEvents();

                        int requestId = RegistrySettings.GetNextRequestId();
                        double amountValue;
                        // Commas are replaced with dots first, so an entry like "12,5" is read as
                        // 12.5 by the invariant-culture conversion on the next line; the TryParse
                        // only decides whether to continue.
                        if (!double.TryParse(confirmationForm.amountOfPayment.Replace(',', '.'), out amountValue))
                        {
                            IxveliaUI.ShowValidationError("Η τιμή δεν είναι έγκυρη.", confirmationForm);
                            return;
                        }
                        amount = Convert.ToDouble(confirmationForm.amountOfPayment.Replace(',', '.'), CultureInfo.InvariantCulture);

                        Cursor.Current = Cursors.WaitCursor;
                        IxveliaRetailTopup paysafeDirectResult;
                        try
                        {
                            // The lambda sends prodId, the topup transaction id from the data
                            // entry lookup, the barcode, the parsed amount and the new request id
                            // as strings, and hands back the topup result object that
                            // PaysafeConfirm fills in.
                            paysafeDirectResult = Execution.RemoteCall_WithReversal("PaysafeConfirm", () =>
                            {
                                IxveliaRetailTopup tempTopupResult;

                                IxveliaRetailDAL_Remote.PaysafeConfirm(prodId, dataEntryForm.SelectedPaysafeResult.TopupTrnId.ToString(),
                                    dataEntryForm.paysafeDirectBarcode, amount, requestId.ToString(), out tempTopupResult);

                                return tempTopupResult;
                            }, IxveliaRetailTopup.InstanceToString);

                            Cursor.Current = Cursors.Default;
                        }
                        catch (TopupException topupEx)
                        {
                            // A TopupException is shown with its message and its error code, and
                            // the method returns with success still false.
                            MessageBoxEx.ShowExclamation_WithSupportButton(parentForm, "Σφάλμα κατά την πληρωμή paysafe Direct/Cash.\n\nΜήνυμα: "
                                + topupEx.Message + "\nΚωδικός μηνύματος: " + topupEx.ErrorCode, "PAYSAFE DIRECT / CASH");
                            return;
                        }
                        catch (Exception ex)
                        {
                            Cursor.Current = Cursors.Default;
                            MessageBoxEx.ShowError("Πρόβλημα κατά την πληρωμή Paysafe Direct/Cash .", ex);
                            return;
                        }
                        // Success is set only after the remote call returns without an exception;
                        // failures in printing or in the limits update afterwards leave it true.
                        success = true;
                        Application.DoEvents();
                        // When receipt printing is disabled only the limits are updated before
                        // the method returns; the second-copy prompt is skipped.
                        if (!IxveliaRetail_Application.Check_TopUp_Print_Enabled())
                        {
                            ProcessLimits(paysafeDirectResult);
                            return;
                        }

                        // Printing is retried for as long as the user answers Yes after a failure;
                        // a No, or a print that goes through, ends the loop.
                        while (true)
                        {
                            try
                            {
                                // servcall is true only for ErrorCode 0. It goes into both
                                // receipts and decides whether the second-receipt prompt appears.
                                servcall = paysafeDirectResult.ErrorCode == 0 ? true : false;
                                PaysafeDirectReceipt PaySafeDirectReceipt1 = new PaysafeDirectReceipt(confirmationForm.directBarcode, confirmationForm.amountOfPayment, servcall, paysafeDirectResult, false);
                               
                                IxveliaRetail_Application.Receipt_PreviewOrPrint(PaySafeDirectReceipt1);
                                break;
                            }
                            catch (Exception ex)
                            {
                                Logger.Error(ex);
                                string message = @"
Παρουσιάστηκε κάποιο πρόβλημα στην εκτύπωση του αποδεικτικού συναλλαγής.

$ERROR$

Θέλετε να προσπαθήσετε να εκτυπώσετε την απόδειξη ξανά;
                    ".Trim().Replace("$ERROR$", ex.GetType().Name + ": " + ex.Message);

                                // The dialog text is built from the exception's type name and
                                // message put in place of the $ERROR$ marker.
                                DialogResult result = MessageDialog.Show(parentForm, message, "PAYSAFE DIRECT/CASH - ΣΦΑΛΜΑ",
                                   System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Error, true);
                                if (result == DialogResult.Yes)
                                {
                                    Application.DoEvents();
                                    // The short pause lets the printer and UI settle before the
                                    // next attempt.
                                    Thread.Sleep(100);
                                    continue;
                                }

                                break;
                            }
                        }
                        // A second copy needs both the TopupSecondReceipt setting and a zero error
                        // code. Its print failure is reported and logged once, without a retry.
                        if (IxveliaRetailSettings.TopupSecondReceipt)
                        {
                            Application.DoEvents();
                            if (servcall)
                            {
                                DialogResult secondReceiptResult = MessageDialog.Show(parentForm,
                                    "Θέλετε να εκτυπωθεί δεύτερη απόδειξη;", "ΕΚΤΥΠΩΣΗ ΑΠΟΔΕΙΞΗΣ PAYSAFE DIRECT / CASH",
                                        MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                                if (secondReceiptResult == DialogResult.Yes)
                                {
                                    Application.DoEvents();
                                    PaysafeDirectReceipt PaySafeDirectReceipt2 = new PaysafeDirectReceipt(confirmationForm.directBarcode, confirmationForm.amountOfPayment,
                                        servcall, paysafeDirectResult, true);
                                    try
                                    {
                                        PaySafeDirectReceipt2.Print();
                                    }
                                    catch (Exception ex)
                                    {
                                        MessageBoxEx.ShowAndLogError("Πρόβλημα κατά την εκτύπωση της δεύτερης απόδειξης.", ex);
                                    }
                                }
                            }
                        }

                            // Limits are updated after receipt handling whether printing worked or
                            // was abandoned; an error here is shown, but success has already been
                            // set.
                            try
                            {
                                ProcessLimits(paysafeDirectResult);
                            }
                            catch (Exception ex)
                            {
                                Cursor.Current = Cursors.Default;
                                MessageBoxEx.ShowError("Πρόβλημα κατά την πληρωμή Paysafe Direct/Cash.", ex);
                                return;
                            }
                    }
                }
            }
        }

        /// <summary>
        /// Convenience overload for callers that do not need the outcome; the success flag is
        /// thrown away.
        /// </summary>
        public static void ProcessPayment(IxveliaProductsXml.Products.Item product, Form parentForm)
        {
            bool success;
            ProcessPayment(product, parentForm, out success);
        }

               private static void ProcessLimits(IxveliaRetailTopup paysafeDirectResult)
        {
            // Passes only the week limit and running credit from the confirm result to the shared
            // topup limit handling.
            TopupEngine.ProcessLimits(paysafeDirectResult.WeekLimit, paysafeDirectResult.RunningCredit);
        }

        /// <summary>
        /// Returns the code without its last character, e.g. "12345" becomes "1234". It needs at
        /// least one character, because Remove with a negative start index throws.
        /// </summary>
        private static string barcodeTrimmer(string code)
        {
            code = code.Remove(code.Length-1 , 1);
            return code;
        }
    }
}
