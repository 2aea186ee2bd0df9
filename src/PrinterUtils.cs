/*
 * Checks that the printer configured for top-up card printing is installed on the machine and, if
 * it is not, shows a Greek warning with a support button on the task's form.
 * CheckSelectedPrinterExists does the check and reports the problem through its out message.
 * ConfirmAlertSelectedPrinterExists turns a failed check into the dialog. TaskCallback wraps that
 * call so any exception is only logged.
 */
using System;
using System.Collections.Generic;
using System.Drawing.Printing;
using System.Windows.Forms;
using Ixvelia.Tasks;
using IxveliaRetail_Common;

namespace PeldeTra
{
    public static class PrinterUtils
    {
        /// <summary>
        /// Every exception from the check or the dialog is caught and logged here, so none reaches
        /// the caller.
        /// </summary>
        public static void TaskCallback(TaskExecutionContext executionContext)
        {
            try
            {
                ConfirmAlertSelectedPrinterExists(executionContext);
            }
            catch (Exception exc)
            {
                Logger.Error("ConfirmAlertSelectedPrinterExists failed", exc);
            }
        }

        public static void ConfirmAlertSelectedPrinterExists(TaskExecutionContext executionContext)
        {
            string message;
            // A false result with a null message means the installed printer list could not be
            // read; that case is already logged and shows no dialog.
            if (!CheckSelectedPrinterExists(out message) && message != null)
            {
                var messageLines = new List<string>();
                messageLines.Add("Εντοπίστηκε το εξής πρόβλημα κατά τον έλεγχο του εκτυπωτή.");
                messageLines.Add("");
                messageLines.Add(message);
                messageLines.Add("");
                messageLines.Add("Παρακαλούμε διορθώστε το παραπάνω πρόβλημα πριν επιχειρήσετε την εκτύπωση καρτών.");
                messageLines.Add("Για βοήθεια επικοινωνήστε με το τμήμα υποστήριξης της Ixvelia ΑΕ στο τηλέφωνο 210-0000000,");
                messageLines.Add("ή χρησιμοποιήστε τη λειτουργία «Επικοινωνήστε μαζί μου» επιλέγοντας το τμήμα «Τεχνικό».");
                // Joined with CRLF, so the two empty entries become blank lines around the problem
                // text.
                var messageText = string.Join("\r\n", messageLines.ToArray());
                // The dialog is shown through the context's Invoke, owned by the context's form,
                // and its result is only logged.
                executionContext.Invoke(() =>
                {
                    Logger.Info("PrinterCheck message shown");
                    var dialogResult = MessageBoxEx.ShowExclamation_WithSupportButton(executionContext.Form, messageText, "ΕΛΕΓΧΟΣ ΕΚΤΥΠΩΤΗ");
                    Logger.Info("PrinterCheck message closed (" + dialogResult + ")");
                }
                    , true);
            }
        }

        public static bool CheckSelectedPrinterExists(out string message)
        {
            Logger.Info("PrinterCheck started");
            // Terminals without top-up support pass the check with no message, so no dialog
            // follows.
            if (!IxveliaRetailSettings.TerminalSupportsIxveliaTopUp)
            {
                Logger.Info("PrinterCheck skipped (terminal doesn't support Ixvelia TopUp)");
                message = null;
                return true;
            }

            var selectedPrinter = Utils.Trim(IxveliaRetailSettings.TopupPrinter);

            // The setting is trimmed before this test, and an empty value or the Type_None marker
            // both count as no printer chosen.
            if (string.IsNullOrEmpty(selectedPrinter) || selectedPrinter == IxveliaRetailConstants.Type_None)
            {
                Logger.Warn("PrinterCheck failed (printer not set)");
                message = "Printer is not set.";
                return false;
            }

            PrinterSettings.StringCollection printers;
            try
            {
                printers = PrinterSettings.InstalledPrinters;
            }
            catch (Exception exc)
            {
                message = null;
                Logger.Error("PrinterCheck failed to read InstalledPrinters", exc);
                return false;
            }

            // Copies the StringCollection into a List so the name can be matched with Exists and a
            // lambda.
            var printersCopy = new List<string>();
            foreach (string p in printers)
            {
                printersCopy.Add(p);
            }

            // The match ignores case, so a setting of "hp laserjet" matches an installed "HP
            // LaserJet".
            if (!printersCopy.Exists((s) => string.Equals(s, selectedPrinter, StringComparison.OrdinalIgnoreCase)))
            {
                Logger.Warn("PrinterCheck failed (printer " + selectedPrinter + " not found)");
                message = "Printer " + selectedPrinter + " not found.";
                return false;
            }

            Logger.Info("PrinterCheck finished OK");
            message = null;
            return true;
        }
    }
}
