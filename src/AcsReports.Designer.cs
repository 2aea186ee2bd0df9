using System;

namespace PeldeTra
{
    public partial class AcsReports
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.PrintButton = new DevExpress.XtraEditors.SimpleButton();
            this.ExitButton = new DevExpress.XtraEditors.SimpleButton();
            this.DateFromTextbox = new DevExpress.XtraEditors.DateEdit();
            this.ReportValidButton = new DevExpress.XtraEditors.SimpleButton();
            this.ResultsTextbox = new DevExpress.XtraEditors.MemoEdit();
            this.ReportInactiveButton = new DevExpress.XtraEditors.SimpleButton();
            this.ReportInvalidButton = new DevExpress.XtraEditors.SimpleButton();
            this.DateToTextbox = new DevExpress.XtraEditors.DateEdit();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.MainLabel = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.DateFromTextbox.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DateFromTextbox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ResultsTextbox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DateToTextbox.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DateToTextbox.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // labelControl1
            // 
            this.labelControl1.Appearance.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.labelControl1.Appearance.Options.UseFont = true;
            this.labelControl1.Location = new System.Drawing.Point(9, 83);
            this.labelControl1.Margin = new System.Windows.Forms.Padding(0);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Padding = new System.Windows.Forms.Padding(1, 0, 0, 1);
            this.labelControl1.Size = new System.Drawing.Size(133, 17);
            this.labelControl1.TabIndex = 1;
            this.labelControl1.Text = "ΗΜΕΡΟΜΗΝΙΑ ΑΠΟ";
            // 
            // PrintButton
            // 
            this.PrintButton.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.PrintButton.Appearance.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.PrintButton.Appearance.Options.UseFont = true;
            this.PrintButton.Enabled = false;
            this.PrintButton.Image = global::PeldeTra.Properties.Resources.printer_black_58_48;
            this.PrintButton.Location = new System.Drawing.Point(9, 306);
            this.PrintButton.Margin = new System.Windows.Forms.Padding(0, 0, 5, 0);
            this.PrintButton.Name = "PrintButton";
            this.PrintButton.Size = new System.Drawing.Size(180, 55);
            this.PrintButton.TabIndex = 8;
            this.PrintButton.Text = "Εκτύπωση";
            this.PrintButton.Click += new System.EventHandler(this.PrintButton_Click);
            // 
            // ExitButton
            // 
            this.ExitButton.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.ExitButton.Appearance.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.ExitButton.Appearance.Options.UseFont = true;
            this.ExitButton.Image = PeldeTra.Properties.Resources.button_exit_56x30;
            this.ExitButton.Location = new System.Drawing.Point(194, 306);
            this.ExitButton.Margin = new System.Windows.Forms.Padding(0);
            this.ExitButton.Name = "ExitButton";
            this.ExitButton.Size = new System.Drawing.Size(180, 55);
            this.ExitButton.TabIndex = 9;
            this.ExitButton.Text = "Επιστροφή";
            this.ExitButton.Click += new System.EventHandler(this.ExitButton_Click);
            // 
            // DateFromTextbox
            // 
            this.DateFromTextbox.EditValue = new System.DateTime(2010, 12, 12, 0, 0, 0, 0);
            this.DateFromTextbox.Location = new System.Drawing.Point(9, 98);
            this.DateFromTextbox.Margin = new System.Windows.Forms.Padding(0, 0, 5, 5);
            this.DateFromTextbox.Name = "DateFromTextbox";
            this.DateFromTextbox.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
            this.DateFromTextbox.Properties.Appearance.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.DateFromTextbox.Properties.Appearance.Options.UseFont = true;
            this.DateFromTextbox.Properties.Appearance.Options.UseTextOptions = true;
            this.DateFromTextbox.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.DateFromTextbox.Properties.AppearanceDropDown.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.DateFromTextbox.Properties.AppearanceDropDown.Options.UseFont = true;
            this.DateFromTextbox.Properties.AppearanceDropDownHeader.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.DateFromTextbox.Properties.AppearanceDropDownHeader.Options.UseFont = true;
            this.DateFromTextbox.Properties.AppearanceDropDownHeaderHighlight.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.DateFromTextbox.Properties.AppearanceDropDownHeaderHighlight.Options.UseFont = true;
            this.DateFromTextbox.Properties.AppearanceDropDownHighlight.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.DateFromTextbox.Properties.AppearanceDropDownHighlight.Options.UseFont = true;
            this.DateFromTextbox.Properties.AppearanceWeekNumber.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.DateFromTextbox.Properties.AppearanceWeekNumber.Options.UseFont = true;
            this.DateFromTextbox.Properties.AutoHeight = false;
            this.DateFromTextbox.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo, "", 56, true, true, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, null, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), new DevExpress.Utils.SerializableAppearanceObject(), "", null, null, true)});
            this.DateFromTextbox.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.DateFromTextbox.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.DateFromTextbox.Size = new System.Drawing.Size(180, 38);
            this.DateFromTextbox.TabIndex = 3;
            // 
            // ReportValidButton
            // 
            this.ReportValidButton.Appearance.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.ReportValidButton.Appearance.Options.UseFont = true;
            this.ReportValidButton.Appearance.Options.UseTextOptions = true;
            this.ReportValidButton.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.ReportValidButton.Location = new System.Drawing.Point(9, 141);
            this.ReportValidButton.Margin = new System.Windows.Forms.Padding(0,0,0,5);
            this.ReportValidButton.Name = "ReportValidButton";
            this.ReportValidButton.Size = new System.Drawing.Size(365, 50);
            this.ReportValidButton.TabIndex = 5;
            this.ReportValidButton.Text = "Εκτύπωση Έγκυρων";
            this.ReportValidButton.Click += new System.EventHandler(this.ReportValidButton_Click);
            // 
            // ResultsTextbox
            // 
            this.ResultsTextbox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ResultsTextbox.EditValue = "";
            this.ResultsTextbox.Location = new System.Drawing.Point(384, 9);
            this.ResultsTextbox.Margin = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.ResultsTextbox.Name = "ResultsTextbox";
            this.ResultsTextbox.Properties.Appearance.BackColor = System.Drawing.SystemColors.Window;
            this.ResultsTextbox.Properties.Appearance.Font = new System.Drawing.Font("Courier New", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.ResultsTextbox.Properties.Appearance.Options.UseBackColor = true;
            this.ResultsTextbox.Properties.Appearance.Options.UseFont = true;
            this.ResultsTextbox.Properties.ReadOnly = true;
            this.ResultsTextbox.Size = new System.Drawing.Size(499, 352);
            this.ResultsTextbox.TabIndex = 10;
            // 
            // ReportInactiveButton
            // 
            this.ReportInactiveButton.Appearance.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.ReportInactiveButton.Appearance.Options.UseFont = true;
            this.ReportInactiveButton.Appearance.Options.UseTextOptions = true;
            this.ReportInactiveButton.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.ReportInactiveButton.Location = new System.Drawing.Point(9, 251);
            this.ReportInactiveButton.Margin = new System.Windows.Forms.Padding(0,0,0,5);
            this.ReportInactiveButton.Name = "ReportInactiveButton";
            this.ReportInactiveButton.Size = new System.Drawing.Size(365, 50);
            this.ReportInactiveButton.TabIndex = 7;
            this.ReportInactiveButton.Text = "Εκτύπωση Αποθέματος";
            this.ReportInactiveButton.Click += new System.EventHandler(this.ReportInactiveButton_Click);
            // 
            // ReportInvalidButton
            // 
            this.ReportInvalidButton.Appearance.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.ReportInvalidButton.Appearance.Options.UseFont = true;
            this.ReportInvalidButton.Appearance.Options.UseTextOptions = true;
            this.ReportInvalidButton.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.ReportInvalidButton.Location = new System.Drawing.Point(9, 196);
            this.ReportInvalidButton.Margin = new System.Windows.Forms.Padding(0,0,0,5);
            this.ReportInvalidButton.Name = "ReportInvalidButton";
            this.ReportInvalidButton.Size = new System.Drawing.Size(365, 50);
            this.ReportInvalidButton.TabIndex = 6;
            this.ReportInvalidButton.Text = "Εκτύπωση Άκυρων";
            this.ReportInvalidButton.Click += new System.EventHandler(this.ReportInvalidButton_Click);
            // 
            // DateToTextbox
            // 
            this.DateToTextbox.EditValue = new System.DateTime(2010, 12, 12, 0, 0, 0, 0);
            this.DateToTextbox.Location = new System.Drawing.Point(194, 98);
            this.DateToTextbox.Margin = new System.Windows.Forms.Padding(0, 0, 0, 5);
            this.DateToTextbox.Name = "DateToTextbox";
            this.DateToTextbox.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
            this.DateToTextbox.Properties.Appearance.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.DateToTextbox.Properties.Appearance.Options.UseFont = true;
            this.DateToTextbox.Properties.Appearance.Options.UseTextOptions = true;
            this.DateToTextbox.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.DateToTextbox.Properties.AppearanceDropDown.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.DateToTextbox.Properties.AppearanceDropDown.Options.UseFont = true;
            this.DateToTextbox.Properties.AppearanceDropDownHeader.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.DateToTextbox.Properties.AppearanceDropDownHeader.Options.UseFont = true;
            this.DateToTextbox.Properties.AppearanceDropDownHeaderHighlight.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.DateToTextbox.Properties.AppearanceDropDownHeaderHighlight.Options.UseFont = true;
            this.DateToTextbox.Properties.AppearanceDropDownHighlight.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.DateToTextbox.Properties.AppearanceDropDownHighlight.Options.UseFont = true;
            this.DateToTextbox.Properties.AppearanceWeekNumber.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.DateToTextbox.Properties.AppearanceWeekNumber.Options.UseFont = true;
            this.DateToTextbox.Properties.AutoHeight = false;
            this.DateToTextbox.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo, "", 56, true, true, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, null, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), new DevExpress.Utils.SerializableAppearanceObject(), "", null, null, true)});
            this.DateToTextbox.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.DateToTextbox.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.DateToTextbox.Size = new System.Drawing.Size(180, 38);
            this.DateToTextbox.TabIndex = 4;
            // 
            // labelControl3
            // 
            this.labelControl3.Appearance.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.labelControl3.Appearance.Options.UseFont = true;
            this.labelControl3.Location = new System.Drawing.Point(194, 83);
            this.labelControl3.Margin = new System.Windows.Forms.Padding(0);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Padding = new System.Windows.Forms.Padding(1, 0, 0, 1);
            this.labelControl3.Size = new System.Drawing.Size(131, 17);
            this.labelControl3.TabIndex = 2;
            this.labelControl3.Text = "ΗΜΕΡΟΜΗΝΙΑ ΕΩΣ";
            // 
            // MainLabel
            // 
            this.MainLabel.Appearance.BackColor = System.Drawing.Color.LightGoldenrodYellow;
            this.MainLabel.Appearance.BorderColor = System.Drawing.Color.Gray;
            this.MainLabel.Appearance.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.MainLabel.Appearance.Image = global::PeldeTra.Properties.Resources.logo_acs_kiosk_express_159_52;
            this.MainLabel.Appearance.Options.UseBackColor = true;
            this.MainLabel.Appearance.Options.UseBorderColor = true;
            this.MainLabel.Appearance.Options.UseFont = true;
            this.MainLabel.Appearance.Options.UseImage = true;
            this.MainLabel.Appearance.Options.UseTextOptions = true;
            this.MainLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.MainLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.MainLabel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.MainLabel.Location = new System.Drawing.Point(9, 9);
            this.MainLabel.Margin = new System.Windows.Forms.Padding(0,0,0,10);
            this.MainLabel.Name = "MainLabel";
            this.MainLabel.Size = new System.Drawing.Size(365, 64);
            this.MainLabel.TabIndex = 11;
            // 
            // Form
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(892, 370);
            this.Controls.Add(this.MainLabel);
            this.Controls.Add(this.ReportInvalidButton);
            this.Controls.Add(this.ReportInactiveButton);
            this.Controls.Add(this.ReportValidButton);
            this.Controls.Add(this.PrintButton);
            this.Controls.Add(this.ExitButton);
            this.Controls.Add(this.ResultsTextbox);
            this.Controls.Add(this.DateToTextbox);
            this.Controls.Add(this.DateFromTextbox);
            this.Controls.Add(this.labelControl3);
            this.Controls.Add(this.labelControl1);
            this.KeyPreview = true;
            this.Name = "AcsReports";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "ACS KIOSK EXPRESS - ΕΚΤΥΠΩΣΕΙΣ";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Form_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.DateFromTextbox.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DateFromTextbox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ResultsTextbox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DateToTextbox.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DateToTextbox.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private DevExpress.XtraEditors.MemoEdit ResultsTextbox;
        private DevExpress.XtraEditors.SimpleButton ReportValidButton;
        private DevExpress.XtraEditors.DateEdit DateFromTextbox;
        private DevExpress.XtraEditors.SimpleButton ExitButton;
        private DevExpress.XtraEditors.SimpleButton PrintButton;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.SimpleButton ReportInactiveButton;
        private DevExpress.XtraEditors.SimpleButton ReportInvalidButton;
        private DevExpress.XtraEditors.DateEdit DateToTextbox;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.LabelControl MainLabel;
    }
}
