/*
 * Confirmation dialog for a validated bill: the constructor builds a label/value list from the
 * product and the server's result, leaving out an empty barcode, payment code or beneficiary. The
 * list is shown in a fixed-width font, and the caller takes the button pressed as the dialog
 * result.
 */
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using IxveliaRetail_Common;
using static IxveliaProductsXml.Products;

namespace PeldeTra
{
    /// <summary>
    /// Shows the bill as the server validated it. Pay gives OK, pay by card (shown only with the
    /// Otro card option) gives Yes, and Cancel, Escape or the close box give Cancel.
    /// </summary>
    public class BillingConfirmation : XtraForm
    {
        private LabelControl HeaderLabel;
        private LabelControl DescriptionLabel;
        private SimpleButton OkButton;
        private SimpleButton CardButton;
        private SimpleButton CancelFormButton;

        public BillingConfirmation(Item product, BillValidateResult result)
        {
            InitializeComponent();
            Logger.LogFormShownClosed(this, "(product:" + product.BillerId + ")");

            LabelValueList list = new LabelValueList();
            list.Add("ΠΑΡΟΧΟΣ", product.Name.ToUpper());
            if (!string.IsNullOrEmpty(result.Barcode1)) list.Add("BARCODE", result.Barcode1);
            if (!string.IsNullOrEmpty(result.PaymentCode)) list.Add("ΚΩΔΙΚΟΣ ΠΛΗΡΩΜΗΣ", result.PaymentCode);
            if (!string.IsNullOrEmpty(result.CustomerName)) list.Add("ΔΙΚΑΙΟΥΧΟΣ", result.CustomerName);
            // The amount is always listed, formatted with the sales currency setting and followed
            // by a euro sign.
            list.Add("ΠΟΣΟ ΛΟΓΑΡΙΑΣΜΟΥ", result.PaymentAmount.ToString(IxveliaRetailSettings.FormatCurrencySales) + " €");
            DescriptionLabel.Text = list.ToString(40);

            // The card button needs both Otro settings on; while it is hidden, the dialog cannot
            // return Yes.
            CardButton.Visible = IxveliaRetailSettings.OtroEnabled && IxveliaRetailSettings.OtroCardEnabled;
        }

        /// <summary>Shows the dialog and returns the clerk's choice.</summary>
        public DialogResult Show(IWin32Window owner, Item product, BillValidateResult result)
        {
            // Returns OK, Yes or Cancel according to the button pressed; the dialog is shown
            // through the shared IxveliaUI helper.
            return IxveliaUI.ShowDialog(this, owner);
        }

        private void InitializeComponent()
        {
            this.HeaderLabel = new LabelControl();
            this.DescriptionLabel = new LabelControl();
            this.OkButton = new SimpleButton();
            this.CardButton = new SimpleButton();
            this.CancelFormButton = new SimpleButton();
            this.SuspendLayout();
            // 
            // HeaderLabel
            // 
            this.HeaderLabel.Appearance.Font = new Font("Arial", 15.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(161)));
            this.HeaderLabel.Appearance.Options.UseFont = true;
            this.HeaderLabel.AutoSizeMode = LabelAutoSizeMode.None;
            this.HeaderLabel.Location = new Point(10, 10);
            this.HeaderLabel.Name = "HeaderLabel";
            this.HeaderLabel.Size = new Size(572, 30);
            this.HeaderLabel.TabIndex = 0;
            this.HeaderLabel.Text = "ΕΠΙΒΕΒΑΙΩΣΗ ΣΤΟΙΧΕΙΩΝ ΛΟΓΑΡΙΑΣΜΟΥ";
            // 
            // DescriptionLabel
            // 
            this.DescriptionLabel.Appearance.Font = new Font("Courier New", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(161)));
            this.DescriptionLabel.Appearance.Options.UseFont = true;
            this.DescriptionLabel.AutoSizeMode = LabelAutoSizeMode.None;
            this.DescriptionLabel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.DescriptionLabel.Location = new Point(10, 50);
            this.DescriptionLabel.Name = "DescriptionLabel";
            this.DescriptionLabel.Size = new Size(572, 150);
            this.DescriptionLabel.TabIndex = 1;
            // 
            // OkButton
            // 
            this.OkButton.Appearance.Font = new Font("Arial", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(161)));
            this.OkButton.Appearance.Options.UseFont = true;
            this.OkButton.DialogResult = DialogResult.OK;
            this.OkButton.Image = global::PeldeTra.Properties.Resources.button_ok_48_35;
            this.OkButton.Location = new Point(10, 210);
            this.OkButton.Name = "OkButton";
            this.OkButton.Size = new Size(180, 55);
            this.OkButton.TabIndex = 2;
            this.OkButton.Text = "Πληρωμή ";
            // 
            // CardButton
            // 
            this.CardButton.Appearance.Font = new Font("Arial", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(161)));
            this.CardButton.Appearance.Options.UseFont = true;
            this.CardButton.DialogResult = DialogResult.Yes;
            this.CardButton.Location = new Point(206, 210);
            this.CardButton.Name = "CardButton";
            this.CardButton.Size = new Size(180, 55);
            this.CardButton.TabIndex = 3;
            this.CardButton.Text = "Πληρωμή με κάρτα";
            // 
            // CancelFormButton
            // 
            this.CancelFormButton.Appearance.Font = new Font("Arial", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(161)));
            this.CancelFormButton.Appearance.Options.UseFont = true;
            this.CancelFormButton.DialogResult = DialogResult.Cancel;
            this.CancelFormButton.Image = global::PeldeTra.Properties.Resources.button_cancel_40_35;
            this.CancelFormButton.Location = new Point(402, 210);
            this.CancelFormButton.Name = "CancelFormButton";
            this.CancelFormButton.Size = new Size(180, 55);
            this.CancelFormButton.TabIndex = 4;
            this.CancelFormButton.Text = "Άκυρο  ";
            // 
            // BillingConfirmation
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.CancelButton = this.CancelFormButton;
            this.ClientSize = new Size(592, 275);
            this.Controls.Add(this.CancelFormButton);
            this.Controls.Add(this.CardButton);
            this.Controls.Add(this.OkButton);
            this.Controls.Add(this.DescriptionLabel);
            this.Controls.Add(this.HeaderLabel);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "BillingConfirmation";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "ΕΞΟΦΛΗΣΗ ΛΟΓΑΡΙΑΣΜΟΥ";
            this.ResumeLayout(false);
        }
    }
}
