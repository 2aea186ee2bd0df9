/*
 * Runs a payment for a product in three steps: a data-entry dialog that yields a query result, a
 * confirmation dialog built from that result, and the remote payment call through
 * Execution.RemoteCall_WithReversal. Cancelling data entry just returns. Cancelling confirmation
 * sends an abort for the queried transaction. A payment error shows a message box and returns with
 * success still false. After a successful payment the receipt is printed when top-up printing is
 * enabled, with a retry loop the user drives and an optional second copy.
 */
using System;
using System.Windows.Forms;
using RaldaNex;
using MiriLio;
using IxveliaRetail_Common;
using static IxveliaProductsXml.Products;
using IxveliaRetail_DAL_Remote;
using System.Threading;
using System.Resources;
using System.Security;
using System.Xml.Serialization;
using System.Data.Common;

namespace PeldeTra
{
    public static class Funanga_Engine
    {
        public static void ProcessPayment(Item product, Form parentForm, out bool success)
        {
            if (product == null) throw new ArgumentNullException("product");

            // The out flag starts false and is set to true once the payment call succeeds.
            success = false;

            Funanga_DataEntry dataEntryForm = new Funanga_DataEntry();
            dataEntryForm.product = product;
            dataEntryForm.prodId = product.TopupId;
            DialogResult dataEntryResult = IxveliaUI.ShowDialog(dataEntryForm, parentForm);
            // HANDLE RESULT
            if (dataEntryResult != DialogResult.OK)
            {
                return;
            }

            FunangaOnlineResult funangaQueryResult = dataEntryForm.SelectedFunangaResult;

            Application.DoEvents();

            // SHOW CONFIRMATION FORM
            Funanga_Confirmation confirmationForm = new Funanga_Confirmation(funangaQueryResult);
            DialogResult confirmationResult = IxveliaUI.ShowDialog(confirmationForm, parentForm);
            // HANDLE RESULT
            if (confirmationResult != DialogResult.OK)
            {
                 // The abort's out result is discarded, and any exception from it reaches the
                 // caller because this call is not inside a try.
                 IxveliaRetail_DAL_Remote.IxveliaRetailDAL_Remote.FunangaAbort(funangaQueryResult.paycode, funangaQueryResult.transaction_id, funangaQueryResult.reqNo, out _);
                 return;
            }


            Cursor.Current = Cursors.WaitCursor;

            FunangaOnlineResult funangaOnlineResult;
            try
            {
                // The plain reversal wrapper reverses any request left pending in the registry
                // before paying, but records no pending state for this payment itself.
                funangaOnlineResult = Execution.RemoteCall_WithReversal(
                        methodName: "FunangaPayment",
                        execute: () =>
                        {
                            // The request id is turned into a string by concatenating it with an
                            // empty string.
                            IxveliaRetailDAL_Remote.FunangaPayment(product.TopupId, funangaQueryResult.transaction_id, funangaQueryResult.paycode, dataEntryForm.requestId + "", out FunangaOnlineResult funangaPaymentResult);

                            return funangaPaymentResult;

                        }, resultToString: (result) =>
                        {
                            return FunangaOnlineResult.InstanceToString(result);
                        });

                Cursor.Current = Cursors.Default;
            }
            catch (TopupException topupEx)
            {
                // A TopupException carries a server error code, which is shown beside its message
                // in a box with a support button; other exceptions get a generic error box.
                Cursor.Current = Cursors.Default;
                MessageBoxEx.ShowExclamation_WithSupportButton(parentForm, "Σφάλμα κατά την πληρωμή CashtoCode.\n\nΜήνυμα: " + topupEx.Message + "\nΚωδικός μηνύματος: " + topupEx.ErrorCode, "CashtoCode");

                return;
            }
            catch (Exception ex)
            {
                Cursor.Current = Cursors.Default;
                MessageBoxEx.ShowError("Πρόβλημα κατά την πληρωμή CashtoCode.", ex);

                return;
            }

            Application.DoEvents();

            // Set before printing, so a receipt failure cannot turn a completed payment into a
            // reported failure.
            success = true;

            // PROCEED TO PRINT RECEIPT
            if (IxveliaRetail_Application.Check_TopUp_Print_Enabled())
            {
                // Loops until a print succeeds or the user declines a retry; each attempt builds a
                // fresh receipt form.
                while (true)
                {
                    try
                    {
                        var form = new Funanga_Receipt(product, funangaOnlineResult);
                        IxveliaRetail_Application.Receipt_PreviewOrPrint(form);
                    }
                    catch (Exception ex)
                    {
                        Logger.Error(ex);
                        // Trim removes the verbatim string's leading newline and trailing
                        // indentation, then the placeholder is replaced with the exception type
                        // and message. The text tells the user the payment is already registered
                        // centrally and asks whether to try printing again.
                        string warning = $@"
Παρουσιάστηκε κάποιο πρόβλημα στην εκτύπωση του αποδεικτικού συναλλαγής.

$ERROR$

Η εντολή πληρωμής έχει ήδη καταχωρηθεί στους κεντρικούς servers της Ixvelia.

Θέλετε να προσπαθήσετε να εκτυπώσετε την απόδειξη ξανά;
                    ".Trim().Replace("$ERROR$", ex.GetType().Name + ": " + ex.Message);

                        DialogResult yesNo = MessageDialog.Show(parentForm, warning, "CashtoCode - ΣΦΑΛΜΑ", MessageBoxButtons.YesNo, MessageBoxIcon.Error, true);
                        if (yesNo == DialogResult.Yes)
                        {
                            Application.DoEvents();
                            // A short pause after letting pending UI messages run, before the next
                            // print attempt.
                            Thread.Sleep(100);
                            continue;
                        }
                        else
                        {
                            break;
                        }
                    }

                    break;
                }
				// Offered after the loop whether or not the first print succeeded, and only when
				// top-up printing is enabled.
				if (IxveliaRetailSettings.TopupSecondReceipt)
                {
                    Application.DoEvents();
                    
                    var copyDlg = MessageDialog.Show(parentForm, $"Θέλετε να εκτυπωθεί δεύτερη απόδειξη;", "ΕΚΤΥΠΩΣΗ ΑΠΟΔΕΙΞΗΣ CashtoCode",
                        MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    if (copyDlg == DialogResult.Yes)
                    {
                        Application.DoEvents();
                        IxveliaRetail_Application.Receipt_PreviewOrPrint_SecondCopy(new Funanga_Receipt(product, funangaOnlineResult) { SecondReceipt = true });
                    }
                }
            }
        }

        /// <summary>
        /// Convenience overload that discards the success flag.
        /// </summary>
        public static void ProcessPayment(Item product, Form parentForm)
        {
            ProcessPayment(product, parentForm, out _);
        }
    }
}
