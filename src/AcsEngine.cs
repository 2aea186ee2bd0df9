/*
 * Static helpers that run shipment operations from a Windows Forms terminal. Each public operation
 * shows a data-entry dialog and stops if the user cancels. It then makes one business-layer call
 * through Execution.RemoteCall_WithReversal, turns failures into message boxes, and reports
 * success. Activation also asks for confirmation, returns the result and call timestamps through
 * out parameters, prints a receipt with a retry loop and an optional second copy, and finally
 * passes limit values to TopupEngine.ProcessLimits. No state is kept between calls: each flow
 * works from locals and its own data-entry form instance.
 */
using System;
using System.Windows.Forms;
using System.Net.Mail;
using System.Security.Cryptography;
using IxveliaRetail_Common;
using IxveliaRetail_DAL_Remote;
using RaldaNex;
namespace PeldeTra
{
    //#########################################################################
    #region AcsEngine
    //#########################################################################
    public static class AcsEngine
    {
        /// <summary>
        /// Returns the ACSEnabled setting as it is and shows a validation error, owned by form,
        /// only when the setting is false; the caller decides whether to continue.
        /// </summary>
        public static bool CheckAcsEnabled(Form form)
        {
            bool enabled = IxveliaRetailSettings.ACSEnabled;
            if (!enabled)
            {
                IxveliaUI.ShowValidationError("Η υπηρεσία ACS Kiosk Express\r\nδεν είναι ενεργοποιημένη σε αυτό το τερματικό.", form);
            }
            return enabled;
        }

