/*
 * Fixed-size dialog with a read-only licence text. Each button closes the form with its own
 * DialogResult, and Escape maps to Cancel, so the caller reads the ShowDialog result.
 */
using System.Windows.Forms;

namespace PeldeTra
{
    /// <summary>
    /// Shows the software licence; OK accepts it, Cancel declines it and ends the start.
    /// </summary>
    public class LicenseConfirmation : DevExpress.XtraEditors.XtraForm
    {
        private DevExpress.XtraEditors.MemoEdit txtLicense;
        private DevExpress.XtraEditors.SimpleButton btnOK;
        private DevExpress.XtraEditors.SimpleButton btnCancel;

        public LicenseConfirmation()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.txtLicense = new DevExpress.XtraEditors.MemoEdit();
            this.btnOK = new DevExpress.XtraEditors.SimpleButton();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.SuspendLayout();
            // 
            // txtLicense
            // 
            this.txtLicense.Location = new System.Drawing.Point(12, 12);
            this.txtLicense.Name = "txtLicense";
            this.txtLicense.Properties.ReadOnly = true;
            this.txtLicense.Size = new System.Drawing.Size(460, 260);
            this.txtLicense.TabStop = false;
            this.txtLicense.Text = "ΑΔΕΙΑ ΧΡΗΣΗΣ ΛΟΓΙΣΜΙΚΟΥ\r\n\r\n"
                + "Το λογισμικό παραχωρείται για χρήση μόνο στο τερματικό για το οποίο έχει ενεργοποιηθεί. "
                + "Απαγορεύεται η αντιγραφή, η τροποποίηση και η διάθεσή του σε τρίτους. "
                + "Οι συναλλαγές εκτελούνται μέσω του κεντρικού διακομιστή και καταγράφονται.\r\n\r\n"
                + "Πατώντας ΑΠΟΔΟΧΗ δηλώνετε ότι αποδέχεστε τους όρους.";
            // 
            // btnOK
            // 
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(252, 282);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(105, 35);
            this.btnOK.TabIndex = 0;
            this.btnOK.Text = "ΑΠΟΔΟΧΗ";
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(367, 282);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(105, 35);
            this.btnCancel.TabIndex = 1;
            this.btnCancel.Text = "ΑΠΟΡΡΙΨΗ";
            // 
            // LicenseConfirmation
            // 
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(484, 329);
            this.Controls.Add(this.txtLicense);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "LicenseConfirmation";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "QuateBex - ΑΔΕΙΑ ΧΡΗΣΗΣ";
            this.ResumeLayout(false);
        }
    }
}
