/*
 * Checks a paysafecard barcode against the amount the customer says it holds before a direct
 * payment. OK validates the barcode and a positive amount, and requires a whole amount unless
 * topupId is 445. It then queries the server with a fresh request id through a reversible remote
 * call. Only if the server's TopupPrice equals the entered amount are the barcode, the typed
 * amount text and the server result exposed through the properties, and the dialog returns OK.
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
    /// Asks for the customer's paysafecard barcode and the amount, and looks the barcode up on the
    /// server. OK only when the server's amount for the barcode is the amount entered.
    /// </summary>
    public class PaysafeDirect_DataEntry : XtraForm
    {
        private LabelControl lblBarcode;
        private TextEdit txtBarcode;
        private LabelControl lblAmount;
        private TextEdit txtAmount;
        private SimpleButton btnOK;
        private SimpleButton btnCancel;
        /// <summary>
        /// Fixed at construction; it picks the product for the query and whether fractional amounts
        /// pass.
        /// </summary>
        private int topupId;

        public string paysafeDirectBarcode { get; private set; }
        public string amountOfPayment { get; private set; }
        public IxveliaRetailTopup SelectedPaysafeResult { get; private set; }

        public PaysafeDirect_DataEntry(int topupId)
        {
            this.topupId = topupId;
            InitializeComponent();
            Logger.LogFormShownClosed(this, "(topupId:" + topupId + ")");
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            string barcode = IxveliaUI.ValidateRequiredStringField(lblBarcode.Text, txtBarcode.Text, this);
            if (barcode == null) return;
            decimal amount = IxveliaUI.ValidateCurrencySalesPositiveField(lblAmount.Text, txtAmount.Text, this);
            // decimal.MinValue marks a failed validation, so the form stays open.
            if (amount == decimal.MinValue) return;
            // Only TopupId 445 takes any amount; the other products are sold in whole euros.
            if (topupId != 445 && amount != decimal.Truncate(amount))
            {
                // For example, 12.50 is refused here for any product but 445, while 12.00 passes
                // because Truncate leaves it equal.
                IxveliaUI.ShowValidationError("Το πεδίο " + lblAmount.Text + " πρέπει να είναι ακέραιο ποσό.", this);
                return;
            }

            IxveliaRetailTopup result;
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                // A new request id is taken on every OK click, so retrying after an error sends a
                // different id.
                int requestId = RegistrySettings.GetNextRequestId();
                result = Execution.RemoteCall_WithReversal("PaysafeQuery", () =>
                {
                    IxveliaRetailTopup queryResult;
                    IxveliaRetailDAL_Remote.PaysafeQuery(topupId, barcode, requestId.ToString(), out queryResult);
                    return queryResult;
                }, IxveliaRetailTopup.InstanceToString);
                Cursor.Current = Cursors.Default;
            }
            catch (TopupException exception)
            {
                Cursor.Current = Cursors.Default;
                MessageBoxEx.ShowExclamation_WithSupportButton(this, "Σφάλμα κατά τον έλεγχο του barcode.\n\nΜήνυμα: " + exception.Message, "PAYSAFE DIRECT / CASH");
                return;
            }
            catch (Exception exception)
            {
                Cursor.Current = Cursors.Default;
                MessageBoxEx.ShowError(this, "Πρόβλημα κατά τον έλεγχο του barcode.", exception);
                return;
            }
            // Compared as decimals, so 20 and 20.00 match. A mismatch keeps the form open and the
            // result is not stored.
            if (result.TopupPrice != amount)
            {
                IxveliaUI.ShowValidationError("Το ποσό δεν αντιστοιχεί στο barcode.", this);
                return;
            }

            paysafeDirectBarcode = barcode;
            // Keeps the typed text, trimmed, rather than reformatting amount, so a typed 20.00
            // stays 20.00 here.
            amountOfPayment = txtAmount.Text.Trim();
            SelectedPaysafeResult = result;
            DialogResult = DialogResult.OK;
        }

        private void InitializeComponent()
        {
            this.lblBarcode = new LabelControl();
            this.txtBarcode = new TextEdit();
            this.lblAmount = new LabelControl();
            this.txtAmount = new TextEdit();
            this.btnOK = new SimpleButton();
            this.btnCancel = new SimpleButton();
            this.SuspendLayout();
            // 
            // lblBarcode
            // 
            this.lblBarcode.Location = new Point(9, 9);
            this.lblBarcode.Name = "lblBarcode";
            this.lblBarcode.Size = new Size(400, 20);
            this.lblBarcode.Text = "BARCODE";
            // 
            // txtBarcode
            // 
            this.txtBarcode.Location = new Point(9, 32);
            this.txtBarcode.Name = "txtBarcode";
            this.txtBarcode.Size = new Size(400, 30);
            this.txtBarcode.TabIndex = 0;
            // 
            // lblAmount
            // 
            this.lblAmount.Location = new Point(9, 72);
            this.lblAmount.Name = "lblAmount";
            this.lblAmount.Size = new Size(400, 20);
            this.lblAmount.Text = "ΠΟΣΟ";
            // 
            // txtAmount
            // 
            this.txtAmount.Location = new Point(9, 95);
            this.txtAmount.Name = "txtAmount";
            this.txtAmount.Size = new Size(400, 30);
            this.txtAmount.TabIndex = 1;
            // 
            // btnOK
            // 
            this.btnOK.Image = Properties.Resources.button_ok_50_35;
            this.btnOK.Location = new Point(9, 140);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(180, 55);
            this.btnOK.TabIndex = 2;
            this.btnOK.Text = "Συνέχεια";
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Image = Properties.Resources.button_cancel_41_35;
            this.btnCancel.Location = new Point(229, 140);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(180, 55);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "Άκυρο";
            // 
            // PaysafeDirect_DataEntry
            // 
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(418, 204);
            this.Controls.Add(this.lblBarcode);
            this.Controls.Add(this.txtBarcode);
            this.Controls.Add(this.lblAmount);
            this.Controls.Add(this.txtAmount);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.Font = new Font("Arial", 12F, FontStyle.Bold);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Name = "PaysafeDirect_DataEntry";
            this.ShowIcon = false;
            this.Text = "PAYSAFE DIRECT / CASH";
            this.ResumeLayout(false);
        }
    }
}