        //---------------------------------------------------------------------
        #region ProcessActivateShipment
        //---------------------------------------------------------------------
        public static void ProcessActivateShipment(
            Form form,
            Action<AcsProduct, decimal> afterDataEntry,
            out IxveliaRetailACSResult? acsResultOut,
            out DateTime tranDateStart,
            out DateTime tranDateEnd
            )
        {
            // The out parameters are reset first, so every early return (cancelled dialog, failing
            // callback, failed remote call) leaves the result null and both timestamps at
            // DateTime.MinValue.
            acsResultOut = null;
            tranDateStart = DateTime.MinValue;
            tranDateEnd = DateTime.MinValue;
            AcsActivateShipment_DataEntry dataEntryForm = new AcsActivateShipment_DataEntry();

            // Anything but OK from the data-entry dialog ends the flow before any callback or
            // remote work.
            if (IxveliaUI.ShowDialog(dataEntryForm, form) != DialogResult.OK) return;

            // Pumps pending window messages so the closed dialog's area repaints before the next
            // step runs.
            Application.DoEvents();

            //------------------------------
            // afterDataEntry
            //------------------------------
            if (afterDataEntry != null)
            {
                // The optional callback gets the selected product and pod before confirmation. If
                // it throws, the error is shown and logged, and the method returns without
                // contacting the remote side.
                try
                {
                    afterDataEntry(dataEntryForm.SelectedProduct, dataEntryForm.SelectedPod);
                }
                catch (Exception ex)
                {
                    MessageBoxEx.ShowAndLogError(form, "Πρόβλημα κατά την Αποστολή Φακέλου", GetFormTitle(form) + " - ΣΦΑΛΜΑ", ex);
                    return;
                }
            }

            // The confirmation dialog shows the product name and pod; declining it still sends
            // nothing.
            Form confirmationForm = new AcsActivateShipment_Confirmation(dataEntryForm.SelectedProduct.Name, dataEntryForm.SelectedPod);
            if (IxveliaUI.ShowDialog(confirmationForm, form) != DialogResult.OK) return;

            // The action text is built once and reused by both failure messages below.
            string action = "καταχώρηση της αποστολής " + dataEntryForm.SelectedPod.ToString();
            Application.DoEvents();

            IxveliaRetailACSResult acsResult;
            try
            {
                // tranDateStart is taken just before the remote call and tranDateEnd only after it
                // returns. On failure, start is therefore set while end stays DateTime.MinValue.
                tranDateStart = DateTime.Now;
                // RemoteCall_WithReversal receives an operation name, a delegate that runs the
                // business-layer call and returns its out result, and
                // IxveliaRetailACSResult.InstanceToString for rendering that result.
                acsResult = Execution.RemoteCall_WithReversal(
                    "ACSActivateShipmentEx1",
                    () =>
                    {
                        IxveliaRetailACSResult acsR;
                        BusinessLayerPOS.ACSActivateShipmentEx1(dataEntryForm.SelectedProduct.Id,
                                                 dataEntryForm.SelectedPod.ToString(),
                                                 out acsR);
                        return acsR;
                    },
                    IxveliaRetailACSResult.InstanceToString);
                tranDateEnd = DateTime.Now;
            }
            catch (IxveliaRetail_DAL_Remote.TopupException ex)
            {
                // TopupException is caught ahead of the general handler so its ErrorCode can be
                // shown next to the message, in a box that offers a support button.
                MessageBoxEx.ShowExclamation_WithSupportButton("Η " + action + " απέτυχε." +
                    "\n\nΜήνυμα: " + ex.Message +
                    "\nΚωδικός μηνύματος: " + ex.ErrorCode, "ACS KIOSK EXPRESS");
                return;
            }
            catch (Exception ex)
            {
                // Any other exception gets a generic error box. Both catch paths return with
                // acsResultOut still null.
                MessageBoxEx.ShowError("Πρόβλημα κατά την " + action + ".", ex);
                return;
            }

            // The result is published only after a successful call. From here on it stays set,
            // even if printing later fails.
            acsResultOut = acsResult;
            Application.DoEvents();

            //-------------------
            // Receipt-Print
            //-------------------
            if (!IxveliaRetail_Application.Check_TopUp_Print_Enabled())
            {
                // With receipt printing turned off, limits are still processed and the method
                // returns, skipping the print loop and the second-copy prompt. A limits failure is
                // only logged.
                try
                {
                    ProcessLimits(acsResult);
                }
                catch (Exception ex)
                {
                    Logger.Error("Topup.ProcessLimits failed", ex);
                }
                return;
            }

            //------- ******** LOOP-START ******** --------
            while (true)
            {
                // Each pass builds a fresh receipt from the pod text, the product name and the
                // result, then previews or prints it. Success logs the TopupTrnId and leaves the
                // loop.
                try
                {
                    AcsShipmentReceipt receipt = new AcsShipmentReceipt(
                        dataEntryForm.SelectedPod.ToString(),
                        dataEntryForm.SelectedProduct.Name,
                        acsResult);
                    IxveliaRetail_Application.Receipt_PreviewOrPrint(receipt);
                }
                catch (Exception ex)
                {
                    Logger.Error(ex);
                    // The template's $ERROR$ marker is replaced by the exception type and message,
                    // e.g. "IOException: disk full". The text tells the user the request is
                    // already registered, and the loop repeats only the printing, never the remote
                    // call.
                    string msg = @"
Παρουσιάστηκε κάποιο πρόβλημα στην εκτύπωση της απόδειξης παραλαβής.
$ERROR$

Το αίτημα αποστολής έχει ήδη καταχωρηθεί στους κεντρικούς servers της ACS.

Θέλετε να προσπαθήσετε να εκτυπώσετε την απόδειξη ξανά;
                    ".Trim().Replace("$ERROR$", ex.GetType().Name + ": " + ex.Message);
                    DialogResult answer = MessageDialog.Show(
                        form,
                        msg,
                        GetFormTitle(form) + " - ΣΦΑΛΜΑ",
                        MessageBoxButtons.YesNo,
                        MessageBoxIcon.Error,
                        true);

                    // Yes waits 100 ms and retries the print. No abandons the receipt but still
                    // falls through to the second-copy prompt and limits processing.
                    if (answer == DialogResult.Yes)
                    {
                        Application.DoEvents();
                        System.Threading.Thread.Sleep(100);
                        continue;
                    }
                    else
                    {
                        break;
                    }
                }
                Logger.Info("ACS print receipt success (#" + acsResult.TopupTrnId + ")");
                break;
            }
            //------- ******** LOOP-END ******** --------

            if (IxveliaRetailSettings.TopupSecondReceipt)
            {
                // When TopupSecondReceipt is on, the copy is offered even if the first print was
                // abandoned.
                Application.DoEvents();
                DialogResult secondReceiptAnswer = MessageDialog.Show(
                    form,
                    "Θέλετε να εκτυπωθεί δεύτερη απόδειξη;",
                    "ΕΚΤΥΠΩΣΗ ΑΠΟΔΕΙΞΗΣ ACS",
                    MessageBoxButtons.YesNo,
                    MessageBoxIcon.Question);
                if (secondReceiptAnswer == DialogResult.Yes)
                {
                    Application.DoEvents();
                    AcsShipmentReceipt receipt = new AcsShipmentReceipt(
                        dataEntryForm.SelectedPod.ToString(),
                        dataEntryForm.SelectedProduct.Name,
                        acsResult);
                    // A new receipt instance is flagged as the second copy before going to the
                    // second-copy print routine.
                    receipt.SecondReceipt = true;
                    IxveliaRetail_Application.Receipt_PreviewOrPrint_SecondCopy(receipt);
                }
            }

            //---------------------------
            // ProcessTopUpLimits
            //---------------------------
            try
            {
                // Limits are processed last, after all printing. A failure here is logged and not
                // shown to the user.
                ProcessLimits(acsResult);
            }
            catch (Exception ex)
            {
                Logger.Error("Topup.ProcessLimits failed", ex);
            }
        }

