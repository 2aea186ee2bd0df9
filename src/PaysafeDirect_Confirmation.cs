/*
 * Confirms a paysafecard direct payment. The constructor only stores the barcode; the label stays
 * empty until the caller passes the server's result to barcodeAmountSetter. That method sets
 * amountOfPayment from TopupPrice and fills the label with the barcode and the euro amount. OK and
 * Cancel close the form with their dialog results.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using IxveliaRetail_Common;

namespace PeldeTra
{
    /// <summary>
    /// Shows the barcode and the amount the server answered for it; Continue returns OK.
    /// </summary>
    public class PaysafeDirect_Confirmation : XtraForm
    {
        private LabelControl lblDescription;
        private SimpleButton btnOK;
        private SimpleButton btnCancel;

        public string directBarcode { get; set; }
        public string amountOfPayment { get; private set; }

        public PaysafeDirect_Confirmation(string barcode)
        {
            directBarcode = barcode;
            InitializeComponent();
            Logger.LogFormShownClosed(this);
        }

        /// <summary>
        /// The amount is kept as text without decimals when whole (e.g. "20"; "12,5" under el-GR).
        /// </summary>
        public void barcodeAmountSetter(string barcode, IxveliaRetailTopup paysafeResult)
        {
            amountOfPayment = paysafeResult.TopupPrice.ToString("0.##");
            LabelValueList list = new LabelValueList();
            list.Add("Barcode", barcode);
            // Uses the formatted amountOfPayment, so the label and the property show the same
            // text.
            list.Add("Ποσό", amountOfPayment + " €");
            lblDescription.Text = list.ToString(40);
        }

        private void InitializeComponent()
        {
            this.lblDescription = new LabelControl();
            this.btnOK = new SimpleButton();
            this.btnCancel = new SimpleButton();
            this.SuspendLayout();
            // 
            // lblDescription
            // 
            this.lblDescription.Font = new Font("Courier New", 10F, FontStyle.Bold);
            this.lblDescription.Location = new Point(9, 9);
            this.lblDescription.Name = "lblDescription";
            this.lblDescription.Size = new Size(400, 60);
            // 
            // btnOK
            // 
            this.btnOK.DialogResult = DialogResult.OK;
            this.btnOK.Image = Properties.Resources.button_ok_50_35;
            this.btnOK.Location = new Point(9, 80);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(180, 55);
            this.btnOK.TabIndex = 0;
            this.btnOK.Text = "Συνέχεια";
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Image = Properties.Resources.button_cancel_41_35;
            this.btnCancel.Location = new Point(229, 80);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(180, 55);
            this.btnCancel.TabIndex = 1;
            this.btnCancel.Text = "Άκυρο";
            // 
            // PaysafeDirect_Confirmation
            // 
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(418, 144);
            this.Controls.Add(this.lblDescription);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.Font = new Font("Arial", 12F, FontStyle.Bold);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Name = "PaysafeDirect_Confirmation";
            this.ShowIcon = false;
            this.Text = "PAYSAFE DIRECT / CASH - ΕΠΙΒΕΒΑΙΩΣΗ";
            this.ResumeLayout(false);
        }
    }
}
