/*
 * Base confirmation dialog: subclasses supply the rows through Details, and the form's caption
 * becomes the title. OK and Cancel just close it with their dialog results; the payment is left to
 * whoever showed it.
 */
namespace PeldeTra
{
    using DevExpress.XtraEditors;
    using IxveliaRetail_Common;
    using System;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// Shows what the server answered for the code (Details); OK pays it.
    /// </summary>
    public abstract class Payment_Confirmation : XtraForm
    {
        private TitleLabel TitleLabel;
        private LabelControl lblDetails;
        private SimpleButton btnOK;
        private SimpleButton btnCancel;

        protected Payment_Confirmation()
        {
            InitializeComponent();
        }

        protected abstract LabelValueList Details();

        private void Payment_Confirmation_Load(object sender, EventArgs e)
        {
            TitleLabel.Title = Text;
            // Details runs at Load, not in the constructor, so fields a subclass sets after
            // construction, such as ParkNet's plate and minutes, are already in place.
            lblDetails.Text = Details().ToString(40);
        }

        private void InitializeComponent()
        {
            this.TitleLabel = new TitleLabel();
            this.lblDetails = new LabelControl();
            this.btnOK = new SimpleButton();
            this.btnCancel = new SimpleButton();
            this.SuspendLayout();
            // 
            // TitleLabel
            // 
            this.TitleLabel.Dock = DockStyle.Top;
            this.TitleLabel.Name = "TitleLabel";
            this.TitleLabel.Size = new Size(426, 60);
            // 
            // lblDetails
            // 
            this.lblDetails.Appearance.Font = new Font("Courier New", 11.25F, FontStyle.Bold);
            this.lblDetails.AutoSizeMode = LabelAutoSizeMode.None;
            this.lblDetails.Location = new Point(9, 76);
            this.lblDetails.Name = "lblDetails";
            this.lblDetails.Size = new Size(408, 120);
            // 
            // btnOK
            // 
            this.btnOK.Appearance.Font = new Font("Arial", 12F, FontStyle.Bold);
            this.btnOK.DialogResult = DialogResult.OK;
            this.btnOK.Location = new Point(9, 210);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(175, 67);
            this.btnOK.TabIndex = 0;
            this.btnOK.Text = "Πληρωμή";
            // 
            // btnCancel
            // 
            this.btnCancel.Appearance.Font = new Font("Arial", 12F, FontStyle.Bold);
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new Point(238, 210);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(179, 67);
            this.btnCancel.TabIndex = 1;
            this.btnCancel.Text = "Άκυρο";
            // 
            // Payment_Confirmation
            // 
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(426, 286);
            this.Controls.Add(this.TitleLabel);
            this.Controls.Add(this.lblDetails);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.Name = "Payment_Confirmation";
            this.Load += new EventHandler(this.Payment_Confirmation_Load);
            this.ResumeLayout(false);
        }
    }
}
