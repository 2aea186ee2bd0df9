/*
 * Lets the user pick a date range, fetch one of three shipment reports through a remote call, show
 * it in the results box and then print it. DisplayReport checks that ACS is enabled, validates the
 * dates and runs the call. On success it fills the box, enables PrintButton and saves the report
 * in the last* fields. PrintButton_Click builds its receipt only from those saved fields.
 */
using System;
using System.Globalization;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraReports.UI;
using IxveliaRetail_Common;
using RaldaNex;
using IxveliaRetail_DAL_Remote;

namespace PeldeTra
{

    public partial class AcsReports : XtraForm
    {
        /// <summary>
        /// Hold the last successfully displayed report; only DisplayReport writes them and only
        /// PrintButton_Click reads them.
        /// </summary>
        private string lastReportTitle;
        private DateTime lastDateFrom;
        private DateTime lastDateTo;
        private string lastReportBody;
        private IxveliaRetailACSResult lastAcsResult;


        public AcsReports()
        {
            InitializeComponent();
            Logger.LogFormShownClosed(this);

            // Replaces the fixed date set in the designer, so both pickers open on today.
            DateFromTextbox.DateTime = DateTime.Today;
            DateToTextbox.DateTime = DateTime.Today;

            // In freeware mode, every control except labels and ExitButton is disabled.
            if (IxveliaRetailSettings.IsFreeware)
                IxveliaUI.DisableAllControlsExceptLabelsDeep(this, ExitButton);

            IxveliaUI.SetMinimumSizeOffset(this, -200, 0);

            IxveliaUI.InitFormWindowCompleteState(this);
        }

        #region Event handlers

        /// <summary>
        /// This sees Escape even when a child control has focus, because KeyPreview is true on the
        /// form.
        /// </summary>
        private void Form_KeyDown(Object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
                Close();
        }

        /// <summary>
        /// The type code goes to the server unchanged, the title goes to the receipt and the log,
        /// and the button text heads the results box.
        /// </summary>
        private void ReportValidButton_Click(Object sender, EventArgs e)
        {
            DisplayReport("1", "ΕΓΚΥΡΕΣ ΑΠΟΣΤΟΛΕΣ", ((SimpleButton)sender).Text);
        }

        private void ReportInactiveButton_Click(Object sender, EventArgs e)
        {
            DisplayReport("0", "ΑΝΕΝΕΡΓΑ", ((SimpleButton)sender).Text);
        }

        private void ReportInvalidButton_Click(Object sender, EventArgs e)
        {
            DisplayReport("2", "ΑΚΥΡΑ", ((SimpleButton)sender).Text);
        }

        private void PrintButton_Click(Object sender, EventArgs e)
        {
            try {
                // Uses the stored fields, not the date pickers, so editing the dates after a
                // display does not change what gets printed.
                var report = new AcsReportReceipt(lastReportTitle, lastDateFrom, lastDateTo, lastReportBody, lastAcsResult);
                IxveliaRetail_Application.Receipt_PreviewOrPrint(report);
            }
            catch (Exception ex) {
                MessageBoxEx.ShowAndLogError("Πρόβλημα κατά την εκτύπωση της αναφοράς.", ex);
                return;
            }

            // Reached only when preview or print returned without throwing.
            Logger.Info("Report " + lastReportTitle + " printed (" + 
                lastDateFrom.ToShortDateString() + " - " + lastDateTo.ToShortDateString() + ").");
        }

        private void ExitButton_Click(Object sender, EventArgs e)
        {
            Close();
        }

        #endregion


        #region Support methods

        /// <summary>
        /// Checks run in order and the first failure shows its message. With the 15th of a month to
        /// the 15th of the same month a year later, AddMonths(12) equals dateTo, so the range
        /// passes; the 16th fails.
        /// </summary>
        private bool ValidateDates()
        {
            DateTime dateFrom = DateFromTextbox.DateTime;
            DateTime dateTo = DateToTextbox.DateTime;

            if (dateFrom == DateTime.MinValue) {
                IxveliaUI.ShowValidationError("Το πεδίο Ημερομηνία Από είναι κενό.", this);
                return false;
            }
            else if (dateTo == DateTime.MinValue) {
                IxveliaUI.ShowValidationError("Το πεδίο Ημερομηνία Έως είναι κενό.", this);
                return false;
            }
            else if (dateFrom > dateTo) {
                IxveliaUI.ShowValidationError("Η Ημερομηνία Από είναι μεταγενέστερη της Ημερομηνίας Έως.", this);
                return false;
            }
            else if (dateFrom.AddMonths(12) < dateTo) {
                IxveliaUI.ShowValidationError("Η Ημερομηνία Από απέχει περισσότερους από " + 12 + " μήνες από την Ημερομηνία Έως.", this);
                return false;
            }

            return true;
        }

        private void DisplayReport(string reportType, string reportTitle, string buttonText)
        {
            if (!AcsEngine.CheckAcsEnabled(this))
                return;

            if (!ValidateDates())
                return;

            // Clearing the box and pumping messages lets it repaint empty before the remote call
            // blocks the UI thread.
            ResultsTextbox.Text = "";
            Application.DoEvents();

            var dateFrom = DateFromTextbox.DateTime;
            var dateTo = DateToTextbox.DateTime;

            string reportText = null;
            IxveliaRetailACSResult acsResult;
            try {
                // The delegate hands back the out result, and the closure captures reportText for
                // use after the call.
                acsResult = Execution.RemoteCall_WithReversal("ACSGetShipment",
                    delegate() {
                        // The invariant culture keeps the "/" of this format whatever the
                        // machine's date separator.
                        reportText = BusinessLayerPOS.ACSGetShipment(reportType,
                                                dateFrom.ToString("yyyy/MM/dd", CultureInfo.InvariantCulture), dateTo.ToString("yyyy/MM/dd", CultureInfo.InvariantCulture),
                                                out IxveliaRetailACSResult ret);
                        return ret;
                    });

                ResultsTextbox.Text = buttonText + "\r\nACS: " + acsResult.ACSStation + "-" + acsResult.ACSBranch
                                + "\r\n\r\n" + reportText;
                PrintButton.Enabled = true;
            }
            catch (TopupException ex) {
                MessageBoxEx.ShowExclamation_WithSupportButton($"Η δημιουργία του Report απέτυχε.\n\nΜήνυμα: {ex.Message}\nΚωδικός μηνύματος: {ex.ErrorCode}", "ACS KIOSK EXPRESS");
                return;
            }
            catch (Exception ex) {
                MessageBoxEx.ShowError("Πρόβλημα κατά την δημιουργία του Report.", ex);
                return;
            }

            // Both catch blocks return early, so a failed report never overwrites the data that
            // Print will use.
            lastReportTitle = reportTitle;
            lastDateFrom = dateFrom;
            lastDateTo = dateTo;
            lastReportBody = reportText;
            lastAcsResult = acsResult;

            Logger.Info("Report " + reportTitle + " displayed (" +
                       dateFrom.ToShortDateString() + " - " + dateTo.ToShortDateString() + ").");
        }

        #endregion
    }
}
