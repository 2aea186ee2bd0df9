/*
 * Confirmation step before an envelope is sent: the caller passes the destination name and POD,
 * the form shows them above a fixed note, and its two buttons close it as OK or Cancel.
 */
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace PeldeTra
{
    /// <summary>
    /// Shows the destination and POD of the envelope about to be sent; Συνέχεια returns OK,
    /// anything else Cancel.
    /// </summary>
    public class AcsActivateShipment_Confirmation : XtraForm
    {
        private LabelControl lblDescription;
        private LabelControl lblInfo;
        private SimpleButton btnOK;
        private SimpleButton btnCancel;

        public AcsActivateShipment_Confirmation(string productName, decimal pod)
        {
            InitializeComponent();
            Logger.LogFormShownClosed(this);

            lblDescription.Text = "ΠΡΟΟΡΙΣΜΟΣ: " + productName + "\r\nΑΡΙΘΜΟΣ ΑΠΟΣΤΟΛΗΣ: " + pod;
        }

        /// <summary>
        /// There is no AcceptButton, and Άκυρο is first in tab order, so Enter at opening presses
        /// Άκυρο.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblDescription = new LabelControl();
            this.lblInfo = new LabelControl();
            this.btnOK = new SimpleButton();
            this.btnCancel = new SimpleButton();
            this.SuspendLayout();
            // 
            // lblDescription
            // 
            this.lblDescription.Location = new Point(9, 9);
            this.lblDescription.Name = "lblDescription";
            this.lblDescription.Size = new Size(400, 60);
            // 
            // lblInfo
            // 
            this.lblInfo.Location = new Point(9, 79);
            this.lblInfo.Name = "lblInfo";
            this.lblInfo.Size = new Size(400, 60);
            this.lblInfo.Text = "Σημείωση:\r\nΕλέγξτε ότι τα στοιχεία είναι σωστά,\r\nκαι πατήστε Συνέχεια.";
            // 
            // btnOK
            // 
            this.btnOK.DialogResult = DialogResult.OK;
            this.btnOK.Image = Properties.Resources.button_ok_50_35;
            this.btnOK.Location = new Point(9, 149);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(180, 55);
            this.btnOK.TabIndex = 1;
            this.btnOK.Text = "Συνέχεια";
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Image = Properties.Resources.button_cancel_41_35;
            this.btnCancel.Location = new Point(229, 149);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(180, 55);
            this.btnCancel.TabIndex = 0;
            this.btnCancel.Text = "Άκυρο";
            // 
            // AcsActivateShipment_Confirmation
            // 
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(418, 213);
            this.Controls.Add(this.lblDescription);
            this.Controls.Add(this.lblInfo);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.Font = new Font("Arial", 12F, FontStyle.Bold);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Name = "AcsActivateShipment_Confirmation";
            this.ShowIcon = false;
            this.Text = "ACS KIOSK EXPRESS - ΕΠΙΒΕΒΑΙΩΣΗ ΑΠΟΣΤΟΛΗΣ";
            this.ResumeLayout(false);
        }
    }
}
