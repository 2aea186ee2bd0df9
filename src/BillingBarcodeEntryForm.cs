/*
 * KeyPreview sends every key press to Form_KeyPress, which passes it to the scanner helper. When
 * the helper returns a whole code, the handler fills the box and clicks OK. btnOK_Click then turns
 * the trimmed text into barcodeScan before btnOK's OK result closes the dialog.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using IxveliaRetail_Common;
using static IxveliaProductsXml.Products;

namespace PeldeTra
{
    /// <summary>
    /// First step of a bill the product lets be scanned: the clerk scans the bill's barcode, or
    /// types it. OK gives the code as barcodeScan's payment code, or a null barcodeScan when the
    /// box is empty, so the bill is typed by hand; Cancel stops the payment.
    /// </summary>
    public class BillingBarcodeEntryForm : XtraForm
    {
        /// <summary>
        /// Set only by btnOK_Click. It stays null after Cancel and after OK with a blank box,
        /// because "   " trims to "".
        /// </summary>
        public BarcodeDataEntryResult barcodeScan;

        private LabelControl lblBarcode;
        private TextboxTouch txtBarcode;
        private SimpleButton btnOK;
        private SimpleButton btnCancel;

        public BillingBarcodeEntryForm(Item product)
        {
            InitializeComponent();
            Logger.LogFormShownClosed(this, "(product:" + product.BillerId + ")");
            Text += " " + product.Name.ToUpper();
        }

        // The form is shown only with a scanner: a whole scan fills the box and goes on, as OK.
        private void Form_KeyPress(object sender, KeyPressEventArgs e)
        {
            string code = IxveliaRetailScanner.ScannerKeyPress(e);
            if (!string.IsNullOrEmpty(code))
            {
                txtBarcode.Text = code;
                // PerformClick runs btnOK_Click and then closes the dialog through btnOK's OK
                // result, just as a real click does.
                btnOK.PerformClick();
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            string code = txtBarcode.Text.Trim();
            if (code != "")
            {
                barcodeScan = new BarcodeDataEntryResult { PaymentCode = code };
            }
        }

        private void InitializeComponent()
        {
            this.lblBarcode = new LabelControl();
            this.txtBarcode = new TextboxTouch();
            this.btnOK = new SimpleButton();
            this.btnCancel = new SimpleButton();
            this.SuspendLayout();
            // 
            // lblBarcode
            // 
            this.lblBarcode.Appearance.Font = new Font("Arial", 11.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(161)));
            this.lblBarcode.Appearance.Options.UseFont = true;
            this.lblBarcode.Location = new Point(10, 10);
            this.lblBarcode.Name = "lblBarcode";
            this.lblBarcode.Size = new Size(360, 18);
            this.lblBarcode.TabIndex = 0;
            this.lblBarcode.Text = "ΣΑΡΩΣΤΕ ΤΟ BARCODE ΤΟΥ ΛΟΓΑΡΙΑΣΜΟΥ";
            // 
            // txtBarcode
            // 
            this.txtBarcode.Location = new Point(10, 30);
            this.txtBarcode.Name = "txtBarcode";
            this.txtBarcode.Properties.Appearance.Font = new Font("Arial", 18F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(161)));
            this.txtBarcode.Properties.Appearance.Options.UseFont = true;
            this.txtBarcode.Properties.AutoHeight = false;
            this.txtBarcode.Properties.Buttons.Add(new DevExpress.XtraEditors.Controls.EditorButton());
            this.txtBarcode.Size = new Size(372, 38);
            this.txtBarcode.TabIndex = 1;
            // 
            // btnOK
            // 
            this.btnOK.Appearance.Font = new Font("Arial", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(161)));
            this.btnOK.Appearance.Options.UseFont = true;
            this.btnOK.DialogResult = DialogResult.OK;
            this.btnOK.Image = global::PeldeTra.Properties.Resources.button_ok_48_35;
            this.btnOK.Location = new Point(10, 80);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(181, 55);
            this.btnOK.TabIndex = 2;
            this.btnOK.Text = "Συνέχεια ";
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Appearance.Font = new Font("Arial", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(161)));
            this.btnCancel.Appearance.Options.UseFont = true;
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Image = global::PeldeTra.Properties.Resources.button_cancel_40_35;
            this.btnCancel.Location = new Point(201, 80);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(181, 55);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "Άκυρο  ";
            // 
            // BillingBarcodeEntryForm
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(392, 145);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.txtBarcode);
            this.Controls.Add(this.lblBarcode);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "BillingBarcodeEntryForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "ΕΞΟΦΛΗΣΗ ΛΟΓΑΡΙΑΣΜΟΥ";
            this.KeyPress += new KeyPressEventHandler(this.Form_KeyPress);
            this.ResumeLayout(false);
        }
    }
}
