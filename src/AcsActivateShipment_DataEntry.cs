/*
 * Data-entry dialog for sending an envelope: the constructor fills the destination list from a
 * remote call, and OK checks the typed POD before setting the chosen product and POD. Callers
 * should read SelectedProduct and SelectedPod only after an OK result; after Cancel they keep null
 * and 0.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using IxveliaRetail_DAL_Remote;

namespace PeldeTra
{
    /// <summary>
    /// Asks for the destination (from the server's ACS products) and the POD number of the
    /// envelope to send. OK only with a valid POD.
    /// </summary>
    public class AcsActivateShipment_DataEntry : XtraForm
    {
        private LabelControl lblProduct;
        private ListBox lstProduct;
        private LabelControl lblPod;
        private TextEdit txtPod;
        private SimpleButton btnOK;
        private SimpleButton btnCancel;

        public AcsProduct SelectedProduct { get; private set; }
        public decimal SelectedPod { get; private set; }

        public AcsActivateShipment_DataEntry()
        {
            InitializeComponent();
            Logger.LogFormShownClosed(this);

            // Each key/value pair from the server becomes an AcsProduct, with Key as Id and Value
            // as Name; the list shows Name through DisplayMember.
            lstProduct.Items.AddRange(Execution.RemoteCall_WithReversal("ACSProducts", () => IxveliaRetailDAL_Remote.ACSProducts())
                .Select(p => new AcsProduct { Id = p.Key, Name = p.Value }).ToArray());
            // Preselecting the first item means SelectedItem is set when OK is pressed; an empty
            // product list makes this assignment throw.
            lstProduct.SelectedIndex = 0;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // An empty or non-numeric POD shows its message and keeps the form open.
            decimal pod = IxveliaUI.ValidateQuantityPositiveField(lblPod.Text, txtPod.Text, this);
            if (pod == decimal.MinValue) return;

            SelectedProduct = (AcsProduct)lstProduct.SelectedItem;
            SelectedPod = pod;
            DialogResult = DialogResult.OK;
        }

        private void InitializeComponent()
        {
            this.lblProduct = new LabelControl();
            this.lstProduct = new ListBox();
            this.lblPod = new LabelControl();
            this.txtPod = new TextEdit();
            this.btnOK = new SimpleButton();
            this.btnCancel = new SimpleButton();
            this.SuspendLayout();
            // 
            // lblProduct
            // 
            this.lblProduct.Location = new Point(9, 9);
            this.lblProduct.Name = "lblProduct";
            this.lblProduct.Size = new Size(400, 20);
            this.lblProduct.Text = "ΠΡΟΟΡΙΣΜΟΣ";
            // 
            // lstProduct
            // 
            this.lstProduct.DisplayMember = "Name";
            this.lstProduct.Location = new Point(9, 32);
            this.lstProduct.Name = "lstProduct";
            this.lstProduct.Size = new Size(400, 120);
            this.lstProduct.TabIndex = 0;
            // 
            // lblPod
            // 
            this.lblPod.Location = new Point(9, 162);
            this.lblPod.Name = "lblPod";
            this.lblPod.Size = new Size(400, 20);
            this.lblPod.Text = "ΑΡΙΘΜΟΣ ΑΠΟΣΤΟΛΗΣ (POD)";
            // 
            // txtPod
            // 
            this.txtPod.Location = new Point(9, 185);
            this.txtPod.Name = "txtPod";
            this.txtPod.Size = new Size(400, 30);
            this.txtPod.TabIndex = 1;
            // 
            // btnOK
            // 
            this.btnOK.Image = Properties.Resources.button_ok_50_35;
            this.btnOK.Location = new Point(9, 230);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(180, 55);
            this.btnOK.TabIndex = 2;
            this.btnOK.Text = "Συνέχεια";
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Image = Properties.Resources.button_cancel_41_35;
            this.btnCancel.Location = new Point(229, 230);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(180, 55);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "Άκυρο";
            // 
            // AcsActivateShipment_DataEntry
            // 
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(418, 294);
            this.Controls.Add(this.lblProduct);
            this.Controls.Add(this.lstProduct);
            this.Controls.Add(this.lblPod);
            this.Controls.Add(this.txtPod);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.Font = new Font("Arial", 12F, FontStyle.Bold);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Name = "AcsActivateShipment_DataEntry";
            this.ShowIcon = false;
            this.Text = "ACS KIOSK EXPRESS - ΑΠΟΣΤΟΛΗ ΦΑΚΕΛΟΥ";
            this.ResumeLayout(false);
        }
    }
}
