/*
 * Lets the user pick a skin and choose whether window positions are remembered, saving both to
 * RegistrySettings on OK; Cancel saves nothing.
 */
using System;
using System.Windows.Forms;

namespace PeldeTra
{
    /// <summary>
    /// The user's preferences: the skin and whether window positions are remembered.
    /// </summary>
    public class SettingsTerminalUserEdit : DevExpress.XtraEditors.XtraForm
    {
        private DevExpress.XtraEditors.LabelControl lblSkin;
        /// <summary>
        /// This is a drop-down list, so only the seven listed skin names can be picked.
        /// </summary>
        private System.Windows.Forms.ComboBox cmbSkin;
        private DevExpress.XtraEditors.CheckEdit chkRememberWindowsState;
        private DevExpress.XtraEditors.SimpleButton btnOK;
        private DevExpress.XtraEditors.SimpleButton btnCancel;

        public SettingsTerminalUserEdit()
        {
            InitializeComponent();

            cmbSkin.Text = RegistrySettings.LookAndFeelSkinName;
            chkRememberWindowsState.Checked = RegistrySettings.RememberWindowsState;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            RegistrySettings.LookAndFeelSkinName = cmbSkin.Text;
            RegistrySettings.RememberWindowsState = chkRememberWindowsState.Checked;
            // The running instance reloads the user settings after the registry writes, and the
            // chosen skin is then applied to the open UI at once.
            RaldaNex.RaldaNex.InstancePOS.LoadTerminalUserSettings();
            IxveliaUI.SetLookAndFeelSkinName(cmbSkin.Text);
            DialogResult = DialogResult.OK;
        }

        private void InitializeComponent()
        {
            this.lblSkin = new DevExpress.XtraEditors.LabelControl();
            this.cmbSkin = new System.Windows.Forms.ComboBox();
            this.chkRememberWindowsState = new DevExpress.XtraEditors.CheckEdit();
            this.btnOK = new DevExpress.XtraEditors.SimpleButton();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.SuspendLayout();
            // 
            // lblSkin
            // 
            this.lblSkin.Location = new System.Drawing.Point(12, 18);
            this.lblSkin.Name = "lblSkin";
            this.lblSkin.Text = "Εμφάνιση";
            // 
            // cmbSkin
            // 
            this.cmbSkin.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSkin.Items.AddRange(new object[] { "Caramel", "Money Twins", "Lilian", "The Asphalt World", "iMaginary", "Black", "Blue" });
            this.cmbSkin.Location = new System.Drawing.Point(130, 15);
            this.cmbSkin.Name = "cmbSkin";
            this.cmbSkin.Size = new System.Drawing.Size(200, 21);
            this.cmbSkin.TabIndex = 0;
            // 
            // chkRememberWindowsState
            // 
            this.chkRememberWindowsState.Location = new System.Drawing.Point(128, 48);
            this.chkRememberWindowsState.Name = "chkRememberWindowsState";
            this.chkRememberWindowsState.Properties.Caption = "Απομνημόνευση θέσης παραθύρων";
            this.chkRememberWindowsState.Size = new System.Drawing.Size(220, 19);
            this.chkRememberWindowsState.TabIndex = 1;
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(130, 85);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(105, 35);
            this.btnOK.TabIndex = 2;
            this.btnOK.Text = "ΑΠΟΘΗΚΕΥΣΗ";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(243, 85);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(105, 35);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "ΑΚΥΡΟ";
            // 
            // SettingsTerminalUserEdit
            // 
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(362, 134);
            this.Controls.Add(this.lblSkin);
            this.Controls.Add(this.cmbSkin);
            this.Controls.Add(this.chkRememberWindowsState);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SettingsTerminalUserEdit";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "ΠΡΟΤΙΜΗΣΕΙΣ";
            this.ResumeLayout(false);
        }
    }
}