        //---------------------------------------------------------------------
        private static void ProcessLimits(IxveliaRetailACSResult acsResult)
        {
            // Passes WeekLimit and RunningCredit from the result to TopupEngine.ProcessLimits.
            // Both callers wrap this in try/catch.
            TopupEngine.ProcessLimits(
                acsResult.WeekLimit,
                acsResult.RunningCredit
            );
        }
        #endregion
        //---------------------------------------------------------------------


        //---------------------------------------------------------------------
        #region ProcessNewShipment
        //---------------------------------------------------------------------
        public static void ProcessActivateShipment(Form form)
        {
            IxveliaRetailACSResult? acsResult;
            DateTime tranDateStart, tranDateEnd;
            // Runs the full activation flow with no callback and discards the result and
            // timestamps.
            ProcessActivateShipment(form, null, out acsResult, out tranDateStart, out tranDateEnd);
        }

        //---------------------------------------------------------------------
        public static void ProcessNewShipment(Form form)
        {
            // Follows the same dialog, remote-call and error pattern as activation, but without
            // confirmation, timing, receipts or limits processing.
            AcsNewShipment_DataEntry dataEntryForm = new AcsNewShipment_DataEntry();

            if (IxveliaUI.ShowDialog(dataEntryForm, form) != DialogResult.OK) return;

            // The action text includes the selected shipment type's Quantity. The type's Id is
            // converted to a string for the remote call.
            string action = "παραγγελία " + dataEntryForm.SelectedShipmentType.Quantity + " συσκευασιών";

            Application.DoEvents();

            IxveliaRetailACSResult acsResult;
            try
            {
                acsResult = Execution.RemoteCall_WithReversal(
                    "ACSNewShipment",
                    () =>
                    {
                        IxveliaRetailACSResult acsR;
                        BusinessLayerPOS.ACSNewShipment(dataEntryForm.SelectedShipmentType.Id.ToString(),
                                         out acsR);
                        return acsR;
                    },
                    IxveliaRetailACSResult.InstanceToString);
            }
            catch (IxveliaRetail_DAL_Remote.TopupException ex)
            {
                MessageBoxEx.ShowExclamation_WithSupportButton("Η " + action + " απέτυχε." +
                    "\n\nΜήνυμα: " + ex.Message +
                    "\nΚωδικός μηνύματος: " + ex.ErrorCode, "ACS KIOSK EXPRESS");
                return;
            }
            catch (Exception ex)
            {
                MessageBoxEx.ShowError("Πρόβλημα κατά την " + action + ".", ex);
                return;
            }

            // This is reached only on success, since both failure paths return earlier.
            DisplayAcsResult("new shipment", action, acsResult, form);
        }
        #endregion
        //---------------------------------------------------------------------


