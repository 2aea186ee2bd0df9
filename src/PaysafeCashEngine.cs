using System;
using System.Windows.Forms;
using System.Threading;
using System.Globalization;
using System.Collections.Generic;
using static IxveliaProductsXml.Products;
using IxveliaRetail_Common;
using IxveliaRetail_DAL_Remote;

namespace PeldeTra
{
    /// <summary>
    /// Η κλάση διαχειρίζεται την διαδικασία πληρωμής για paysafe direct/cash.
    /// </summary>
    public static class PaysafeCashEngine
    {
        private static string editDirectBarcode;

        public static int prodId = 445; //445 default APO View

        private static string amountOfPayment;
        private static double amount;
        public static bool servcall = false;

        /// <summary>
        /// Η μέθοδος διαχειρίζεται την διαδικασία της πληρωμής.
        /// </summary>
        /// <param name="parentForm">Η φόρμα που καλέι την διαδικασία.</param>
        /// <param name="success">True αν η πληρωμή ήταν επιτυχής.</param>
        public static void ProcessPayment(Item product, Form parentForm, out bool success)
        {
            #region Validation

            if (product == null) throw new ArgumentNullException("product");

            #endregion

            success = false;

            // The data-entry form receives the item's TopupId, so the same flow serves both the
            // direct and the cash variant; the voucher barcode and the selected result are read
            // back from this form once it closes with OK.
            PaysafeDirect_DataEntry dataEntryForm = new PaysafeDirect_DataEntry(product.TopupId);
            DialogResult dialogFormResult = IxveliaUI.ShowDialog(dataEntryForm, parentForm);
            if (dialogFormResult != DialogResult.OK) return; // Ο χρήστης τραβήξε την φόρμα.

            amountOfPayment = dataEntryForm.amountOfPayment;

            int requestId = 0;

            // Any non-zero error code from the voucher lookup ends the flow here, before
            // confirmation, and success stays false.
            if (dataEntryForm.SelectedPaysafeResult.ErrorCode != 0) return;

            Application.DoEvents();

            // Παρουσίαση φόρμας & επιβεβαίωση λεπτομερειών συναλλαγής
            PaysafeDirect_Confirmation paysafeConfirmForm = new PaysafeDirect_Confirmation(dataEntryForm.paysafeDirectBarcode);
            paysafeConfirmForm.directBarcode = dataEntryForm.paysafeDirectBarcode;
            paysafeConfirmForm.barcodeAmountSetter(dataEntryForm.paysafeDirectBarcode, dataEntryForm.SelectedPaysafeResult);
            DialogResult dialogResult = IxveliaUI.ShowDialog(paysafeConfirmForm, parentForm);
            if (dialogResult != DialogResult.OK) return; // Ο χρήστης τραβήξε την φόρμα.

            // For TopupId 445 the product code is 445; for every other item the confirmed amount
            // picks the code, e.g. 50 gives 354 and 250 gives 362.
            prodId = 445;
            if (product.TopupId != 445)
            {
                // Convert.ToInt32 on the text throws for an amount such as 5.4, or a text that is
                // not a number, before the TryParse check further down is reached.
                switch (Convert.ToInt32(paysafeConfirmForm.amountOfPayment))
                {
                    case 5:
                        prodId = 349;
                        break;
                    case 10:
                        prodId = 350;
                        break;
                    case 20:
                        prodId = 351;
                        break;
                    case 30:
                        prodId = 352;
                        break;
                    case 40:
                        prodId = 353;
                        break;
                    case 50:
                        prodId = 354;
                        break;
                    case 60:
                        prodId = 355;
                        break;
                    case 70:
                        prodId = 356;
                        break;
                    case 80:
                        prodId = 357;
                        break;
                    case 90:
                        prodId = 358;
                        break;
                    case 100:
                        prodId = 359;
                        break;
                    case 150:
                        prodId = 360;
                        break;
                    case 200:
                        prodId = 361;
                        break;
                    case 250:
                        prodId = 362;
                        break;
                    // An amount outside the table resets prodId to 445 and is refused with a
                    // message, without contacting the server.
                    default:
                        prodId = 445;
                        IxveliaUI.ShowValidationError("Η τιμή δεν είναι έγκυρη.", paysafeConfirmForm);
                        return;

                }
            }


            // The trimmed barcode is kept in a static field only; the server call and both
            // receipts use the untrimmed barcode.
            editDirectBarcode = barcodeTrimmer(paysafeConfirmForm.directBarcode);

            Application.DoEvents();

            // A fresh request id is taken for every attempt that gets this far, even when the
            // amount check below then fails.
            requestId = RegistrySettings.GetNextRequestId();

            double amountOfPaymentAsDouble;
            // Commas are turned into dots so that "12,50" parses; the value sent is parsed again
            // below with the invariant culture.
            bool convertAmountToValue = double.TryParse(paysafeConfirmForm.amountOfPayment.Replace(',', '.'), out amountOfPaymentAsDouble);
            if (convertAmountToValue == false)
            {
                IxveliaUI.ShowValidationError("Η τιμή δεν είναι έγκυρη.", paysafeConfirmForm);
            }
            else
            {
                amount = Convert.ToDouble(paysafeConfirmForm.amountOfPayment.Replace(',', '.'), CultureInfo.InvariantCulture);
                
                Cursor.Current = Cursors.WaitCursor;
                IxveliaRetailTopup requestResult;
                try
                {
                    // The lambda reads the static prodId when it runs, so the value chosen above
                    // is the one sent; the remote call and any reversal are handled by
                    // Execution.RemoteCall_WithReversal.
                    requestResult = Execution.RemoteCall_WithReversal<IxveliaRetailTopup>(
                        "PaysafeConfirm", 
                        () =>
                        {
                            IxveliaRetailTopup returnData;

                            IxveliaRetailDAL_Remote.PaysafeConfirm(PaysafeCashEngine.prodId, dataEntryForm.SelectedPaysafeResult.TopupTrnId.ToString(), dataEntryForm.paysafeDirectBarcode, amount, requestId.ToString(), out returnData);

                            return returnData;
                        },
                        IxveliaRetailTopup.InstanceToString);
                        
                    Cursor.Current = Cursors.Default;

                }
                catch (TopupException x)
                {
                    // For a TopupException the wait cursor is not reset here, unlike the general
                    // catch below.
                    MessageBoxEx.ShowExclamation_WithSupportButton(
                        parentForm,
                        "Σφάλμα κατά την πληρωμή paysafe Direct/Cash.\n" +
                        "\n" +
                        "Μήνυμα: " + x.Message + "\n" +
                        "Κωδικός μηνύματος: " + x.ErrorCode
                        , "PAYSAFE DIRECT / CASH");
                    return;
                }
                catch (Exception x)
                {
                    Cursor.Current = Cursors.Default;
                    MessageBoxEx.ShowError("Πρόβλημα κατά την πληρωμή Paysafe Direct/Cash .", x);
                    return;
                }
                success = true;
                Application.DoEvents();

                // When topup printing is disabled the method returns after the weekly limits
                // update, without the second-receipt prompt.
                if (IxveliaRetail_Application.Check_TopUp_Print_Enabled() == true)
                {

                    // Τροποποίηση PD000210 - 20/4/2020 - Paysafe - virtual cards
                    // Εμφάνιση popupMessage σε περίπτωση exception στην εκτύπωση.
                    while (true)
                    {
                        try
                        {
                            // servcall is static and is set only inside this loop; the
                            // second-receipt prompt below reads the value left by this print
                            // attempt.
                            servcall = (requestResult.ErrorCode == 0);
                            PaysafeDirectReceipt receipt = new PaysafeDirectReceipt(paysafeConfirmForm.directBarcode, paysafeConfirmForm.amountOfPayment, servcall, requestResult, false);
                            IxveliaRetail_Application.Receipt_PreviewOrPrint(receipt);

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
                            DialogResult dialogRes = MessageDialog.Show(parentForm, message, "PAYSAFE DIRECT/CASH - ΣΦΑΛΜΑ", MessageBoxButtons.YesNo, MessageBoxIcon.Error, true);
                            if (dialogRes == DialogResult.Yes) // then retry:
                            {
                                Application.DoEvents();
                                // A short pause before the next print attempt, after letting the
                                // UI process pending messages.
                                Thread.Sleep(100); // Προσθήκη καθυστέρησης 100 milliseconds πριν την επανεκτύπωση της απόδειξης
                                continue; // <<--------------
                            }
                            else
                                break;
                        }
                    }
                    // Τέλος Τροποποίηση PD000210 - 20/4/2020 - Paysafe - virtual cards

                }
                else
                {
                    ProcessLimits(requestResult);
                    return;
                }

                // Εάν η επανεκτύπωση απόδειξης ενεργοποίηση ο χρήστης επιλέγει ποτε θα τυπωθεί
                if (IxveliaRetailSettings.TopupSecondReceipt == true)
                {
                    Application.DoEvents();
                    if (servcall == true)
                    {
                        DialogResult secondReceiptDR = MessageDialog.Show(
                            parentForm,
                            "Θέλετε να εκτυπωθεί δεύτερη απόδειξη;",
                            "ΕΚΤΥΠΩΣΗ ΑΠΟΔΕΙΞΗΣ PAYSAFE DIRECT / CASH",
                            MessageBoxButtons.YesNo,
                            MessageBoxIcon.Question
                            );

                        if (secondReceiptDR == DialogResult.Yes)
                        {
                            Application.DoEvents();

                            PaysafeDirectReceipt secondReceipt = new PaysafeDirectReceipt(paysafeConfirmForm.directBarcode, paysafeConfirmForm.amountOfPayment, servcall, requestResult, true);
                            // The second receipt goes straight to Print, without the preview path
                            // and without the retry loop used for the first one.
                            try
                            {
                                secondReceipt.Print();
                            }
                            catch (Exception ex)
                            {
                                MessageBoxEx.ShowAndLogError("Πρόβλημα κατά την εκτύπωση της δεύτερης απόδειξης.", ex);
                            }
                        }
                    }
                }

                    try
                    {
                        // A failure here is reported as a payment problem, although the payment
                        // itself was already confirmed by the server.
                        ProcessLimits(requestResult);
                    }
                    catch (Exception x)
                    {
                        Cursor.Current = Cursors.Default;
                        MessageBoxEx.ShowError("Πρόβλημα κατά την πληρωμή Paysafe Direct/Cash.", x);
                        return;
                    }
            }

        }

