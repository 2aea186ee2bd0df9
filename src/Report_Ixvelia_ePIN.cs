/*
 * A two-tab report window in which each tab has a date picker, previous and next day buttons,
 * report buttons, a read-only memo and a print button. Each report button fetches a text report
 * from the business layer through Execution.RemoteCall_WithReversal and writes it into its own
 * tab's memo. Setting the memo's text raises its EditValueChanged handler, which enables that
 * tab's print button; the designer starts both print buttons disabled. The "Current" buttons pass
 * DateTime.Today with true, while the "Selected" buttons pass the picker's date with false. Every
 * report and print handler catches its exceptions and hands them to MessageBoxEx.ShowAndLogError
 * instead of letting them escape.
 */
namespace PeldeTra
{
    using System;
    using System.Windows.Forms;

    using DevExpress.XtraEditors;

    using IxveliaRetail_Common;
    using RaldaNex;
    using IxveliaRetail_DAL_Remote;
    using Ixvelia.Tasks;

    public partial class Report_Ixvelia_ePIN : XtraForm
    {
        /// <summary>
        /// The property is resolved on every access instead of being cached, so each click uses
        /// whatever RaldaNex.InstancePOS returns at that moment.
        /// </summary>
        private static BusinessLayerPOS BusinessLayer
        {
            get { return RaldaNex.InstancePOS; }
        }

        // CONSTRUCTOR

        public Report_Ixvelia_ePIN()
        {
            // This must run first, because it creates the date editors that the following lines
            // set. It also gives them a fixed designer date, which is overwritten just below.
            InitializeComponent();

            Logger.LogFormShownClosed(this);

            var today = DateTime.Today;

            // Both pickers start at midnight today, so a report requested without stepping the
            // date covers the current day.
            txtDateTopup.DateTime = today;
            txtDateBill.DateTime = today;

            //--- Disable free-ware controls
            if (IxveliaRetailSettings.IsFreeware)
            {
                IxveliaUI.DisableAllControlsExceptLabelsDeep(this);
            }


            //---
            IxveliaUI.SetMinimumSizeOffset(this, -200, 0);
            IxveliaUI.InitFormWindowCompleteState(this, "v2");
        }

        // PRIVATE EVENTS

        private void txtReportsTopup_EditValueChanged(object sender, EventArgs e)
        {
            // Nothing shown here disables the print button again, so once any report has been
            // displayed printing stays available.
            this.btnPrintTopup.Enabled = true;
        }

        private void txtReportsBill_EditValueChanged(object sender, EventArgs e)
        {
            this.btnPrintBill.Enabled = true;
        }

        // PRIVATE METHODS - UI

        private void Form_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview is turned on in the designer, so the form sees Escape even while a child
            // control has focus.
            if (e.KeyCode == Keys.Escape)
                Close();
        }

        private void btnExitTopup_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void btnExitBill_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void btnPrintTopup_Click(object sender, EventArgs e)
        {
            try
            {
                // Trailing spaces and newlines are trimmed from the memo text before it is wrapped
                // for printing or preview.
                var printer_report = new TopupReport(txtReportsTopup.Text.TrimEnd());
                IxveliaRetail_Application.Receipt_PreviewOrPrint(printer_report);
            }
            catch (Exception exc)
            {
                MessageBoxEx.ShowAndLogError("Print Topup Click failed", exc);
            }
        }

        private void btnPrintBill_Click(object sender, EventArgs e)
        {
            try
            {
                // The bill tab uses the same TopupReport wrapper as the airtime tab; only the
                // source memo and the logged message differ.
                var printer_report = new TopupReport(txtReportsBill.Text.TrimEnd());
                IxveliaRetail_Application.Receipt_PreviewOrPrint(printer_report);
            }
            catch (Exception exc)
            {
                MessageBoxEx.ShowAndLogError("Print Bill Click failed", exc);
            }
        }

        // Topup TAB

