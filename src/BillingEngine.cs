/*
 * Collects payment for a bill through a remote call and then prints its receipts. Each
 * ProcessBillingProduct overload checks its inputs, calls a remote collect method through
 * Execution.RemoteCall_WithReversal and logs the result. On success it hands the BillCollectResult
 * to a print method, while a TopupException is shown to the user and ends the flow with nothing
 * printed. The four-argument overload uses BillCollectEx4 and PrintBillingProduct; the overload
 * taking an operator id uses BillCollectEx5 and PrintBillingProductOtro. Both print methods run
 * the same loop: print a copy, offer a retry on a print error, and offer one extra copy when the
 * TopupSecondReceipt setting is on.
 */
using System;
using System.Windows.Forms;
using System.Globalization;
using DevExpress.XtraReports.UI;

using RaldaNex;
using IxveliaRetail_Common;
using IxveliaProductsXml;

namespace PeldeTra
{
    public static class BillingEngine
    {
        /// <summary>
        /// Collects the bill described by billValidateResult and prints its receipt.
        /// localTransactionId is set to Guid.Empty before any work, and no later line assigns it,
        /// so every return leaves it at that value. Exceptions from the remote call other than
        /// TopupException reach the caller.
        /// </summary>
        public static void ProcessBillingProduct(Guid productId, Products.Item product, BillValidateResult billValidateResult, out Guid localTransactionId)
        {
            // Checked up front so a null argument fails before any remote call is attempted.
            if (product == null) throw new ArgumentNullException("product");
            if (billValidateResult == null) throw new ArgumentNullException("billValidateResult");

            localTransactionId = Guid.Empty;
            BillCollectResult billCollectResult = null;

            // Lets pending window messages, such as repaints, run before the blocking remote call.
            Application.DoEvents();
            try
            {
                // The lambda passes the barcodes, payment code, amount, expiry input, customer and
                // payer details and the whole billValidateResult to BillCollectEx4. The wrapper
                // also receives the operation name and BillCollectResult.InstanceToString.
                billCollectResult = Execution.RemoteCall_WithReversal<BillCollectResult>("BillCollectEx4",
                       () => BusinessLayerPOS.BillCollectEx4(product.BillerId, billValidateResult.Barcode1, billValidateResult.Barcode2, billValidateResult.PaymentCode,
                           billValidateResult.PaymentAmount, billValidateResult.ExpirationDateInput, billValidateResult.CustomerName, billValidateResult.CustomerPhone,
                           billValidateResult.PayerName, billValidateResult.PayerPhone,
                           billValidateResult),
                    BillCollectResult.InstanceToString);
                // Reached only after the call returns without throwing. PaidTotal is formatted
                // with two decimals in the invariant culture, so 12.5 is logged as 12.50 with a
                // dot whatever the machine's regional settings are.
                Logger.Info("BillCollect success (providerId:" + product.BillerId
                    + ", name:" + product.Name + ", barcode:" + billCollectResult.Barcode1
                    + ", paidTotal:" + billCollectResult.PaidTotal.ToString("0.00", CultureInfo.InvariantCulture)
                    + ", transactionId:" + billCollectResult.TransactionId + ")");
            }
            catch (IxveliaRetail_DAL_Remote.TopupException ex)
            {
                // The dialog shows the exception's message and ErrorCode together with the
                // product's ButtonText. The method then returns without printing anything.
                MessageBoxEx.ShowExclamation_WithSupportButton("Η εξόφληση του λογαριασμού " + product.ButtonText + " απέτυχε.\n\n"
                    + "Μήνυμα: " + ex.Message + "\nΚωδικός μηνύματος: " + ex.ErrorCode, "ΑΠΟΤΥΧΙΑ ΕΞΟΦΛΗΣΗΣ ΛΟΓΑΡΙΑΣΜΟΥ");
                return;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            // Runs queued UI messages again before the receipt is built.
            Application.DoEvents();

            PrintBillingProduct(product, billCollectResult, localTransactionId);
        }


        /// <summary>
        /// Same flow as the overload above, with three differences: the operator id is passed to
        /// BillCollectEx5, any other exception is also shown to the user and swallowed instead of
        /// reaching the caller, and the receipt goes through PrintBillingProductOtro.
        /// </summary>
        public static void ProcessBillingProduct(int operatorId, Guid productId, Products.Item product, BillValidateResult billValidateResult, out Guid localTransactionId)
        {
            if (product == null) throw new ArgumentNullException("product");
            if (billValidateResult == null) throw new ArgumentNullException("billValidateResult");

            localTransactionId = Guid.Empty;
            BillCollectResult billCollectResult = null;

            Application.DoEvents();
            try
            {
                billCollectResult = Execution.RemoteCall_WithReversal<BillCollectResult>("BillCollectEx5",
                       () => BusinessLayerPOS.BillCollectEx5(operatorId, product.BillerId, billValidateResult.Barcode1, billValidateResult.Barcode2, billValidateResult.PaymentCode,
                           billValidateResult.PaymentAmount, billValidateResult.ExpirationDateInput, billValidateResult.CustomerName, billValidateResult.CustomerPhone,
                           billValidateResult.PayerName, billValidateResult.PayerPhone,
                           billValidateResult),
                    BillCollectResult.InstanceToString);
                Logger.Info("BillCollect success (providerId:" + product.BillerId
                    + ", name:" + product.Name + ", barcode:" + billCollectResult.Barcode1
                    + ", paidTotal:" + billCollectResult.PaidTotal.ToString("0.00", CultureInfo.InvariantCulture)
                    + ", transactionId:" + billCollectResult.TransactionId + ")");
            }
            catch (IxveliaRetail_DAL_Remote.TopupException ex)
            {
                MessageBoxEx.ShowExclamation_WithSupportButton("Η εξόφληση του λογαριασμού " + product.ButtonText + " απέτυχε.\n\n"
                    + "Μήνυμα: " + ex.Message + "\nΚωδικός μηνύματος: " + ex.ErrorCode, "ΑΠΟΤΥΧΙΑ ΕΞΟΦΛΗΣΗΣ ΛΟΓΑΡΙΑΣΜΟΥ");
                return;
            }
            catch (Exception)
            {
                // Any other failure gets a fixed message with no exception details, and the method
                // ends with nothing printed.
                MessageBoxEx.ShowExclamation_WithSupportButton("Η εξόφληση του λογαριασμού απέτυχε - Transaction Failed", "ΑΠΟΤΥΧΙΑ ΕΞΟΦΛΗΣΗΣ ΛΟΓΑΡΙΑΣΜΟΥ");
                return;
            }
            Application.DoEvents();

            // Reached only when the collect call returned, because every catch above returns.
            PrintBillingProductOtro(product, billCollectResult, localTransactionId);
        }

        /// <summary>
        /// Prints up to two receipts for a completed collect, and returns at once when receipt
        /// printing is turned off. printIdx counts only copies that printed. A failed print
        /// followed by a retry builds a fresh receipt for the same copy, so printIdx stays
        /// unchanged.
        /// </summary>
        public static void PrintBillingProduct(Products.Item product, BillCollectResult billCollectResult, Guid localTransactionId)
        {
            if (product == null) throw new ArgumentNullException("product");
            if (billCollectResult == null) throw new ArgumentNullException("billCollectResult");

            if (IxveliaRetail_Application.Check_TopUp_Print_Enabled() == false) return;

            // Captured once before any dialog opens, so every message box below uses the form that
            // was active on entry. The value can be null, which the caption code allows for with
            // ?..
            Form parentForm = Form.ActiveForm;
            int printIdx = 0;

            for (; ; )
            {
                // Winbank products get the EasyPay layout. All others get BillingReceipt with
                // WithSignature true only for the first copy (printIdx 0), so a second copy is
                // built without it. A new report is created on each pass, retries included.
                XtraReport billingReceipt = product.IsWinbank ? (XtraReport)new BillingReceipt_EasyPay(product, billCollectResult) : new BillingReceipt(product, billCollectResult) { WithSignature = (printIdx == 0) };

                try
                {
                    // The wait cursor is reset on both the success path and the error path.
                    Cursor.Current = Cursors.WaitCursor;
                    IxveliaRetail_Application.Receipt_PreviewOrPrint(billingReceipt);
                    Logger.Info("Bill print success (#" + billCollectResult.TransactionId + ", copy:" + (printIdx + 1) + ")");
                    Cursor.Current = Cursors.Default;
                }
                catch (Exception ex)
                {
                    // Escape
                    Cursor.Current = Cursors.Default;
                    BusinessLayerPOS.SafeLogErrorToDB(ex);
                    // Trim drops the verbatim string's leading line break and trailing
                    // indentation. $ERROR$ is then replaced by the exception type and message,
                    // giving for example "IOException: ...". The text tells the user the payment
                    // is already recorded and asks whether to retry.
                    string msg = @"
Παρουσιάστηκε κάποιο πρόβλημα στην εκτύπωση της απόδειξης.
$ERROR$

Η πληρωμή έχει ήδη καταχωρηθεί στους κεντρικούς servers της Ixvelia.
Αν θέλετε να ακυρωθεί η πληρωμή, παρακαλούμε επικοινωνήστε άμεσα με το
τμήμα υποστήριξης της Ixvelia ΑΕ στο τηλέφωνο 210-5550100.

Θέλετε να προσπαθήσετε να εκτυπώσετε την απόδειξη ξανά;
                    ".Trim().Replace("$ERROR$", ex.GetType().Name + ": " + ex.Message);

                    // If no form was active, parentForm?.Text yields null and the caption becomes
                    // just " - ΣΦΑΛΜΑ".
                    var msg_result = MessageDialog.Show(parentForm,
                        msg, parentForm?.Text + " - ΣΦΑΛΜΑ",
                        MessageBoxButtons.YesNo, MessageBoxIcon.Error, true);

                    // Yes retries the same copy without advancing printIdx. No leaves the loop
                    // without offering a second copy.
                    if (msg_result == DialogResult.Yes)
                    {
                        Application.DoEvents();
                        System.Threading.Thread.Sleep(100); // To avoid recursion famine
                        continue;
                    }

                    break; // Escape
                }

                // Trace with the setting on and Yes answered: copy 1 prints, printIdx becomes 1
                // and the prompt appears. Copy 2 then prints, printIdx becomes 2 and the next
                // check ends the loop, so at most two copies are printed.
                printIdx += 1;
                if (printIdx > 1) break;  // Escape

                // With the setting off, exactly one copy is printed and no prompt is shown.
                if (IxveliaRetailSettings.TopupSecondReceipt == false) break;    // Escape

                DialogResult result = MessageDialog.Show(parentForm, "Η απόδειξη στάλθηκε στον εκτυπωτή.\n" +
                "\n" + "Θέλετε να εκτυπωθεί δεύτερη απόδειξη;",
                "ΕΚΤΥΠΩΣΗ ΑΠΟΔΕΙΞΗΣ", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (result != DialogResult.Yes) break;   // Escape
            }
        }



        /// <summary>
        /// Same loop as PrintBillingProduct, but every copy uses the BillingReceipt_Otro layout
        /// with no per-copy signature flag, so the first and second copies are built identically.
        /// </summary>
        public static void PrintBillingProductOtro(Products.Item product,   BillCollectResult billCollectResult, Guid localTransactionId)
        {
            if (product == null) throw new ArgumentNullException("product");
            if (billCollectResult == null) throw new ArgumentNullException("billCollectResult");

            // Returns without printing or prompting when receipt printing is disabled.
            if (IxveliaRetail_Application.Check_TopUp_Print_Enabled() == false) return;

            Form parentForm = Form.ActiveForm;
            int printIdx = 0;

            for (; ; )
            {
                var billingReceipt = new BillingReceipt_Otro(product, billCollectResult);

                try
                {
                    Cursor.Current = Cursors.WaitCursor;
                    IxveliaRetail_Application.Receipt_PreviewOrPrint(billingReceipt);
                    Logger.Info("Bill print success (#" + billCollectResult.TransactionId + ", copy:" + (printIdx + 1) + ")");
                    Cursor.Current = Cursors.Default;
                }
                catch (Exception ex)
                {
                    // Escape
                    Cursor.Current = Cursors.Default;
                    BusinessLayerPOS.SafeLogErrorToDB(ex);
                    // Same message text, error logging and retry handling as in
                    // PrintBillingProduct.
                    string msg = @"
Παρουσιάστηκε κάποιο πρόβλημα στην εκτύπωση της απόδειξης.
$ERROR$

Η πληρωμή έχει ήδη καταχωρηθεί στους κεντρικούς servers της Ixvelia.
Αν θέλετε να ακυρωθεί η πληρωμή, παρακαλούμε επικοινωνήστε άμεσα με το
τμήμα υποστήριξης της Ixvelia ΑΕ στο τηλέφωνο 210-5550100.

Θέλετε να προσπαθήσετε να εκτυπώσετε την απόδειξη ξανά;
                    ".Trim().Replace("$ERROR$", ex.GetType().Name + ": " + ex.Message);

                    var msg_result = MessageDialog.Show(parentForm,
                        msg, parentForm?.Text + " - ΣΦΑΛΜΑ",
                        MessageBoxButtons.YesNo, MessageBoxIcon.Error, true);

                    if (msg_result == DialogResult.Yes)
                    {
                        Application.DoEvents();
                        System.Threading.Thread.Sleep(100); // To avoid recursion famine
                        continue;
                    }

                    break; // Escape
                }

                // Caps output at two copies, as in PrintBillingProduct.
                printIdx += 1;
                if (printIdx > 1) break;  // Escape

                if (IxveliaRetailSettings.TopupSecondReceipt == false) break;    // Escape

                DialogResult result = MessageDialog.Show(parentForm, "Η απόδειξη στάλθηκε στον εκτυπωτή.\n" +
                "\n" + "Θέλετε να εκτυπωθεί δεύτερη απόδειξη;",
                "ΕΚΤΥΠΩΣΗ ΑΠΟΔΕΙΞΗΣ", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (result != DialogResult.Yes) break;   // Escape
            }
        }


    }
}
