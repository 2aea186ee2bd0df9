/*
 * The constructor refills the fields from the saved registry credentials and the show-password
 * setting. The OK handler waits for the serial-number thread, then calls Login_Five with the typed
 * values. On success it stores or clears the remembered credentials before it sets the dialog
 * result.
 */
using System;
using System.Windows.Forms;
using IxveliaRetail_Common;
using IxveliaRetail_DAL_Remote;

namespace PeldeTra
{
    /// <summary>
    /// Takes the username and password and logs in with them and the local serial numbers. OK
    /// only when the server accepts them and the terminal needs no activation.
    /// </summary>
    public class LoginForm : DevExpress.XtraEditors.XtraForm
    {
        private DevExpress.XtraEditors.LabelControl lblUsername;
        private DevExpress.XtraEditors.LabelControl lblPassword;
        private DevExpress.XtraEditors.TextEdit txtUsername;
        private DevExpress.XtraEditors.TextEdit txtPassword;
        private DevExpress.XtraEditors.CheckEdit chkRememberMe;
        private DevExpress.XtraEditors.CheckEdit chkShowPassword;
        private DevExpress.XtraEditors.SimpleButton btnOK;
        private DevExpress.XtraEditors.SimpleButton btnCancel;

        public LoginForm()
        {
            InitializeComponent();

            // A null RememberMe means nothing is stored, and the checkbox mirrors that.
            RegistrySettings.Credentials credentials = RegistrySettings.RememberMe;
            chkRememberMe.Checked = credentials != null;
            if (credentials != null)
            {
                txtUsername.Text = credentials.Username;
                txtPassword.Text = credentials.Password;
            }
            // InitializeComponent has already wired CheckedChanged, so setting true here runs the
            // handler and unmasks the password. If the value stays false, no event fires and the
            // designer's '*' mask already matches.
            chkShowPassword.Checked = RegistrySettings.LoginShowPassword;
        }

        private void chkShowPassword_CheckedChanged(object sender, EventArgs e)
        {
            // '\0' shows plain text. The choice is saved to the registry at once, not on OK.
            txtPassword.Properties.PasswordChar = chkShowPassword.Checked ? '\0' : '*';
            RegistrySettings.LoginShowPassword = chkShowPassword.Checked;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // The serial numbers are sent with the login, so their thread must have finished.
            RaldaNex.ClientSerialEngine.JoinBackgroundThread_AndThrowExceptionIfOccured(true);
            Cursor = Cursors.WaitCursor;
            bool isLogin = IxveliaRetailDAL_Remote.Login_Five(txtUsername.Text, txtPassword.Text, IxveliaRetailSettings.LocalSerialNumbers);
            Cursor = Cursors.Default;
            if (!isLogin)
            {
                // btnOK has no DialogResult of its own, so returning here leaves the dialog open
                // for another try.
                MessageBoxEx.ShowExclamation(this, "Λάθος όνομα χρήστη ή κωδικός πρόσβασης.", "LOGIN");
                return;
            }
            // Saved after any accepted login, even one that then needs activation. Unchecking the
            // box clears the stored pair by writing null.
            RegistrySettings.RememberMe = chkRememberMe.Checked ? new RegistrySettings.Credentials(txtUsername.Text, txtPassword.Text) : null;
            if (IxveliaRetailSettings.RemoteNeedActivation)
            {
                MessageBoxEx.ShowExclamation(this, "Activation needed!", "LOGIN");
                // The same result the cancel button gives, so the caller sees it as a declined
                // login.
                DialogResult = DialogResult.Cancel;
                return;
            }
            DialogResult = DialogResult.OK;
        }

        private void InitializeComponent()
        {
            this.lblUsername = new DevExpress.XtraEditors.LabelControl();
            this.lblPassword = new DevExpress.XtraEditors.LabelControl();
            this.txtUsername = new DevExpress.XtraEditors.TextEdit();
            this.txtPassword = new DevExpress.XtraEditors.TextEdit();
            this.chkRememberMe = new DevExpress.XtraEditors.CheckEdit();
            this.chkShowPassword = new DevExpress.XtraEditors.CheckEdit();
            this.btnOK = new DevExpress.XtraEditors.SimpleButton();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.SuspendLayout();
            // 
            // lblUsername
            // 
            this.lblUsername.Location = new System.Drawing.Point(12, 18);
            this.lblUsername.Name = "lblUsername";
            this.lblUsername.Text = "Όνομα χρήστη:";
            // 
            // lblPassword
            // 
            this.lblPassword.Location = new System.Drawing.Point(12, 52);
            this.lblPassword.Name = "lblPassword";
            this.lblPassword.Text = "Κωδικός:";
            // 
            // txtUsername
            // 
            this.txtUsername.Location = new System.Drawing.Point(130, 15);
            this.txtUsername.Name = "txtUsername";
            this.txtUsername.Size = new System.Drawing.Size(200, 20);
            this.txtUsername.TabIndex = 0;
            // 
            // txtPassword
            // 
            this.txtPassword.Location = new System.Drawing.Point(130, 49);
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.Properties.PasswordChar = '*';
            this.txtPassword.Size = new System.Drawing.Size(200, 20);
            this.txtPassword.TabIndex = 1;
            // 
            // chkRememberMe
            // 
            this.chkRememberMe.Location = new System.Drawing.Point(128, 80);
            this.chkRememberMe.Name = "chkRememberMe";
            this.chkRememberMe.Properties.Caption = "Απομνημόνευση";
            this.chkRememberMe.Size = new System.Drawing.Size(200, 19);
            this.chkRememberMe.TabIndex = 2;
            // 
            // chkShowPassword
            // 
            this.chkShowPassword.Location = new System.Drawing.Point(128, 105);
            this.chkShowPassword.Name = "chkShowPassword";
            this.chkShowPassword.Properties.Caption = "Εμφάνιση κωδικού";
            this.chkShowPassword.Size = new System.Drawing.Size(200, 19);
            this.chkShowPassword.TabIndex = 3;
            this.chkShowPassword.CheckedChanged += new System.EventHandler(this.chkShowPassword_CheckedChanged);
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(130, 140);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(95, 35);
            this.btnOK.TabIndex = 4;
            this.btnOK.Text = "ΕΙΣΟΔΟΣ";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(235, 140);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(95, 35);
            this.btnCancel.TabIndex = 5;
            this.btnCancel.Text = "ΑΚΥΡΟ";
            // 
            // LoginForm
            // 
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(344, 188);
            this.Controls.Add(this.lblUsername);
            this.Controls.Add(this.lblPassword);
            this.Controls.Add(this.txtUsername);
            this.Controls.Add(this.txtPassword);
            this.Controls.Add(this.chkRememberMe);
            this.Controls.Add(this.chkShowPassword);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "LoginForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "QuateBex - ΕΙΣΟΔΟΣ";
            this.ResumeLayout(false);
        }
    }
}
