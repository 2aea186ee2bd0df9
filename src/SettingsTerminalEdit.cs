/*
 * Edits the terminal's receipt printer name, left margin, scale and receipt options, filled from
 * RegistrySettings when the form opens. The test print and the save both first pass margin and
 * scale through TryGetMarginAndScale. The test print uses the unsaved field values, so a printer
 * can be tried before saving. Saving writes every field back to RegistrySettings and then reloads
 * the terminal settings of the running POS instance; Cancel writes nothing.
 */
using System;
using System.Windows.Forms;
using IxveliaRetail_Common;

namespace PeldeTra
{
    /// <summary>
    /// The terminal's receipt printer and receipt options, saved to the registry and loaded into
    /// the settings of this run; with the test print and the connection test.
    /// </summary>
    public class SettingsTerminalEdit : DevExpress.XtraEditors.XtraForm
    {
        private DevExpress.XtraEditors.LabelControl lblPrinter;
        private DevExpress.XtraEditors.LabelControl lblMargin;
        private DevExpress.XtraEditors.LabelControl lblScale;
        private DevExpress.XtraEditors.TextEdit txtPrinter;
        private DevExpress.XtraEditors.TextEdit txtMargin;
        private DevExpress.XtraEditors.TextEdit txtScale;
        private DevExpress.XtraEditors.CheckEdit chkSecondReceipt;
        private DevExpress.XtraEditors.CheckEdit chkPhoneInReceipt;
        private DevExpress.XtraEditors.CheckEdit chkBarcodeScanner;
        private DevExpress.XtraEditors.SimpleButton btnTestPrinter;
        private DevExpress.XtraEditors.SimpleButton btnTestTopup;
        private DevExpress.XtraEditors.SimpleButton btnOK;
        private DevExpress.XtraEditors.SimpleButton btnCancel;

        public SettingsTerminalEdit()
        {
            InitializeComponent();

            txtPrinter.Text = RegistrySettings.TopupPrinter;
            txtMargin.Text = RegistrySettings.TopupPrinterMargin.ToString();
            txtScale.Text = RegistrySettings.TopupPrinterScaleFactor.ToString();
            chkSecondReceipt.Checked = RegistrySettings.TopupSecondReceipt;
            chkPhoneInReceipt.Checked = RegistrySettings.TopupPhoneInReceipt;
            chkBarcodeScanner.Checked = RegistrySettings.BarcodeScanner_Supported;
        }

        /// <summary>False after showing the field's error.</summary>
        private bool TryGetMarginAndScale(out int margin, out int scale)
        {
            // int.MinValue marks a field that failed validation. Scale is checked only when margin
            // passed, so the clerk sees at most one error at a time.
            margin = IxveliaUI.ValidateInt32Field(lblMargin.Text, txtMargin.Text, this);
            scale = margin == int.MinValue ? int.MinValue : IxveliaUI.ValidateInt32Field(lblScale.Text, txtScale.Text, this);
            return scale != int.MinValue;
        }

        private void btnTestPrinter_Click(object sender, EventArgs e)
        {
            int margin, scale;
            // An invalid field stops the test print after its error has been shown.
            if (TryGetMarginAndScale(out margin, out scale))
                IxveliaRetail_Application.TestPrinter_Safe(this, txtPrinter.Text, margin, scale);
        }

        private void btnTestTopup_Click(object sender, EventArgs e)
        {
            IxveliaRetail_Application.TestTopup_Safe(this);
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            int margin, scale;
            if (!TryGetMarginAndScale(out margin, out scale))
                return;
            // The printer name is trimmed and passed through Utils.NullIfEmpty before it is saved.
            RegistrySettings.TopupPrinter = Utils.NullIfEmpty(Utils.Trim(txtPrinter.Text));
            RegistrySettings.TopupPrinterMargin = margin;
            RegistrySettings.TopupPrinterScaleFactor = scale;
            RegistrySettings.TopupSecondReceipt = chkSecondReceipt.Checked;
            RegistrySettings.TopupPhoneInReceipt = chkPhoneInReceipt.Checked;
            RegistrySettings.BarcodeScanner_Supported = chkBarcodeScanner.Checked;
            // This runs after all the registry writes, so the running instance picks up the new
            // values, and before DialogResult closes the form.
            RaldaNex.RaldaNex.InstancePOS.LoadTerminalSettings();
            // Setting DialogResult on this modal form closes it; no Close call is needed.
            DialogResult = DialogResult.OK;
        }

