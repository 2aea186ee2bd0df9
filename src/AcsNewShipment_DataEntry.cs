/*
 * Dialog for ordering packaging: the constructor loads the server's packaging types into a list
 * shown by quantity, and the caller reads the chosen type after the dialog closes.
 */
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using IxveliaRetail_DAL_Remote;

namespace PeldeTra
{
    /// <summary>
    /// Asks which of the server's packaging types (a pack of so many envelopes) to order.
    /// </summary>
    public class AcsNewShipment_DataEntry : XtraForm
    {
        /// <summary>
        /// A packaging type: Id goes to the server, Quantity is the number of envelopes in it.
        /// </summary>
        public class ShipmentType
        {
            public int Id { get; set; }
            public int Quantity { get; set; }
        }

        private LabelControl lblType;
        private ListBox lstType;
        private SimpleButton btnOK;
        private SimpleButton btnCancel;

        public ShipmentType SelectedShipmentType
        {
            // Read live from the list rather than stored on OK, so after Cancel it still returns
            // the highlighted item.
            get { return (ShipmentType)lstType.SelectedItem; }
        }

        public AcsNewShipment_DataEntry()
        {
            InitializeComponent();
            Logger.LogFormShownClosed(this);

            // Each pair from the server maps Key to Id and Value to Quantity; a pack of 50
            // envelopes appears in the list as 50.
            lstType.Items.AddRange(Execution.RemoteCall_WithReversal("ACSShipmentTypes", () => IxveliaRetailDAL_Remote.ACSShipmentTypes())
                .Select(t => new ShipmentType { Id = t.Key, Quantity = t.Value }).ToArray());
            lstType.SelectedIndex = 0;
        }

        private void InitializeComponent()
        {
            this.lblType = new LabelControl();
            this.lstType = new ListBox();
            this.btnOK = new SimpleButton();
            this.btnCancel = new SimpleButton();
            this.SuspendLayout();
            // 
            // lblType
            // 
            this.lblType.Location = new Point(9, 9);
            this.lblType.Name = "lblType";
            this.lblType.Size = new Size(400, 20);
            this.lblType.Text = "ΠΟΣΟΤΗΤΑ ΣΥΣΚΕΥΑΣΙΩΝ";
            // 
            // lstType
            // 
            this.lstType.DisplayMember = "Quantity";
            this.lstType.Location = new Point(9, 32);
            this.lstType.Name = "lstType";
            this.lstType.Size = new Size(400, 120);
            this.lstType.TabIndex = 0;
            // 
            // btnOK
            // 
            this.btnOK.DialogResult = DialogResult.OK;
            this.btnOK.Image = Properties.Resources.button_ok_50_35;
            this.btnOK.Location = new Point(9, 167);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(180, 55);
            this.btnOK.TabIndex = 1;
            this.btnOK.Text = "Συνέχεια";
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Image = Properties.Resources.button_cancel_41_35;
            this.btnCancel.Location = new Point(229, 167);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(180, 55);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "Άκυρο";
            // 
            // AcsNewShipment_DataEntry
            // 
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(418, 231);
            this.Controls.Add(this.lblType);
            this.Controls.Add(this.lstType);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.Font = new Font("Arial", 12F, FontStyle.Bold);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Name = "AcsNewShipment_DataEntry";
            this.ShowIcon = false;
            this.Text = "ACS KIOSK EXPRESS - ΠΑΡΑΓΓΕΛΙΑ ΣΥΣΚΕΥΑΣΙΑΣ";
            this.ResumeLayout(false);
        }
    }
}