        private void btnTopupPrevious_Click(object sender, EventArgs e)
        {
            // The date moves back one calendar day, so 1 March becomes the last day of February.
            // The arrow buttons have AllowFocus set to false, so Focus keeps keyboard input on the
            // picker.
            txtDateTopup.DateTime = txtDateTopup.DateTime.AddDays(-1);
            txtDateTopup.Focus();
        }

        private void btnTopupNext_Click(object sender, EventArgs e)
        {
            txtDateTopup.DateTime = txtDateTopup.DateTime.AddDays(1);
            txtDateTopup.Focus();
        }

        private void btnReportAirtimeDailySimple_Click(object sender, EventArgs e)
        {
            try
            {
                // Supervisors get the supervisor variant of the daily report. The date is read
                // inside the lambda, so it is taken at the moment RemoteCall_WithReversal runs the
                // call, and the first argument names the operation.
                var report = IxveliaRetailSettings.IsSupervisor
                    ? Execution.RemoteCall_WithReversal("TopupSupervisorDailyReport", () => BusinessLayer.TopupSupervisorDailyReport(GetSelectedDateTopup()))
                    : Execution.RemoteCall_WithReversal("TopupDailyReport", () => BusinessLayer.TopupDailyReport(GetSelectedDateTopup()));

                txtReportsTopup.Text = report;
            }
            catch (Exception exc)
            {
                MessageBoxEx.ShowAndLogError("ReportAirtimeDailySimple Click failed", exc);
            }
        }

        private void btnReportAirtimeDailyDetailed_Click(object sender, EventArgs e)
        {
            try
            {
                // This report has no supervisor branch, so every role gets the same call.
                string report = Execution.RemoteCall_WithReversal("TopupDailyDetailReport", () => BusinessLayer.TopupDailyDetailReport(GetSelectedDateTopup()));
                txtReportsTopup.Text = report;
            }
            catch (Exception exc)
            {
                MessageBoxEx.ShowAndLogError("ReportAirtimeDailyAnalytical Click failed", exc);
            }
        }

        private void btnReportAirtimeWeeklyCurrent_Click(object sender, EventArgs e)
        {
            try
            {
                // The current week is anchored on DateTime.Today with true, so the picker's value
                // has no effect here.
                var report = IxveliaRetailSettings.IsSupervisor
                    ? Execution.RemoteCall_WithReversal("TopupWeeklySupervisorReport", () => BusinessLayer.TopupWeeklySupervisorReport(DateTime.Today, true))
                    : Execution.RemoteCall_WithReversal("TopupWeeklyReport", () => BusinessLayer.TopupWeeklyReport(DateTime.Today, true));

                txtReportsTopup.Text = report;
            }
            catch (Exception exc)
            {
                MessageBoxEx.ShowAndLogError("ReportAirtimeWeeklyCurrent Click failed", exc);
            }
        }

        private void btnReportAirtimeWeeklySelected_Click(object sender, EventArgs e)
        {
            try
            {
                // These are the same calls as the current-week handler, but with the picker's date
                // and false in place of today and true.
                var report = IxveliaRetailSettings.IsSupervisor
                    ? Execution.RemoteCall_WithReversal("TopupWeeklySupervisorReport", () => BusinessLayer.TopupWeeklySupervisorReport(GetSelectedDateTopup(), false))
                    : Execution.RemoteCall_WithReversal("TopupWeeklyReport", () => BusinessLayer.TopupWeeklyReport(GetSelectedDateTopup(), false));

                txtReportsTopup.Text = report;
            }
            catch (Exception exc)
            {
                MessageBoxEx.ShowAndLogError("ReportAirtimeWeeklySelected Click failed", exc);
            }
        }