        //---------------------------------------------------------------------
        #region ProcessCancelShipment
        //---------------------------------------------------------------------
        public static void ProcessCancelShipment(Form form,
            out IxveliaRetailACSResult? acsResultOut,
            out decimal pod)
        {
            // Resets both outputs so a cancelled dialog returns a null result and a pod of 0.
            acsResultOut = null;
            pod = 0;
            AcsCancelShipment_DataEntry dataEntryForm = new AcsCancelShipment_DataEntry();

            if (IxveliaUI.ShowDialog(dataEntryForm, form) != DialogResult.OK) return;

            Application.DoEvents();

            string action = "ακύρωση της αποστολής " + dataEntryForm.SelectedPod.ToString();
            // pod is assigned before the remote call. A failed cancellation therefore still
            // returns the entered pod, while acsResultOut stays null.
            pod = dataEntryForm.SelectedPod;

            IxveliaRetailACSResult acsResult;
            try
            {
                acsResult = Execution.RemoteCall_WithReversal(
                    "ACSCancelShipment",
                    () =>
                    {
                        IxveliaRetailACSResult acsR;
                        BusinessLayerPOS.ACSCancelShipment(dataEntryForm.SelectedPod.ToString(), out acsR);
                        return acsR;
                    },
                    IxveliaRetailACSResult.InstanceToString);
            }
            catch (IxveliaRetail_DAL_Remote.TopupException ex)
            {
                MessageBoxEx.ShowExclamation_WithSupportButton("Η " + action + " απέτυχε." +
                    "\n\nΜήνυμα: " + ex.Message +
                    "\nΚωδικός μηνύματος: " + ex.ErrorCode, "ACS KIOSK EXPRESS");
                return;
            }
            catch (Exception ex)
            {
                MessageBoxEx.ShowError("Πρόβλημα κατά την " + action + ".", ex);
                return;
            }

            // The result is exposed only after the remote call succeeds, just before the success
            // message.
            acsResultOut = acsResult;
            DisplayAcsResult("cancel shipment", action, acsResult, form);
        }

        //---------------------------------------------------------------------
        public static void ProcessCancelShipment(Form form)
        {
            IxveliaRetailACSResult? acsResult;
            decimal pod;
            // Runs the cancellation flow and discards the result and pod.
            ProcessCancelShipment(form, out acsResult, out pod);
        }
        #endregion
        //---------------------------------------------------------------------


        //---------------------------------------------------------------------
        #region ProcessDestroyShipment
        //---------------------------------------------------------------------
        public static void ProcessDestroyShipment(Form form)
        {
            // Same pattern again for destruction, with no outputs returned to the caller.
            AcsDestroyShipment_DataEntry dataEntryForm = new AcsDestroyShipment_DataEntry();

            if (IxveliaUI.ShowDialog(dataEntryForm, form) != DialogResult.OK) return;

            Application.DoEvents();

            string action = "καταστροφή της συσκευασίας " + dataEntryForm.SelectedPod.ToString();

            Application.DoEvents();

            IxveliaRetailACSResult acsResult;
            try
            {
                acsResult = Execution.RemoteCall_WithReversal(
                    "ACSDestroyShipment",
                    () =>
                    {
                        IxveliaRetailACSResult acsR;
                        BusinessLayerPOS.ACSDestroyShipment(dataEntryForm.SelectedPod.ToString(), out acsR);
                        return acsR;
                    },
                    IxveliaRetailACSResult.InstanceToString);
            }
            catch (IxveliaRetail_DAL_Remote.TopupException ex)
            {
                MessageBoxEx.ShowExclamation_WithSupportButton("Η " + action + " απέτυχε." +
                    "\n\nΜήνυμα: " + ex.Message +
                    "\nΚωδικός μηνύματος: " + ex.ErrorCode, "ACS KIOSK EXPRESS");
                return;
            }
            catch (Exception ex)
            {
                MessageBoxEx.ShowError("Πρόβλημα κατά την " + action + ".", ex);
                return;
            }

            DisplayAcsResult("destroy shipment", action, acsResult, form);
        }
        #endregion
        //---------------------------------------------------------------------


        //---------------------------------------------------------------------
        #region Private Methods
        //---------------------------------------------------------------------
        private static void DisplayAcsResult(string actionEN, string actionGR, IxveliaRetailACSResult acsResult, Form form)
        {
            // Shows a success message built from the Greek action text, with the form title or the
            // fallback as caption.
            MessageBoxEx.ShowInfo(form, "Η " + actionGR + " έγινε με επιτυχία.", GetFormTitle(form));
        }

        //---------------------------------------------------------------------
        private static string GetFormTitle(Form form)
        {
            // A null form gets a fixed caption, so callers without an owner window still get a
            // titled box.
            return form == null ? "ACS KIOSK EXPRESS" : form.Text;
        }
        #endregion
        //---------------------------------------------------------------------
    }
    #endregion
    //#########################################################################
}
