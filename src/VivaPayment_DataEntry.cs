/*
 * OK validates that an order code was entered, then looks it up through
 * Execution.RemoteCall_WithReversal under a wait cursor. A TopupException is shown as a warning
 * with a support button, and any other exception as an error; either way the dialog stays open for
 * another try. Cancel closes without a result through CancelButton.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using IxveliaRetail_Common;
using IxveliaRetail_DAL_Remote;

namespace PeldeTra
{
    /// <summary>
    /// Asks for the code of a Viva payment order and looks the order up on the server. OK only
    /// with the order found (SelectedVivaQueryResult).
    /// </summary>
    public class VivaPayment_DataEntry : XtraForm
    {
        private LabelControl lblOrderCode;
        private TextEdit txtOrderCode;
        private SimpleButton btnOK;
        private SimpleButton btnCancel;

        public VivaQueryResult SelectedVivaQueryResult { get; private set; }

        public VivaPayment_DataEntry()
        {
            InitializeComponent();
            Logger.LogFormShownClosed(this);
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            string orderCode = IxveliaUI.ValidateRequiredStringField(lblOrderCode.Text, txtOrderCode.Text, this);
            // The validator shows its own message and returns null for a missing code.
            if (orderCode == null) return;

            try
            {
                Cursor.Current = Cursors.WaitCursor;
                SelectedVivaQueryResult = Execution.RemoteCall_WithReversal("VivaQuery", () =>
                {
                    VivaQueryResult result;
                    IxveliaRetailDAL_Remote.VivaQuery(orderCode, out result);
                    return result;
                }, VivaQueryResult.InstanceToString);
                Cursor.Current = Cursors.Default;
            }
            catch (TopupException exception)
            {
                Cursor.Current = Cursors.Default;
                MessageBoxEx.ShowExclamation_WithSupportButton(this, "Σφάλμα κατά την αναζήτηση της εντολής πληρωμής.\n\nΜήνυμα: " + exception.Message, "VIVA PAYMENTS");
                return;
            }
            catch (Exception exception)
            {
                Cursor.Current = Cursors.Default;
                MessageBoxEx.ShowError(this, "Πρόβλημα κατά την αναζήτηση της εντολής πληρωμής.", exception);
                return;
            }
            // Reached only when the lookup returned without throwing; SelectedVivaQueryResult then
            // holds what the call returned.
            DialogResult = DialogResult.OK;
        }

        private void InitializeComponent()
        {
            this.lblOrderCode = new LabelControl();
            this.txtOrderCode = new TextEdit();
            this.btnOK = new SimpleButton();
            this.btnCancel = new SimpleButton();
            this.SuspendLayout();
            // 
            // lblOrderCode
            // 
            this.lblOrderCode.Location = new Point(9, 9);
            this.lblOrderCode.Name = "lblOrderCode";
            this.lblOrderCode.Size = new Size(400, 20);
            this.lblOrderCode.Text = "ΚΩΔΙΚΟΣ ΠΛΗΡΩΜΗΣ";
            // 
            // txtOrderCode
            // 
            this.txtOrderCode.Location = new Point(9, 32);
            this.txtOrderCode.Name = "txtOrderCode";
            this.txtOrderCode.Size = new Size(400, 30);
            this.txtOrderCode.TabIndex = 0;
            // 
            // btnOK
            // 
            this.btnOK.Image = Properties.Resources.button_ok_50_35;
            this.btnOK.Location = new Point(9, 80);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(180, 55);
            this.btnOK.TabIndex = 1;
            this.btnOK.Text = "Συνέχεια";
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Image = Properties.Resources.button_cancel_41_35;
            this.btnCancel.Location = new Point(229, 80);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(180, 55);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "Άκυρο";
            // 
            // VivaPayment_DataEntry
            // 
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(418, 144);
            this.Controls.Add(this.lblOrderCode);
            this.Controls.Add(this.txtOrderCode);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.Font = new Font("Arial", 12F, FontStyle.Bold);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Name = "VivaPayment_DataEntry";
            this.ShowIcon = false;
            this.Text = "VIVA PAYMENTS - ΠΛΗΡΩΜΗ ΕΝΤΟΛΗΣ";
            this.ResumeLayout(false);
        }
    }
}