        public static void ProcessPayment(Item product, Form parentForm)
        {
            bool success;
            ProcessPayment(product, parentForm, out success);
        }

        #region Limits

        /// <summary>
        /// Επεξεργάζεται τον αριθμό των κινήσεων και το επιτρεπόμενο κόστος που μπορεί να περάσει ο αντιπρόσωπος.
        /// </summary>
        /// <param name="paysafeDirectResult">Το αποτέλεσμα της αίτησης που σχετίζεται με Paysafe Direct/Cash κινήσεις.</param>
        private static void ProcessLimits(IxveliaRetailTopup paysafeDirectResult)
        {
            // Επεξεργασία εβδομαδιαίων ορίων Paysafe Direct/Cash.
            TopupEngine.ProcessLimits(paysafeDirectResult.WeekLimit, paysafeDirectResult.RunningCredit);
        }

        /// <summary>
        /// Η μέθοδος κόβει το τελευταίο ψηφίο από το barcode
        /// </summary>
        /// <param name="code">To barcode από το text box</param>
        /// <returns>Το trimmarismeno barcode</returns>
        private static string barcodeTrimmer(string code)
        {
            // Drops the last character, which is taken to be a check digit; an empty string makes
            // Remove throw.
            code = code.Remove(code.Length - 1, 1);
            return code;
        }

        #endregion
    }
}
