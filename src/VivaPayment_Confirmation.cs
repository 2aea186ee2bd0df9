/*
 * Form_Load reads VivaQueryResult, and in the final pass also VivaAmount and VivaGetFeesResult, so
 * the caller sets them, with FinalConfirmation, before showing the dialog. In the first pass OK
 * validates the amount field, asks the server for fees through Execution.RemoteCall_WithReversal
 * under a wait cursor, and only on success fills SelectedVivaAmount and SelectedVivaGetFeesResult
 * and closes with OK. A failed validation or call shows a message and keeps the dialog open. In
 * the final pass OK just closes, and Cancel closes with Cancel through CancelButton.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using IxveliaRetail_Common;
using IxveliaRetail_DAL_Remote;

namespace PeldeTra
{
    /// <summary>
    /// Shows a looked-up Viva order. The first pass takes the amount to pay and asks the server
    /// for its fees (SelectedVivaAmount, SelectedVivaGetFeesResult); the final pass shows amount,
    /// fees and total for the last confirmation.
    /// </summary>
    public class VivaPayment_Confirmation : XtraForm
    {
        private LabelControl lblDescription;
        private LabelControl lblAmount;
        private TextEdit txtAmount;
        private SimpleButton btnOK;
        private SimpleButton btnCancel;

        public VivaQueryResult VivaQueryResult { get; set; }
        public VivaGetFeesResult VivaGetFeesResult { get; set; }
        public decimal? VivaAmount { get; set; }
        public bool FinalConfirmation { get; set; }
        public VivaGetFeesResult SelectedVivaGetFeesResult { get; private set; }
        public decimal? SelectedVivaAmount { get; private set; }

        public VivaPayment_Confirmation()
        {
            InitializeComponent();
            Logger.LogFormShownClosed(this);
        }

        private void Form_Load(object sender, EventArgs e)
        {
            string currency = VivaEngine.GetCurrencyLiteral(VivaQueryResult.CurrencyName);
            LabelValueList list = new LabelValueList();
            list.Add("Επιχείρηση", VivaQueryResult.CompanyName);
            list.Add("Κωδικός πληρωμής", VivaQueryResult.OrderCode);
            list.Add("Ποσό εντολής", VivaQueryResult.Amount.ToString("#,0.00") + currency);
            if (FinalConfirmation)
            {
                // VivaAmount.Value throws if the amount is unset. The total adds the fee to the
                // amount paid, e.g. 50.00 + 1.20 prints as 51.20 followed by the currency literal.
                list.Add("Ποσό πληρωμής", VivaAmount.Value.ToString("#,0.00") + currency);
                list.Add("Προμήθεια", VivaGetFeesResult.TotalFee.ToString("#,0.00") + currency);
                list.Add("ΣΥΝΟΛΟ", (VivaAmount.Value + VivaGetFeesResult.TotalFee).ToString("#,0.00") + currency);
            }
            lblDescription.Text = list.ToString(40);

            // The amount is entered in the first pass only.
            lblAmount.Visible = txtAmount.Visible = !FinalConfirmation;
            // Prefilled with the order amount in "0.00" form, without the group separators used in
            // the labels above.
            txtAmount.Text = VivaQueryResult.Amount.ToString("0.00");
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (FinalConfirmation)
            {
                DialogResult = DialogResult.OK;
                return;
            }

            // lblAmount.Text names the field in the validator's message; decimal.MinValue means
            // the validator has already shown an error.
            decimal amount = IxveliaUI.ValidateCurrencySalesPositiveField(lblAmount.Text, txtAmount.Text, this);
            if (amount == decimal.MinValue) return;

            try
            {
                Cursor.Current = Cursors.WaitCursor;
                SelectedVivaGetFeesResult = Execution.RemoteCall_WithReversal("VivaGetFees", () =>
                {
                    VivaGetFeesResult result;
                    IxveliaRetailDAL_Remote.VivaGetFees(amount, out result);
                    return result;
                }, VivaGetFeesResult.InstanceToString);
                // There is no finally block, so the success path and each catch reset the cursor
                // themselves.
                Cursor.Current = Cursors.Default;
            }
            catch (TopupException exception)
            {
                Cursor.Current = Cursors.Default;
                MessageBoxEx.ShowExclamation_WithSupportButton(this, "Σφάλμα κατά τον υπολογισμό της προμήθειας.\n\nΜήνυμα: " + exception.Message, "VIVA PAYMENTS");
                return;
            }
            catch (Exception exception)
            {
                Cursor.Current = Cursors.Default;
                MessageBoxEx.ShowError(this, "Πρόβλημα κατά τον υπολογισμό της προμήθειας.", exception);
                return;
            }
            // Set only after the fee call returns, so a failed call leaves both Selected
            // properties as they were.
            SelectedVivaAmount = amount;
            DialogResult = DialogResult.OK;
        }

        private void InitializeComponent()
        {
            this.lblDescription = new LabelControl();
            this.lblAmount = new LabelControl();
            this.txtAmount = new TextEdit();
            this.btnOK = new SimpleButton();
            this.btnCancel = new SimpleButton();
            this.SuspendLayout();
            // 
            // lblDescription
            // 
            this.lblDescription.Font = new Font("Courier New", 10F, FontStyle.Bold);
            this.lblDescription.Location = new Point(9, 9);
            this.lblDescription.Name = "lblDescription";
            this.lblDescription.Size = new Size(400, 110);
            // 
            // lblAmount
            // 
            this.lblAmount.Location = new Point(9, 125);
            this.lblAmount.Name = "lblAmount";
            this.lblAmount.Size = new Size(400, 20);
            this.lblAmount.Text = "ΠΟΣΟ ΠΛΗΡΩΜΗΣ";
            // 
            // txtAmount
            // 
            this.txtAmount.Location = new Point(9, 148);
            this.txtAmount.Name = "txtAmount";
            this.txtAmount.Size = new Size(400, 30);
            this.txtAmount.TabIndex = 0;
            // 
            // btnOK
            // 
            this.btnOK.Image = Properties.Resources.button_ok_50_35;
            this.btnOK.Location = new Point(9, 195);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(180, 55);
            this.btnOK.TabIndex = 1;
            this.btnOK.Text = "Συνέχεια";
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Image = Properties.Resources.button_cancel_41_35;
            this.btnCancel.Location = new Point(229, 195);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(180, 55);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "Άκυρο";
            // 
            // VivaPayment_Confirmation
            // 
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(418, 259);
            this.Controls.Add(this.lblDescription);
            this.Controls.Add(this.lblAmount);
            this.Controls.Add(this.txtAmount);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.Font = new Font("Arial", 12F, FontStyle.Bold);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Name = "VivaPayment_Confirmation";
            this.ShowIcon = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "VIVA PAYMENTS - ΕΠΙΒΕΒΑΙΩΣΗ";
            this.Load += new EventHandler(this.Form_Load);
            this.ResumeLayout(false);
        }
    }
}
