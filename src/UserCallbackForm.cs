/*
 * Collects one non-empty line of text from the clerk, sends it to the server through a remote call
 * and shows the outcome. Process shows the form and calls the given InsertCall with the trimmed
 * text inside Execution.RemoteCall_WithReversal. It then reports an exception, a zero error code
 * or a non-zero one in separate message boxes. The protected constructor and Process let other
 * captions, labels and calls reuse the form.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using RaldaNex;

namespace PeldeTra
{
    /// <summary>
    /// Asks the clerk for one text and sends it to the server: a callback request here, a card to
    /// check in UserCheckCard. The server's answer is shown.
    /// </summary>
    public class UserCallbackForm : XtraForm
    {
        protected delegate void InsertCall(string text, out int errorCode, out string message);

        private LabelControl lblText;
        private TextEdit txtText;
        private SimpleButton btnOK;
        private SimpleButton btnCancel;

        public UserCallbackForm() : this("Επικοινωνήστε μαζί μου", "ΘΕΜΑ ΕΠΙΚΟΙΝΩΝΙΑΣ")
        {
        }

        protected UserCallbackForm(string caption, string label)
        {
            InitializeComponent();
            Text = caption;
            lblText.Text = label;
            Logger.LogFormShownClosed(this);
        }

        public static void ProcessUserCallback(Form owner)
        {
            Process(owner, new UserCallbackForm(), "InsertCallbackEvent", BusinessLayerPOS.InsertCallbackEvent);
        }

        protected static void Process(Form owner, UserCallbackForm form, string methodName, InsertCall call)
        {
            // The form is disposed however Process leaves, including after a cancelled dialog or a
            // failed call.
            using (form)
            {
                if (IxveliaUI.ShowDialog(form, owner) != DialogResult.OK)
                    return;

                // These get starting values because the lambda assigns them only if the call runs.
                int errorCode = 0;
                string message = null;
                try
                {
                    Execution.RemoteCall_WithReversal(methodName, () => call(form.txtText.Text.Trim(), out errorCode, out message));
                }
                catch (Exception ex)
                {
                    MessageBoxEx.ShowError(owner, "Πρόβλημα κατά την αποστολή.", form.Text, ex);
                    return;
                }

                // Error code 0 is success; otherwise the server's message tells why.
                if (errorCode == 0)
                    MessageBoxEx.ShowInfo(owner, message ?? "Το αίτημά σας καταχωρήθηκε.", form.Text);
                else
                    MessageBoxEx.ShowExclamation(owner, message, form.Text);
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Text made only of whitespace counts as empty; the form stays open and the error
            // names the field by its label.
            if (txtText.Text.Trim().Length == 0)
            {
                MessageBoxEx.ShowExclamation(this, "Συμπληρώστε το πεδίο " + lblText.Text + ".", Text);
                return;
            }
            DialogResult = DialogResult.OK;
            Close();
        }

        private void InitializeComponent()
        {
            lblText = new LabelControl();
            txtText = new TextEdit();
            btnOK = new SimpleButton();
            btnCancel = new SimpleButton();
            SuspendLayout();
            lblText.Location = new Point(12, 12);
            lblText.Name = "lblText";
            lblText.Size = new Size(360, 16);
            txtText.Location = new Point(12, 34);
            txtText.Name = "txtText";
            txtText.Size = new Size(360, 24);
            txtText.TabIndex = 0;
            btnOK.Location = new Point(12, 74);
            btnOK.Name = "btnOK";
            btnOK.Size = new Size(170, 40);
            btnOK.TabIndex = 1;
            btnOK.Text = "Αποστολή";
            btnOK.Click += new EventHandler(btnOK_Click);
            btnCancel.DialogResult = DialogResult.Cancel;
            btnCancel.Location = new Point(202, 74);
            btnCancel.Name = "btnCancel";
            btnCancel.Size = new Size(170, 40);
            btnCancel.TabIndex = 2;
            btnCancel.Text = "Άκυρο";
            AcceptButton = btnOK;
            CancelButton = btnCancel;
            ClientSize = new Size(384, 126);
            Controls.Add(lblText);
            Controls.Add(txtText);
            Controls.Add(btnOK);
            Controls.Add(btnCancel);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = GetType().Name;
            ResumeLayout(false);
        }
    }
}
