/*
 * Builds a fixed dialog whose label shows the program name and version, then the terminal type,
 * remote username and remote serial number from the settings; its one button closes it as OK.
 */
using System.Windows.Forms;
using IxveliaRetail_Common;

namespace PeldeTra
{
    /// <summary>
    /// The program's version and the terminal it is signed in as.
    /// </summary>
    public class AboutBox : DevExpress.XtraEditors.XtraForm
    {
        private DevExpress.XtraEditors.LabelControl lblInfo;
        private DevExpress.XtraEditors.SimpleButton btnOK;

        public AboutBox()
        {
            InitializeComponent();

            // The settings are read once, here in the constructor, so later changes show only in a
            // new AboutBox.
            lblInfo.Text = "QuateBex\r\n" + IxveliaRetail_Application.IxveliaRetailVersion + "\r\n\r\n"
                + "Κατάστημα: " + IxveliaRetailSettings.TerminalType + "\r\n"
                + "Χρήστης: " + IxveliaRetailSettings.RemoteUsername + "\r\n"
                + "Τερματικό: " + IxveliaRetailSettings.RemoteSerialNumber;
        }

        private void InitializeComponent()
        {
            this.lblInfo = new DevExpress.XtraEditors.LabelControl();
            this.btnOK = new DevExpress.XtraEditors.SimpleButton();
            this.SuspendLayout();
            // 
            // lblInfo
            // 
            this.lblInfo.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblInfo.Location = new System.Drawing.Point(12, 12);
            this.lblInfo.Name = "lblInfo";
            this.lblInfo.Size = new System.Drawing.Size(300, 110);
            // 
            // btnOK
            // 
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(212, 130);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(100, 35);
            this.btnOK.TabIndex = 0;
            this.btnOK.Text = "OK";
            // 
            // AboutBox
            // 
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnOK;
            this.ClientSize = new System.Drawing.Size(324, 177);
            this.Controls.Add(this.lblInfo);
            this.Controls.Add(this.btnOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AboutBox";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "ΣΧΕΤΙΚΑ";
            this.ResumeLayout(false);
        }
    }
}
