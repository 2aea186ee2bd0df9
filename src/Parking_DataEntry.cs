/*
 * Collects a zone, a plate and a whole number of minutes, then calls Lookup, which subclasses
 * override to query a server or take a request id. The dialog closes with OK only when validation
 * passes and Lookup returns true. The public fields zone, plate and duration hold the accepted
 * values for the caller afterwards.
 */
namespace PeldeTra
{
    using DevExpress.XtraEditors;
    using System;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// Select Zone, Enter Plate Number and Duration (minutes); OK only with the plate and a whole
    /// number of minutes. The operator forms only set the caption.
    /// </summary>
    public class Parking_DataEntry : XtraForm
    {
        private LabelControl lblZone;
        private ComboBox cmbZone;
        private LabelControl lblPlate;
        private TextEdit txtPlate;
        private LabelControl lblDuration;
        private TextEdit txtDuration;
        private SimpleButton btnOK;
        private SimpleButton btnCancel;

        public string zone;
        public string plate;
        public string duration;

        protected Parking_DataEntry()
        {
            InitializeComponent();
            // Preselects the first zone so cmbZone.Text is never empty when OK reads it.
            cmbZone.SelectedIndex = 0;
        }

        // Runs once the fields are valid; false keeps the form open.
        protected virtual bool Lookup()
        {
            return true;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            zone = cmbZone.Text;
            plate = IxveliaUI.ValidateRequiredStringField(lblPlate.Text, txtPlate.Text, this);
            if (plate == null) return;
            int minutes = IxveliaUI.ValidateInt32Field(lblDuration.Text, txtDuration.Text, this);
            // int.MinValue marks a failed validation, so the form stays open and duration keeps
            // its previous value.
            if (minutes == int.MinValue) return;
            duration = minutes.ToString();

            if (Lookup()) DialogResult = DialogResult.OK;
        }

        private void InitializeComponent()
        {
            this.lblZone = new LabelControl();
            this.cmbZone = new ComboBox();
            this.lblPlate = new LabelControl();
            this.txtPlate = new TextEdit();
            this.lblDuration = new LabelControl();
            this.txtDuration = new TextEdit();
            this.btnOK = new SimpleButton();
            this.btnCancel = new SimpleButton();
            this.SuspendLayout();
            // 
            // lblZone
            // 
            this.lblZone.Location = new Point(9, 9);
            this.lblZone.Name = "lblZone";
            this.lblZone.Size = new Size(400, 20);
            this.lblZone.Text = "ΖΩΝΗ";
            // 
            // cmbZone
            // 
            this.cmbZone.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbZone.Items.AddRange(new object[] { "Ζώνη Α", "Ζώνη Β", "Ζώνη Γ" });
            this.cmbZone.Location = new Point(9, 32);
            this.cmbZone.Name = "cmbZone";
            this.cmbZone.Size = new Size(400, 30);
            this.cmbZone.TabIndex = 0;
            // 
            // lblPlate
            // 
            this.lblPlate.Location = new Point(9, 72);
            this.lblPlate.Name = "lblPlate";
            this.lblPlate.Size = new Size(400, 20);
            this.lblPlate.Text = "ΑΡΙΘΜΟΣ ΚΥΚΛΟΦΟΡΙΑΣ";
            // 
            // txtPlate
            // 
            this.txtPlate.Location = new Point(9, 95);
            this.txtPlate.Name = "txtPlate";
            this.txtPlate.Size = new Size(400, 30);
            this.txtPlate.TabIndex = 1;
            // 
            // lblDuration
            // 
            this.lblDuration.Location = new Point(9, 135);
            this.lblDuration.Name = "lblDuration";
            this.lblDuration.Size = new Size(400, 20);
            this.lblDuration.Text = "ΔΙΑΡΚΕΙΑ (ΛΕΠΤΑ)";
            // 
            // txtDuration
            // 
            this.txtDuration.Location = new Point(9, 158);
            this.txtDuration.Name = "txtDuration";
            this.txtDuration.Size = new Size(400, 30);
            this.txtDuration.TabIndex = 2;
            // 
            // btnOK
            // 
            this.btnOK.Image = Properties.Resources.button_ok_50_35;
            this.btnOK.Location = new Point(9, 206);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(180, 55);
            this.btnOK.TabIndex = 3;
            this.btnOK.Text = "Συνέχεια";
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Image = Properties.Resources.button_cancel_41_35;
            this.btnCancel.Location = new Point(229, 206);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(180, 55);
            this.btnCancel.TabIndex = 4;
            this.btnCancel.Text = "Άκυρο";
            // 
            // Parking_DataEntry
            // 
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(418, 270);
            this.Controls.Add(this.lblZone);
            this.Controls.Add(this.cmbZone);
            this.Controls.Add(this.lblPlate);
            this.Controls.Add(this.txtPlate);
            this.Controls.Add(this.lblDuration);
            this.Controls.Add(this.txtDuration);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.Font = new Font("Arial", 12F, FontStyle.Bold);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Name = "Parking_DataEntry";
            this.ShowIcon = false;
            this.ResumeLayout(false);
        }
    }
}