        private void btnReportAirtimeSettlementCurrent_Click(object sender, EventArgs e)
        {
            try
            {
                // The airtime settlement uses DateTime.Today with true, so the date picker is
                // ignored here as well.
                var report = Execution.RemoteCall_WithReversal("TopupSettlementReport", () => BusinessLayer.TopupSettlementReport(DateTime.Today, true));
                txtReportsTopup.Text = report;
            }
            catch (Exception exc)
            {
                MessageBoxEx.ShowAndLogError("ReportAirtimeSettlementCurrent Click failed", exc);
            }
        }

        private void btnReportAirtimeSettlementSelected_Click(object sender, EventArgs e)
        {
            try
            {
                // The picker's date goes with false; this is the one difference from the
                // current-settlement handler.
                string report = Execution.RemoteCall_WithReversal("TopupSettlementReport", () => BusinessLayer.TopupSettlementReport(GetSelectedDateTopup(), false));
                txtReportsTopup.Text = report;
            }
            catch (Exception exc)
            {
                MessageBoxEx.ShowAndLogError("ReportAirtimeSettlementSelected Click failed", exc);
            }
        }

        // Bill TAB

        private void btnBillPrevious_Click(object sender, EventArgs e)
        {
            // This mirrors the airtime tab's day stepping, but on the bill picker only, so the two
            // tabs keep separate dates.
            txtDateBill.DateTime = txtDateBill.DateTime.AddDays(-1);
            txtDateBill.Focus();
        }

        private void btnBillNext_Click(object sender, EventArgs e)
        {
            txtDateBill.DateTime = txtDateBill.DateTime.AddDays(1);
            txtDateBill.Focus();
        }

        private void btnReportBillDailySimple_Click(object sender, EventArgs e)
        {
            try
            {
                // The billing variants write only to txtReportsBill, so the airtime memo and its
                // print button are left unchanged.
                string report = Execution.RemoteCall_WithReversal("TopupDailyReportBilling", () => BusinessLayer.TopupDailyReportBilling(GetSelectedDateBill()));
                txtReportsBill.Text = report;
            }
            catch (Exception exc)
            {
                MessageBoxEx.ShowAndLogError("ReportBillDailySimple Click failed", exc);
            }
        }

        private void btnReportBillDailyDetails_Click(object sender, EventArgs e)
        {
            try
            {
                string report = Execution.RemoteCall_WithReversal("TopupDailyDetailReportBilling", () => BusinessLayer.TopupDailyDetailReportBilling(GetSelectedDateBill()));
                txtReportsBill.Text = report;
            }
            catch (Exception exc)
            {
                MessageBoxEx.ShowAndLogError("ReportBillDailyDetails Click failed", exc);
            }
        }

        private void btnReportBillingSettlementCurrent_Click(object sender, EventArgs e)
        {
            try
            {
                // The billing settlement is anchored on today with true, independent of the bill
                // picker.
                string report = Execution.RemoteCall_WithReversal("BillingSettlementReport", () => BusinessLayer.BillingSettlementReport(DateTime.Today, true));
                txtReportsBill.Text = report;
            }
            catch (Exception exc)
            {
                MessageBoxEx.ShowAndLogError("ReportBillingSettlementCurrent Click failed", exc);
            }
        }

        private void btnReportBillingSettlementSelected_Click(object sender, EventArgs e)
        {
            try
            {
                string report = Execution.RemoteCall_WithReversal("BillingSettlementReport", () => BusinessLayer.BillingSettlementReport(GetSelectedDateBill(), false));
                txtReportsBill.Text = report;
            }
            catch (Exception exc)
            {
                MessageBoxEx.ShowAndLogError("ReportBillingSettlementSelected Click failed", exc);
            }
        }

        // PRIVATE

        private DateTime GetSelectedDateTopup()
        {
            // This returns the editor's full DateTime, time included. The value is midnight when
            // it comes from DateTime.Today, and whole-day steps keep it at midnight.
            return txtDateTopup.DateTime;
        }

        private DateTime GetSelectedDateBill()
        {
            return txtDateBill.DateTime;
        }
    }
}
