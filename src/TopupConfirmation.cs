/*
 * Modal WinForms dialog that asks the user to confirm a prepaid-card purchase for one product,
 * returning OK from the print button and Cancel otherwise. The constructor removes the money-safe
 * block and shifts the lower controls up. It shows the security warning at most once every two
 * hours, tracked through a shared registry timestamp. Load then fills in product-specific text and
 * adjusts the height.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using IxveliaRetail_Common;
using static IxveliaProductsXml.Products;

namespace PeldeTra
{
    public class TopupConfirmation : XtraForm
    {
        private System.ComponentModel.IContainer components = null;

        private LabelControl HeaderLabel;
        private SimpleButton OkButton;
        private SimpleButton CancelFormButton;
        private LabelControl InfoLabel;
        private LabelControl DescriptionLabel;
        private LabelControl labelControl1;
        private LabelControl IxveliaLogoLabel;
        private LabelControl WarningLabel;
        private PictureBox WarningPicture1;
        private PictureBox WarningPicture2;
        private LabelControl MoneySafeLabel;
        private PictureBox MoneySafePicture;

        Item product;

        #region Constructors

        /// <summary>
        /// InitializeComponent must run before any control is touched. A null product throws
        /// ArgumentNullException before any control is created.
        /// </summary>
        public TopupConfirmation(Item product)
        {
            if (product == null)
                throw new ArgumentNullException("product");

            this.product = product;
            InitializeComponent();

            Logger.LogFormShownClosed(this, "(topupId:" + product.TopupId + ", " + "description:" + product.Name + ")");

            // With designer sizes this is 103 + 10 + 0 = 113, so InfoLabel moves from 245 to 132,
            // MoneySafeLabel's old top. The bottom-anchored buttons follow the shrinking form.
            int deltaHeight = this.MoneySafeLabel.Height + this.MoneySafeLabel.Margin.Top + this.MoneySafeLabel.Margin.Bottom;
            this.MoneySafeLabel.Visible = false;
            this.MoneySafePicture.Visible = false;
            this.Height -= deltaHeight;
            InfoLabel.Top -= deltaHeight;
            WarningLabel.Top -= deltaHeight;
            WarningPicture1.Top -= deltaHeight;
            WarningPicture2.Top -= deltaHeight;

            //SecurityWarning Label		
            bool showSecurityWarningLabel =
                 RegistrySettings.SecurityWarningShownDate < DateTime.Now.AddHours(-2);

            // Example: last shown at 10:00 and now 11:30 means 10:00 < 09:30 is false, so the
            // warning is hidden. At 12:30 it shows and the timestamp resets to now.
            if (showSecurityWarningLabel) {
                RegistrySettings.SecurityWarningShownDate = DateTime.Now;
            }
            else {
                WarningLabel.Visible = WarningPicture1.Visible = WarningPicture2.Visible = false;
                // With designer sizes this removes 116 + 0 + 10 = 126 pixels.
                this.Height -= WarningLabel.Height + WarningLabel.Margin.Top + WarningLabel.Margin.Bottom;
            }
        }
        #endregion

        #region Methods

        private void Form_Load(object sender, EventArgs e)
        {
            // For these three TopupId values, a no-cancellation notice is placed before the
            // default note text.
            if (product.TopupId == 297 || product.TopupId == 298 || product.TopupId == 299)
            {
                this.InfoLabel.Text = "ΠΡΟΣΟΧΗ! \r\nΟι κάρτες Parking δεν ακυρώνονται. \r\n" +
                    "Σημείωση:\r\nΓια να προμηθευτείτε το προϊόν και να εκτυπώσετε τις οδηγίες ενεργοποίησης, πατήστε το κουμπί Εκτύπωση.\r\n" +
                    "Η εκτύπωση θα γίνει στον εκτυπωτή που έχετε ορίσει στις Ρυθμίσεις.";
            }
            DescriptionLabel.Text = product.ButtonText;

            // Runs last in Load, so it sees InfoLabel's final text.
            IxveliaUI.AdjustFormHeight(InfoLabel, OkButton);
        }

        /// <summary>
        /// This works because KeyPreview is set, so the form receives Escape before the focused
        /// control does.
        /// </summary>
        private void Form_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
                Close();
        }

        private void Form_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Escape, Cancel and the title-bar close all arrive here without OK, so callers only
            // ever see OK or Cancel.
            if (DialogResult != System.Windows.Forms.DialogResult.OK)
                DialogResult = System.Windows.Forms.DialogResult.Cancel;
        }

        private void WarningLabel_VisibleChanged(object sender, EventArgs e)
        {
            // The icons follow the label once the form is shown.
            this.WarningPicture1.Visible = this.WarningLabel.Visible;
            this.WarningPicture2.Visible = this.WarningLabel.Visible;
        }

        private void OkButton_Click(object sender, EventArgs e)
        {
            // This is set before Close so that FormClosing keeps OK instead of overwriting it.
            DialogResult = System.Windows.Forms.DialogResult.OK;
            Close();
        }

        private void ExitButton_Click(object sender, EventArgs e)
        {
            Close();
        }
        #endregion

        #region Overrided methods

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the dialog centred on the owner and returns its result. A null product throws
        /// before anything is shown.
        /// </summary>
        public static DialogResult ShowDialog(IWin32Window owner, Item product)
        {
            return new TopupConfirmation(product) { StartPosition = FormStartPosition.CenterParent }.ShowDialog(owner);
        }
        #endregion

        #region Designer

        /// <summary>
        /// Designer layout: the positions here are the full layout, before the constructor hides
        /// blocks and shifts controls up.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TopupConfirmation));
            this.HeaderLabel = new LabelControl();
            this.InfoLabel = new LabelControl();
            this.DescriptionLabel = new LabelControl();
            this.labelControl1 = new LabelControl();
            this.IxveliaLogoLabel = new LabelControl();
            this.WarningLabel = new LabelControl();
            this.MoneySafeLabel = new LabelControl();
            this.WarningPicture2 = new PictureBox();
            this.MoneySafePicture = new PictureBox();
            this.WarningPicture1 = new PictureBox();
            this.OkButton = new SimpleButton();
            this.CancelFormButton = new SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.WarningPicture2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.MoneySafePicture)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.WarningPicture1)).BeginInit();
            this.SuspendLayout();
            // 
            // HeaderLabel
            // 
            this.HeaderLabel.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.HeaderLabel.Appearance.Font = new Font("Arial", 15.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(161)));
            this.HeaderLabel.Appearance.Options.UseFont = true;
            this.HeaderLabel.Appearance.Options.UseTextOptions = true;
            this.HeaderLabel.Appearance.TextOptions.HAlignment = HorzAlignment.Center;
            this.HeaderLabel.AutoSizeMode = LabelAutoSizeMode.Vertical;
            this.HeaderLabel.Location = new Point(10, 10);
            this.HeaderLabel.Margin = new Padding(0);
            this.HeaderLabel.Name = "HeaderLabel";
            this.HeaderLabel.Size = new Size(572, 24);
            this.HeaderLabel.TabIndex = 0;
            this.HeaderLabel.Text = "ΠΡΟΜΗΘΕΙΑ ΠΡΟΠΛΗΡΩΜΕΝΗΣ ΚΑΡΤΑΣ";
            // 
            // InfoLabel
            // 
            this.InfoLabel.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.InfoLabel.Appearance.BackColor = Color.FromArgb(224, 224, 224);
            this.InfoLabel.Appearance.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(161)));
            this.InfoLabel.Appearance.Options.UseBackColor = true;
            this.InfoLabel.Appearance.Options.UseFont = true;
            this.InfoLabel.Appearance.Options.UseTextOptions = true;
            this.InfoLabel.Appearance.TextOptions.VAlignment = VertAlignment.Top;
            this.InfoLabel.Appearance.TextOptions.WordWrap = WordWrap.Wrap;
            this.InfoLabel.AutoSizeMode = LabelAutoSizeMode.Vertical;
            this.InfoLabel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.InfoLabel.Location = new Point(10, 245);
            this.InfoLabel.Margin = new Padding(0, 10, 0, 10);
            this.InfoLabel.Name = "InfoLabel";
            this.InfoLabel.Padding = new Padding(5);
            this.InfoLabel.Size = new Size(572, 51);
            this.InfoLabel.TabIndex = 5;
            this.InfoLabel.Text = "Σημείωση:\r\nΓια να προμηθευτείτε το προϊόν και να εκτυπώσετε τις οδηγίες ενεργοποίησης, πατήστε το κουμπί Εκτύπωση.\r\nΗ εκτύπωση θα γίνει στον εκτυπωτή που έχετε ορίσει στις Ρυθμίσεις.";
            // 
            // DescriptionLabel
            // 
            this.DescriptionLabel.Appearance.BackColor = Color.White;
            this.DescriptionLabel.Appearance.Font = new Font("Arial", 14.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(161)));
            this.DescriptionLabel.Appearance.ForeColor = Color.Red;
            this.DescriptionLabel.Appearance.Options.UseBackColor = true;
            this.DescriptionLabel.Appearance.Options.UseFont = true;
            this.DescriptionLabel.Appearance.Options.UseForeColor = true;
            this.DescriptionLabel.Appearance.Options.UseTextOptions = true;
            this.DescriptionLabel.Appearance.TextOptions.HAlignment = HorzAlignment.Center;
            this.DescriptionLabel.Appearance.TextOptions.WordWrap = WordWrap.Wrap;
            this.DescriptionLabel.AutoSizeMode = LabelAutoSizeMode.None;
            this.DescriptionLabel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.DescriptionLabel.Location = new Point(252, 55);
            this.DescriptionLabel.Margin = new Padding(0);
            this.DescriptionLabel.Name = "DescriptionLabel";
            this.DescriptionLabel.Size = new Size(330, 67);
            this.DescriptionLabel.TabIndex = 3;
            this.DescriptionLabel.Text = "Περιγραφή Περιγραφή";
            // 
            // labelControl1
            // 
            this.labelControl1.Appearance.Font = new Font("Arial", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(161)));
            this.labelControl1.Appearance.Options.UseFont = true;
            this.labelControl1.Location = new Point(252, 40);
            this.labelControl1.Margin = new Padding(0, 0, 0, 1);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new Size(37, 14);
            this.labelControl1.TabIndex = 13;
            this.labelControl1.Text = "ΚΑΡΤΑ";
            // 
            // IxveliaLogoLabel
            // 
            this.IxveliaLogoLabel.Appearance.BackColor = Color.White;
            this.IxveliaLogoLabel.Appearance.Image = global::PeldeTra.Properties.Resources.quateBex_Logo_Small;
            this.IxveliaLogoLabel.Appearance.Options.UseBackColor = true;
            this.IxveliaLogoLabel.Appearance.Options.UseImage = true;
            this.IxveliaLogoLabel.AutoSizeMode = LabelAutoSizeMode.None;
            this.IxveliaLogoLabel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.IxveliaLogoLabel.Location = new Point(10, 42);
            this.IxveliaLogoLabel.Margin = new Padding(0, 0, 10, 0);
            this.IxveliaLogoLabel.Name = "IxveliaLogoLabel";
            this.IxveliaLogoLabel.Size = new Size(232, 80);
            this.IxveliaLogoLabel.TabIndex = 14;
            // 
            // WarningLabel
            // 
            this.WarningLabel.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.WarningLabel.Appearance.BackColor = Color.FromArgb(255, 255, 192);
            this.WarningLabel.Appearance.Font = new Font("Tahoma", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(161)));
            this.WarningLabel.Appearance.ForeColor = Color.DarkRed;
            this.WarningLabel.Appearance.ImageAlign = ContentAlignment.MiddleLeft;
            this.WarningLabel.Appearance.Options.UseBackColor = true;
            this.WarningLabel.Appearance.Options.UseFont = true;
            this.WarningLabel.Appearance.Options.UseForeColor = true;
            this.WarningLabel.Appearance.Options.UseTextOptions = true;
            this.WarningLabel.Appearance.TextOptions.VAlignment = VertAlignment.Top;
            this.WarningLabel.Appearance.TextOptions.WordWrap = WordWrap.Wrap;
            this.WarningLabel.AutoSizeMode = LabelAutoSizeMode.Vertical;
            this.WarningLabel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.WarningLabel.ImageAlignToText = ImageAlignToText.LeftCenter;
            this.WarningLabel.Location = new Point(10, 306);
            this.WarningLabel.Margin = new Padding(0, 0, 0, 10);
            this.WarningLabel.Name = "WarningLabel";
            this.WarningLabel.Padding = new Padding(80, 5, 78, 5);
            this.WarningLabel.Size = new Size(572, 116);
            this.WarningLabel.TabIndex = 5;
            this.WarningLabel.Text = resources.GetString("WarningLabel.Text");
            this.WarningLabel.VisibleChanged += new EventHandler(this.WarningLabel_VisibleChanged);
            // 
            // MoneySafeLabel
            // 
            this.MoneySafeLabel.Appearance.BackColor = Color.FromArgb(255, 255, 192);
            this.MoneySafeLabel.Appearance.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(161)));
            this.MoneySafeLabel.Appearance.ImageAlign = ContentAlignment.MiddleLeft;
            this.MoneySafeLabel.Appearance.Options.UseBackColor = true;
            this.MoneySafeLabel.Appearance.Options.UseFont = true;
            this.MoneySafeLabel.Appearance.Options.UseTextOptions = true;
            this.MoneySafeLabel.Appearance.TextOptions.WordWrap = WordWrap.Wrap;
            this.MoneySafeLabel.AutoSizeMode = LabelAutoSizeMode.None;
            this.MoneySafeLabel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.MoneySafeLabel.Location = new Point(10, 132);
            this.MoneySafeLabel.Margin = new Padding(0, 10, 0, 0);
            this.MoneySafeLabel.Name = "MoneySafeLabel";
            this.MoneySafeLabel.Padding = new Padding(186, 0, 10, 0);
            this.MoneySafeLabel.Size = new Size(572, 103);
            this.MoneySafeLabel.TabIndex = 14;
            this.MoneySafeLabel.Text = resources.GetString("MoneySafeLabel.Text");
            // 
            // WarningPicture2
            // 
            this.WarningPicture2.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.WarningPicture2.BackColor = Color.FromArgb(255, 255, 192);
            this.WarningPicture2.Image = ((Image)(resources.GetObject("WarningPicture2.Image")));
            this.WarningPicture2.Location = new Point(509, 332);
            this.WarningPicture2.Name = "WarningPicture2";
            this.WarningPicture2.Size = new Size(64, 64);
            this.WarningPicture2.SizeMode = PictureBoxSizeMode.AutoSize;
            this.WarningPicture2.TabIndex = 15;
            this.WarningPicture2.TabStop = false;
            // 
            // MoneySafePicture
            // 
            this.MoneySafePicture.BackColor = Color.FromArgb(255, 255, 192);
            this.MoneySafePicture.Image = ((Image)(resources.GetObject("MoneySafePicture.Image")));
            this.MoneySafePicture.Location = new Point(19, 154);
            this.MoneySafePicture.Name = "MoneySafePicture";
            this.MoneySafePicture.Size = new Size(166, 60);
            this.MoneySafePicture.SizeMode = PictureBoxSizeMode.AutoSize;
            this.MoneySafePicture.TabIndex = 15;
            this.MoneySafePicture.TabStop = false;
            // 
            // WarningPicture1
            // 
            this.WarningPicture1.BackColor = Color.FromArgb(255, 255, 192);
            this.WarningPicture1.Image = ((Image)(resources.GetObject("WarningPicture1.Image")));
            this.WarningPicture1.Location = new Point(19, 332);
            this.WarningPicture1.Name = "WarningPicture1";
            this.WarningPicture1.Size = new Size(64, 64);
            this.WarningPicture1.SizeMode = PictureBoxSizeMode.AutoSize;
            this.WarningPicture1.TabIndex = 15;
            this.WarningPicture1.TabStop = false;
            // 
            // OkButton
            // 
            this.OkButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.OkButton.Appearance.Font = new Font("Arial", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(161)));
            this.OkButton.Appearance.Options.UseFont = true;
            this.OkButton.Image = global::PeldeTra.Properties.Resources.printer_52_48;
            this.OkButton.Location = new Point(10, 432);
            this.OkButton.Margin = new Padding(0);
            this.OkButton.Name = "OkButton";
            this.OkButton.Size = new Size(180, 55);
            this.OkButton.TabIndex = 6;
            this.OkButton.Text = "Εκτύπωση ";
            this.OkButton.Click += new EventHandler(this.OkButton_Click);
            // 
            // CancelFormButton
            // 
            this.CancelFormButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.CancelFormButton.Appearance.Font = new Font("Arial", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(161)));
            this.CancelFormButton.Appearance.Options.UseFont = true;
            this.CancelFormButton.Image = global::PeldeTra.Properties.Resources.button_cancel_40_35;
            this.CancelFormButton.Location = new Point(402, 432);
            this.CancelFormButton.Margin = new Padding(0);
            this.CancelFormButton.Name = "CancelFormButton";
            this.CancelFormButton.Size = new Size(180, 55);
            this.CancelFormButton.TabIndex = 7;
            this.CancelFormButton.Text = "Άκυρο  ";
            this.CancelFormButton.Click += new EventHandler(this.ExitButton_Click);
            // 
            // TopupConfirmation
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.ClientSize = new Size(592, 497);
            this.Controls.Add(this.WarningPicture2);
            this.Controls.Add(this.MoneySafePicture);
            this.Controls.Add(this.WarningPicture1);
            this.Controls.Add(this.OkButton);
            this.Controls.Add(this.CancelFormButton);
            this.Controls.Add(this.MoneySafeLabel);
            this.Controls.Add(this.IxveliaLogoLabel);
            this.Controls.Add(this.DescriptionLabel);
            this.Controls.Add(this.labelControl1);
            this.Controls.Add(this.WarningLabel);
            this.Controls.Add(this.InfoLabel);
            this.Controls.Add(this.HeaderLabel);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "TopupConfirmation";
            this.Padding = new Padding(10);
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "ΠΡΟΜΗΘΕΙΑ ΠΡΟΠΛΗΡΩΜΕΝΗΣ ΚΑΡΤΑΣ";
            this.Load += new EventHandler(this.Form_Load);
            this.FormClosing += new FormClosingEventHandler(this.Form_FormClosing);
            this.KeyDown += new KeyEventHandler(this.Form_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.WarningPicture2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.MoneySafePicture)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.WarningPicture1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
