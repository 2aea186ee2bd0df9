/*
 * Data-entry dialog for cancelling a shipment: OK runs the typed POD through the shared
 * positive-quantity check, and only when it passes does it store the value in SelectedPod and
 * close with OK.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace PeldeTra
{
    /// <summary>
    /// Asks for the POD number of the shipment to cancel. OK only with a valid POD.
    /// </summary>
    public class AcsCancelShipment_DataEntry : XtraForm
    {
        private LabelControl lblPod;
        private TextEdit txtPod;
        private SimpleButton btnOK;
        private SimpleButton btnCancel;

        public decimal SelectedPod { get; private set; }

        public AcsCancelShipment_DataEntry()
        {
            InitializeComponent();
            Logger.LogFormShownClosed(this);
        }

        /// <summary>
        /// btnOK has no DialogResult of its own, so the dialog closes only when this handler sets
        /// one; the destroy form inherits this behaviour unchanged.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            // An empty or non-numeric POD shows its message and keeps the form open.
            decimal pod = IxveliaUI.ValidateQuantityPositiveField(lblPod.Text, txtPod.Text, this);
            if (pod == decimal.MinValue) return;

            SelectedPod = pod;
            DialogResult = DialogResult.OK;
        }

        private void InitializeComponent()
        {
            this.lblPod = new LabelControl();
            this.txtPod = new TextEdit();
            this.btnOK = new SimpleButton();
            this.btnCancel = new SimpleButton();
            this.SuspendLayout();
            // 
            // lblPod
            // 
            this.lblPod.Location = new Point(9, 9);
            this.lblPod.Name = "lblPod";
            this.lblPod.Size = new Size(400, 20);
            this.lblPod.Text = "ΑΡΙΘΜΟΣ ΑΠΟΣΤΟΛΗΣ (POD)";
            // 
            // txtPod
            // 
            this.txtPod.Location = new Point(9, 32);
            this.txtPod.Name = "txtPod";
            this.txtPod.Size = new Size(400, 30);
            this.txtPod.TabIndex = 0;
            // 
            // btnOK
            // 
            this.btnOK.Image = Properties.Resources.button_ok_50_35;
            this.btnOK.Location = new Point(9, 77);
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
            this.btnCancel.Location = new Point(229, 77);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(180, 55);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "Άκυρο";
            // 
            // AcsCancelShipment_DataEntry
            // 
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(418, 141);
            this.Controls.Add(this.lblPod);
            this.Controls.Add(this.txtPod);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.Font = new Font("Arial", 12F, FontStyle.Bold);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Name = "AcsCancelShipment_DataEntry";
            this.ShowIcon = false;
            this.Text = "ACS KIOSK EXPRESS - ΑΚΥΡΩΣΗ ΑΠΟΣΤΟΛΗΣ";
            this.ResumeLayout(false);
        }
    }
}