        private void InitializeComponent()
        {
            this.lblPrinter = new DevExpress.XtraEditors.LabelControl();
            this.lblMargin = new DevExpress.XtraEditors.LabelControl();
            this.lblScale = new DevExpress.XtraEditors.LabelControl();
            this.txtPrinter = new DevExpress.XtraEditors.TextEdit();
            this.txtMargin = new DevExpress.XtraEditors.TextEdit();
            this.txtScale = new DevExpress.XtraEditors.TextEdit();
            this.chkSecondReceipt = new DevExpress.XtraEditors.CheckEdit();
            this.chkPhoneInReceipt = new DevExpress.XtraEditors.CheckEdit();
            this.chkBarcodeScanner = new DevExpress.XtraEditors.CheckEdit();
            this.btnTestPrinter = new DevExpress.XtraEditors.SimpleButton();
            this.btnTestTopup = new DevExpress.XtraEditors.SimpleButton();
            this.btnOK = new DevExpress.XtraEditors.SimpleButton();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.SuspendLayout();
            // 
            // lblPrinter
            // 
            this.lblPrinter.Location = new System.Drawing.Point(12, 18);
            this.lblPrinter.Name = "lblPrinter";
            this.lblPrinter.Text = "Εκτυπωτής";
            // 
            // lblMargin
            // 
            this.lblMargin.Location = new System.Drawing.Point(12, 50);
            this.lblMargin.Name = "lblMargin";
            this.lblMargin.Text = "Περιθώριο";
            // 
            // lblScale
            // 
            this.lblScale.Location = new System.Drawing.Point(12, 82);
            this.lblScale.Name = "lblScale";
            this.lblScale.Text = "Κλίμακα %";
            // 
            // txtPrinter
            // 
            this.txtPrinter.Location = new System.Drawing.Point(130, 15);
            this.txtPrinter.Name = "txtPrinter";
            this.txtPrinter.Size = new System.Drawing.Size(240, 20);
            this.txtPrinter.TabIndex = 0;
            // 
            // txtMargin
            // 
            this.txtMargin.Location = new System.Drawing.Point(130, 47);
            this.txtMargin.Name = "txtMargin";
            this.txtMargin.Size = new System.Drawing.Size(80, 20);
            this.txtMargin.TabIndex = 1;
            // 
            // txtScale
            // 
            this.txtScale.Location = new System.Drawing.Point(130, 79);
            this.txtScale.Name = "txtScale";
            this.txtScale.Size = new System.Drawing.Size(80, 20);
            this.txtScale.TabIndex = 2;
            // 
            // chkSecondReceipt
            // 
            this.chkSecondReceipt.Location = new System.Drawing.Point(128, 110);
            this.chkSecondReceipt.Name = "chkSecondReceipt";
            this.chkSecondReceipt.Properties.Caption = "Δεύτερη απόδειξη";
            this.chkSecondReceipt.Size = new System.Drawing.Size(240, 19);
            this.chkSecondReceipt.TabIndex = 3;
            // 
            // chkPhoneInReceipt
            // 
            this.chkPhoneInReceipt.Location = new System.Drawing.Point(128, 135);
            this.chkPhoneInReceipt.Name = "chkPhoneInReceipt";
            this.chkPhoneInReceipt.Properties.Caption = "Τηλέφωνο στην απόδειξη";
            this.chkPhoneInReceipt.Size = new System.Drawing.Size(240, 19);
            this.chkPhoneInReceipt.TabIndex = 4;
            // 
            // chkBarcodeScanner
            // 
            this.chkBarcodeScanner.Location = new System.Drawing.Point(128, 160);
            this.chkBarcodeScanner.Name = "chkBarcodeScanner";
            this.chkBarcodeScanner.Properties.Caption = "Σαρωτής barcode";
            this.chkBarcodeScanner.Size = new System.Drawing.Size(240, 19);
            this.chkBarcodeScanner.TabIndex = 5;
            // 
            // btnTestPrinter
            // 
            this.btnTestPrinter.Location = new System.Drawing.Point(12, 195);
            this.btnTestPrinter.Name = "btnTestPrinter";
            this.btnTestPrinter.Size = new System.Drawing.Size(175, 35);
            this.btnTestPrinter.TabIndex = 6;
            this.btnTestPrinter.Text = "Δοκιμαστική εκτύπωση";
            this.btnTestPrinter.Click += new System.EventHandler(this.btnTestPrinter_Click);
            // 
            // btnTestTopup
            // 
            this.btnTestTopup.Location = new System.Drawing.Point(195, 195);
            this.btnTestTopup.Name = "btnTestTopup";
            this.btnTestTopup.Size = new System.Drawing.Size(175, 35);
            this.btnTestTopup.TabIndex = 7;
            this.btnTestTopup.Text = "Δοκιμή σύνδεσης";
            this.btnTestTopup.Click += new System.EventHandler(this.btnTestTopup_Click);
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(12, 245);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(175, 40);
            this.btnOK.TabIndex = 8;
            this.btnOK.Text = "ΑΠΟΘΗΚΕΥΣΗ";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(195, 245);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(175, 40);
            this.btnCancel.TabIndex = 9;
            this.btnCancel.Text = "ΑΚΥΡΟ";
            // 
            // SettingsTerminalEdit
            // 
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(384, 298);
            this.Controls.Add(this.lblPrinter);
            this.Controls.Add(this.lblMargin);
            this.Controls.Add(this.lblScale);
            this.Controls.Add(this.txtPrinter);
            this.Controls.Add(this.txtMargin);
            this.Controls.Add(this.txtScale);
            this.Controls.Add(this.chkSecondReceipt);
            this.Controls.Add(this.chkPhoneInReceipt);
            this.Controls.Add(this.chkBarcodeScanner);
            this.Controls.Add(this.btnTestPrinter);
            this.Controls.Add(this.btnTestTopup);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SettingsTerminalEdit";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "ΡΥΘΜΙΣΕΙΣ ΤΕΡΜΑΤΙΚΟΥ";
            this.ResumeLayout(false);
        }
    }
}
