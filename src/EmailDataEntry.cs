/*
 * Dialog that takes the store's e-mail address and checks its form. On OK it saves the address and
 * the opt-in tick to the registry settings. Cancel closes the dialog through the button's own
 * DialogResult.
 */
using System;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace PeldeTra
{
    /// <summary>
    /// E-mail registration. OK stores the address in the registry, not yet sent; the caller then
    /// starts EmailRegistrationEngine.SubmitEmailIfNeeded.
    /// </summary>
    public class EmailDataEntry : XtraForm
    {
        private LabelControl lblEmail;
        private TextEdit txtEmail;
        private CheckEdit chkAccept;
        private SimpleButton btnOK;
        private SimpleButton btnCancel;

        public EmailDataEntry()
        {
            InitializeComponent();
            Logger.LogFormShownClosed(this);
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            string email = txtEmail.Text.Trim();
            if (!Regex.IsMatch(email, @"^[^@\s]+@[^@\s]+\.[^@\s.]+$"))
            {
                MessageBoxEx.ShowExclamation(this, "Η διεύθυνση e-Mail δεν είναι έγκυρη.", Text);
                return;
            }

            // Option 1 = address given.
            RegistrySettings.EmailRegistrationInfo = new RegistrySettings.EmailSettings(1, email, chkAccept.Checked, DateTime.Now, false);
            DialogResult = DialogResult.OK;
            Close();
        }

        private void InitializeComponent()
        {
            lblEmail = new LabelControl();
            txtEmail = new TextEdit();
            chkAccept = new CheckEdit();
            btnOK = new SimpleButton();
            btnCancel = new SimpleButton();
            SuspendLayout();
            lblEmail.Location = new Point(12, 12);
            lblEmail.Name = "lblEmail";
            lblEmail.Size = new Size(360, 16);
            lblEmail.Text = "e-MAIL ΚΑΤΑΣΤΗΜΑΤΟΣ";
            txtEmail.Location = new Point(12, 34);
            txtEmail.Name = "txtEmail";
            txtEmail.Size = new Size(360, 24);
            txtEmail.TabIndex = 0;
            chkAccept.Checked = true;
            chkAccept.Location = new Point(12, 66);
            chkAccept.Name = "chkAccept";
            chkAccept.Size = new Size(360, 20);
            chkAccept.TabIndex = 1;
            chkAccept.Text = "Επιθυμώ να λαμβάνω ενημερώσεις με e-Mail";
            btnOK.Location = new Point(12, 98);
            btnOK.Name = "btnOK";
            btnOK.Size = new Size(170, 40);
            btnOK.TabIndex = 2;
            btnOK.Text = "Καταχώρηση";
            btnOK.Click += new EventHandler(btnOK_Click);
            btnCancel.DialogResult = DialogResult.Cancel;
            btnCancel.Location = new Point(202, 98);
            btnCancel.Name = "btnCancel";
            btnCancel.Size = new Size(170, 40);
            btnCancel.TabIndex = 3;
            btnCancel.Text = "Άκυρο";
            AcceptButton = btnOK;
            CancelButton = btnCancel;
            ClientSize = new Size(384, 150);
            Controls.Add(lblEmail);
            Controls.Add(txtEmail);
            Controls.Add(chkAccept);
            Controls.Add(btnOK);
            Controls.Add(btnCancel);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "EmailDataEntry";
            Text = "Καταχώρηση e-Mail";
            ResumeLayout(false);
        }
    }
}
