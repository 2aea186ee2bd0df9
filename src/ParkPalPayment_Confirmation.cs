/*
 * Shows a read-only summary of a parking payment result so the user can confirm it or back out.
 * The caller must set ParkPalResult and Minutes before showing the form. Form_Load checks the
 * plate and zone, writes label/value rows into the rich edit box, fits the box and form heights,
 * and centres the form. Next closes with OK, while Cancel, Escape or the window close button end
 * with Cancel unless OK or Retry was already set.
 */
namespace PeldeTra
{
    using DevExpress.Utils;
    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.Controls;
    using DevExpress.XtraRichEdit;
    using IxveliaRetail_Common;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public class ParkPalPayment_Confirmation : XtraForm
    {
        /// <summary>
        /// InitializeComponent never assigns this container, so Dispose only releases it when
        /// something else has filled it.
        /// </summary>
        private IContainer components = null;
        private SimpleButton btnCancel;
        private LabelControl lblHeader;
        private RichEditControl txtDescription;
        private TitleLabel lblTitle;
        private SimpleButton btnNext;
        private LabelControl lblInfo;
        /// <summary>
        /// Form_Load reads this without a null check, so it must be set before the form is shown.
        /// </summary>
        private ParkPalOnlineResult _ParkPalResult;
        /// <summary>
        /// Shown as entered, with no range check; for example 30 displays as "30 '".
        /// </summary>
        private int _Minutes;

        public ParkPalPayment_Confirmation()
        {
            this.InitializeComponent();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            base.Close();
        }

        private void btnNext_Click(object sender, EventArgs e)
        {
            // DialogResult is set before Close, so Form_FormClosing sees OK and leaves it
            // unchanged.
            base.DialogResult = DialogResult.OK;
            base.Close();
        }

        /// <summary>
        /// The blank first and last rows pad the text. The amount uses "#,0.00", so 1234.5 shows as
        /// "1,234.50 €" in a culture with comma grouping. Heights are fitted only after the text
        /// has been written.
        /// </summary>
        private void DisplayQueryResult()
        {
            LabelValueList list = new LabelValueList();
            list.Add(" ", " ");
            list.Add("Αριθμός Κυκλοφορίας", this.ParkPalResult.plateNo);
            list.Add("Τομέας", this.ParkPalResult.pZone);
            list.Add("Χρόνος Στάθμευσης", this.Minutes.ToString() + " '");
            list.Add("Κόστος στάθμευσης", this.ParkPalResult.amount.ToString("#,0.00") + " €");
            list.Add(" ", " ");
            IxveliaUI.WriteLabelValueListToRichEditControl(list, this.txtDescription, 0x3a, false);
            IxveliaUI.SetControlHeightToText(this.txtDescription, true);
            IxveliaUI.AdjustFormHeight(this.lblInfo, this.btnNext);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void Form_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Closing by Cancel, Escape or the window button leaves DialogResult at None, which
            // becomes Cancel. Retry passes through, although nothing in this form sets it.
            if ((base.DialogResult != DialogResult.OK) && (base.DialogResult != DialogResult.Retry))
            {
                base.DialogResult = DialogResult.Cancel;
            }
        }

        /// <summary>
        /// KeyPreview is enabled in InitializeComponent, so Escape reaches the form even when a
        /// child control has focus.
        /// </summary>
        private void Form_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                base.Close();
            }
        }

        private void Form_Load(object sender, EventArgs e)
        {
            // Only the plate and zone are checked. The amount and Minutes are displayed whatever
            // their values.
            if (this.ParkPalResult.plateNo == null)
            {
                throw new InvalidOperationException("PlateNumber is not set");
            }
            if (this.ParkPalResult.pZone == null)
            {
                throw new InvalidOperationException("Sector is not set");
            }
            this.DisplayQueryResult();
            IxveliaUI.CenterToOwnerOrToScreen(this);
        }

        private void Form_Shown(object sender, EventArgs e)
        {
            // Shown fires after Load, so initial focus goes to Cancel rather than Next once the
            // form is visible.
            this.btnCancel.Focus();
        }

        /// <summary>
        /// AutoScaleMode is None, so these pixel positions are used as written until
        /// DisplayQueryResult adjusts the heights at load.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblHeader = new LabelControl();
            this.txtDescription = new RichEditControl();
            this.btnCancel = new SimpleButton();
            this.lblTitle = new TitleLabel();
            this.btnNext = new SimpleButton();
            this.lblInfo = new LabelControl();
            base.SuspendLayout();
            this.lblHeader.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.lblHeader.Appearance.Font = new Font("Arial", 15.75f, FontStyle.Regular, GraphicsUnit.Point, 0xa1);
            this.lblHeader.Appearance.Options.UseFont = true;
            this.lblHeader.Appearance.Options.UseTextOptions = true;
            this.lblHeader.Appearance.TextOptions.HAlignment = HorzAlignment.Near;
            this.lblHeader.AutoSizeMode = LabelAutoSizeMode.Vertical;
            this.lblHeader.Location = new Point(9, 0x68);
            this.lblHeader.Margin = new Padding(0, 10, 0, 5);
            this.lblHeader.Name = "lblHeader";
            this.lblHeader.Padding = new Padding(1, 0, 0, 0);
            this.lblHeader.Size = new Size(0x2a2, 0x18);
            this.lblHeader.TabIndex = 1;
            this.lblHeader.Text = "ΣΤΟΙΧΕΙΑ   ΕΙΣΠΡΑΞΗΣ  ΤΕΛΩΝ  ΣΤΑΘΜΕΥΣΗΣ";
            this.txtDescription.ActiveViewType = RichEditViewType.Simple;
            this.txtDescription.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.txtDescription.Appearance.Text.Font = new Font("Courier New", 14.25f, FontStyle.Bold);
            this.txtDescription.Appearance.Text.Options.UseFont = true;
            this.txtDescription.Appearance.Text.Options.UseImage = true;
            this.txtDescription.Appearance.Text.Options.UseTextOptions = true;
            this.txtDescription.Appearance.Text.TextOptions.WordWrap = WordWrap.Wrap;
            this.txtDescription.BorderStyle = BorderStyles.Simple;
            this.txtDescription.Location = new Point(9, 0x85);
            this.txtDescription.Margin = new Padding(0, 0, 0, 10);
            this.txtDescription.Name = "txtDescription";
            this.txtDescription.Options.Hyperlinks.ShowToolTip = false;
            this.txtDescription.Options.VerticalScrollbar.Visibility = RichEditScrollbarVisibility.Hidden;
            this.txtDescription.ReadOnly = true;
            this.txtDescription.Size = new Size(0x2a2, 310);
            this.txtDescription.TabIndex = 2;
            this.txtDescription.TabStop = false;
            this.txtDescription.Text = "txtDescription";
            this.txtDescription.Views.SimpleView.Padding = new Padding(10, 5, 10, 5);
            this.btnCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnCancel.Appearance.Font = new Font("Arial", 12f, FontStyle.Bold, GraphicsUnit.Point, 0xa1);
            this.btnCancel.Appearance.Options.UseFont = true;
            this.btnCancel.Image = Properties.Resources.button_cancel_41_35;
            this.btnCancel.Location = new Point(0x1f7, 0x202);
            this.btnCancel.Margin = new Padding(0);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(180, 55);
            this.btnCancel.TabIndex = 7;
            this.btnCancel.Text = "Άκυρο ";
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            this.lblTitle.Dock = DockStyle.Top;
            this.lblTitle.Image = Properties.Resources.ppal_167_92;
            this.lblTitle.Location = new Point(0, 0);
            this.lblTitle.Margin = new Padding(3, 4, 3, 4);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.RightBorder = true;
            this.lblTitle.Size = new Size(0x2b4, 100);
            this.lblTitle.TabIndex = 0;
            this.btnNext.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.btnNext.Appearance.Font = new Font("Arial", 12f, FontStyle.Bold, GraphicsUnit.Point, 0xa1);
            this.btnNext.Appearance.Options.UseFont = true;
            this.btnNext.Image = Properties.Resources.button_ok_50_35;
            this.btnNext.Location = new Point(9, 0x202);
            this.btnNext.Margin = new Padding(0, 0, 10, 0);
            this.btnNext.Name = "btnNext";
            this.btnNext.Size = new Size(180, 55);
            this.btnNext.TabIndex = 4;
            this.btnNext.Text = "Συνέχεια";
            this.btnNext.Click += new EventHandler(this.btnNext_Click);
            this.lblInfo.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.lblInfo.Appearance.BackColor = Color.FromArgb(0xe0, 0xe0, 0xe0);
            this.lblInfo.Appearance.Font = new Font("Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0xa1);
            this.lblInfo.Appearance.Options.UseBackColor = true;
            this.lblInfo.Appearance.Options.UseFont = true;
            this.lblInfo.Appearance.Options.UseTextOptions = true;
            this.lblInfo.Appearance.TextOptions.VAlignment = VertAlignment.Top;
            this.lblInfo.Appearance.TextOptions.WordWrap = WordWrap.NoWrap;
            this.lblInfo.AutoSizeMode = LabelAutoSizeMode.Vertical;
            this.lblInfo.BorderStyle = BorderStyles.Simple;
            this.lblInfo.Location = new Point(9, 0x1c5);
            this.lblInfo.Margin = new Padding(0, 0, 0, 10);
            this.lblInfo.Name = "lblInfo";
            this.lblInfo.Padding = new Padding(5);
            this.lblInfo.Size = new Size(0x2a2, 0x26);
            this.lblInfo.TabIndex = 3;
            this.lblInfo.Text = "Σημείωση:\r\nΕλέγξτε ότι τα στοιχεία είναι σωστά, και πατήστε Συνέχεια.\r\n";
            base.AutoScaleMode = AutoScaleMode.None;
            base.ClientSize = new Size(0x2b4, 0x242);
            base.Controls.Add(this.lblTitle);
            base.Controls.Add(this.txtDescription);
            base.Controls.Add(this.btnCancel);
            base.Controls.Add(this.lblHeader);
            base.Controls.Add(this.lblInfo);
            base.Controls.Add(this.btnNext);
            base.FormBorderStyle = FormBorderStyle.FixedSingle;
            base.KeyPreview = true;
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "ParkPalPayment_Confirmation";
            base.ShowIcon = false;
            base.ShowInTaskbar = false;
            base.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "ΕΙΣΠΡΑΞΗ  ΤΕΛΩΝ  ΣΤΑΘΜΕΥΣΗΣ";
            base.Load += new EventHandler(this.Form_Load);
            base.Shown += new EventHandler(this.Form_Shown);
            base.KeyUp += new KeyEventHandler(this.Form_KeyUp);
            base.FormClosing += new FormClosingEventHandler(this.Form_FormClosing);
            base.ResumeLayout(false);
        }

        public ParkPalOnlineResult ParkPalResult
        {
            get => 
                this._ParkPalResult;
            set => 
                this._ParkPalResult = value;
        }

        public int Minutes
        {
            get => 
                this._Minutes;
            set => 
                this._Minutes = value;
        }
    }
}
