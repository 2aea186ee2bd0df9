#pragma warning disable 1591

namespace PeldeTra
{
    partial class Report_Ixvelia_ePIN
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Report_Ixvelia_ePIN));
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.btnPrintTopup = new DevExpress.XtraEditors.SimpleButton();
            this.btnExitTopup = new DevExpress.XtraEditors.SimpleButton();
            this.txtDateTopup = new DevExpress.XtraEditors.DateEdit();
            this.btnReportAirtimeSettlementSelected = new DevExpress.XtraEditors.SimpleButton();
            this.btnReportAirtimeSettlementCurrent = new DevExpress.XtraEditors.SimpleButton();
            this.btnReportAirtimeWeeklySelected = new DevExpress.XtraEditors.SimpleButton();
            this.btnReportAirtimeWeeklyCurrent = new DevExpress.XtraEditors.SimpleButton();
            this.btnReportAirtimeDailyDetailed = new DevExpress.XtraEditors.SimpleButton();
            this.btnReportAirtimeDailySimple = new DevExpress.XtraEditors.SimpleButton();
            this.pictureEdit1 = new DevExpress.XtraEditors.PictureEdit();
            this.btnTopupPrevious = new DevExpress.XtraEditors.SimpleButton();
            this.btnTopupNext = new DevExpress.XtraEditors.SimpleButton();
            this.txtReportsTopup = new DevExpress.XtraEditors.MemoEdit();
            this.MainTabControl = new DevExpress.XtraTab.XtraTabControl();
            this.AirtimeTabPage = new DevExpress.XtraTab.XtraTabPage();
            this.BillTabPage = new DevExpress.XtraTab.XtraTabPage();
            this.pictureEdit2 = new DevExpress.XtraEditors.PictureEdit();
            this.btnReportBillingSettlementSelected = new DevExpress.XtraEditors.SimpleButton();
            this.btnBillNext = new DevExpress.XtraEditors.SimpleButton();
            this.btnReportBillingSettlementCurrent = new DevExpress.XtraEditors.SimpleButton();
            this.btnBillPrevious = new DevExpress.XtraEditors.SimpleButton();
            this.btnReportBillDailySimple = new DevExpress.XtraEditors.SimpleButton();
            this.txtDateBill = new DevExpress.XtraEditors.DateEdit();
            this.btnReportBillDailyDetails = new DevExpress.XtraEditors.SimpleButton();
            this.btnExitBill = new DevExpress.XtraEditors.SimpleButton();
            this.btnPrintBill = new DevExpress.XtraEditors.SimpleButton();
            this.txtReportsBill = new DevExpress.XtraEditors.MemoEdit();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.txtDateTopup.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDateTopup.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEdit1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtReportsTopup.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.MainTabControl)).BeginInit();
            this.MainTabControl.SuspendLayout();
            this.AirtimeTabPage.SuspendLayout();
            this.BillTabPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEdit2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDateBill.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDateBill.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtReportsBill.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // labelControl1
            // 
            this.labelControl1.Appearance.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.labelControl1.Appearance.Options.UseFont = true;
            this.labelControl1.Appearance.Options.UseTextOptions = true;
            this.labelControl1.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.labelControl1.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControl1.Location = new System.Drawing.Point(5, 95);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(325, 18);
            this.labelControl1.TabIndex = 1;
            this.labelControl1.Text = "Παρακαλώ επιλέξτε ημερομηνία:";
            // 
            // btnPrintTopup
            // 
            this.btnPrintTopup.Appearance.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.btnPrintTopup.Appearance.Options.UseFont = true;
            this.btnPrintTopup.Enabled = false;
            this.btnPrintTopup.Image = global::PeldeTra.Properties.Resources.printer_52_48;
            this.btnPrintTopup.Location = new System.Drawing.Point(5, 368);
            this.btnPrintTopup.Margin = new System.Windows.Forms.Padding(0, 0, 5, 5);
            this.btnPrintTopup.Name = "btnPrintTopup";
            this.btnPrintTopup.Size = new System.Drawing.Size(160, 64);
            this.btnPrintTopup.TabIndex = 11;
            this.btnPrintTopup.Text = "Εκτύπωση";
            this.btnPrintTopup.ToolTip = "Εκτύπωση Αναφοράς";
            this.btnPrintTopup.Click += new System.EventHandler(this.btnPrintTopup_Click);
            // 
            // btnExitTopup
            // 
            this.btnExitTopup.Appearance.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.btnExitTopup.Appearance.Options.UseFont = true;
            this.btnExitTopup.Image = global::PeldeTra.Properties.Resources.back_arrow_green_48;
            this.btnExitTopup.Location = new System.Drawing.Point(170, 368);
            this.btnExitTopup.Margin = new System.Windows.Forms.Padding(0, 0, 5, 5);
            this.btnExitTopup.Name = "btnExitTopup";
            this.btnExitTopup.Size = new System.Drawing.Size(160, 64);
            this.btnExitTopup.TabIndex = 12;
            this.btnExitTopup.Text = "Επιστροφή";
            this.btnExitTopup.ToolTip = "Επιστροφή (Κλείσιμο)";
            this.btnExitTopup.Click += new System.EventHandler(this.btnExitTopup_Click);
            // 
            // txtDateTopup
            // 
            this.txtDateTopup.EditValue = new System.DateTime(2015, 1, 1, 0, 0, 0, 0);
            this.txtDateTopup.Location = new System.Drawing.Point(70, 116);
            this.txtDateTopup.Margin = new System.Windows.Forms.Padding(0, 0, 5, 5);
            this.txtDateTopup.Name = "txtDateTopup";
            this.txtDateTopup.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
            this.txtDateTopup.Properties.Appearance.Font = new System.Drawing.Font("Arial", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.txtDateTopup.Properties.Appearance.Options.UseFont = true;
            this.txtDateTopup.Properties.Appearance.Options.UseTextOptions = true;
            this.txtDateTopup.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.txtDateTopup.Properties.AppearanceDropDown.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.txtDateTopup.Properties.AppearanceDropDown.Options.UseFont = true;
            this.txtDateTopup.Properties.AppearanceDropDownHeader.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.txtDateTopup.Properties.AppearanceDropDownHeader.Options.UseFont = true;
            this.txtDateTopup.Properties.AppearanceDropDownHeaderHighlight.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.txtDateTopup.Properties.AppearanceDropDownHeaderHighlight.Options.UseFont = true;
            this.txtDateTopup.Properties.AppearanceDropDownHighlight.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.txtDateTopup.Properties.AppearanceDropDownHighlight.Options.UseFont = true;
            this.txtDateTopup.Properties.AppearanceWeekNumber.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.txtDateTopup.Properties.AppearanceWeekNumber.Options.UseFont = true;
            this.txtDateTopup.Properties.AutoHeight = false;
            this.txtDateTopup.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete, "", 40, true, true, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, null, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), new DevExpress.Utils.SerializableAppearanceObject(), "", null, null, true)});
            this.txtDateTopup.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.txtDateTopup.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.txtDateTopup.Size = new System.Drawing.Size(195, 40);
            this.txtDateTopup.TabIndex = 3;
            // 
            // btnReportAirtimeSettlementSelected
            // 
            this.btnReportAirtimeSettlementSelected.Appearance.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.btnReportAirtimeSettlementSelected.Appearance.Options.UseFont = true;
            this.btnReportAirtimeSettlementSelected.Appearance.Options.UseTextOptions = true;
            this.btnReportAirtimeSettlementSelected.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.btnReportAirtimeSettlementSelected.Location = new System.Drawing.Point(170, 299);
            this.btnReportAirtimeSettlementSelected.Margin = new System.Windows.Forms.Padding(0, 0, 5, 5);
            this.btnReportAirtimeSettlementSelected.Name = "btnReportAirtimeSettlementSelected";
            this.btnReportAirtimeSettlementSelected.Size = new System.Drawing.Size(160, 64);
            this.btnReportAirtimeSettlementSelected.TabIndex = 10;
            this.btnReportAirtimeSettlementSelected.Text = "Εβδομαδιαία Εκκαθάριση";
            this.btnReportAirtimeSettlementSelected.Click += new System.EventHandler(this.btnReportAirtimeSettlementSelected_Click);
            // 
            // btnReportAirtimeSettlementCurrent
            // 
            this.btnReportAirtimeSettlementCurrent.Appearance.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.btnReportAirtimeSettlementCurrent.Appearance.Options.UseFont = true;
            this.btnReportAirtimeSettlementCurrent.Appearance.Options.UseTextOptions = true;
            this.btnReportAirtimeSettlementCurrent.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.btnReportAirtimeSettlementCurrent.Location = new System.Drawing.Point(5, 299);
            this.btnReportAirtimeSettlementCurrent.Margin = new System.Windows.Forms.Padding(0, 0, 5, 5);
            this.btnReportAirtimeSettlementCurrent.Name = "btnReportAirtimeSettlementCurrent";
            this.btnReportAirtimeSettlementCurrent.Size = new System.Drawing.Size(160, 64);
            this.btnReportAirtimeSettlementCurrent.TabIndex = 9;
            this.btnReportAirtimeSettlementCurrent.Text = "Τρέχουσα Εκκαθάριση";
            this.btnReportAirtimeSettlementCurrent.Click += new System.EventHandler(this.btnReportAirtimeSettlementCurrent_Click);
            // 
            // btnReportAirtimeWeeklySelected
            // 
            this.btnReportAirtimeWeeklySelected.Appearance.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.btnReportAirtimeWeeklySelected.Appearance.Options.UseFont = true;
            this.btnReportAirtimeWeeklySelected.Appearance.Options.UseTextOptions = true;
            this.btnReportAirtimeWeeklySelected.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.btnReportAirtimeWeeklySelected.Location = new System.Drawing.Point(170, 230);
            this.btnReportAirtimeWeeklySelected.Margin = new System.Windows.Forms.Padding(0, 0, 5, 5);
            this.btnReportAirtimeWeeklySelected.Name = "btnReportAirtimeWeeklySelected";
            this.btnReportAirtimeWeeklySelected.Size = new System.Drawing.Size(160, 64);
            this.btnReportAirtimeWeeklySelected.TabIndex = 8;
            this.btnReportAirtimeWeeklySelected.Text = "Εβδομαδιαία Αναφορά";
            this.btnReportAirtimeWeeklySelected.Click += new System.EventHandler(this.btnReportAirtimeWeeklySelected_Click);
            // 
            // btnReportAirtimeWeeklyCurrent
            // 
            this.btnReportAirtimeWeeklyCurrent.Appearance.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.btnReportAirtimeWeeklyCurrent.Appearance.Options.UseFont = true;
            this.btnReportAirtimeWeeklyCurrent.Appearance.Options.UseTextOptions = true;
            this.btnReportAirtimeWeeklyCurrent.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.btnReportAirtimeWeeklyCurrent.Location = new System.Drawing.Point(5, 230);
            this.btnReportAirtimeWeeklyCurrent.Margin = new System.Windows.Forms.Padding(0, 0, 5, 5);
            this.btnReportAirtimeWeeklyCurrent.Name = "btnReportAirtimeWeeklyCurrent";
            this.btnReportAirtimeWeeklyCurrent.Size = new System.Drawing.Size(160, 64);
            this.btnReportAirtimeWeeklyCurrent.TabIndex = 7;
            this.btnReportAirtimeWeeklyCurrent.Text = "Τρέχουσα Εβδομαδιαία";
            this.btnReportAirtimeWeeklyCurrent.Click += new System.EventHandler(this.btnReportAirtimeWeeklyCurrent_Click);
            // 
            // btnReportAirtimeDailyDetailed
            // 
            this.btnReportAirtimeDailyDetailed.Appearance.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.btnReportAirtimeDailyDetailed.Appearance.Options.UseFont = true;
            this.btnReportAirtimeDailyDetailed.Appearance.Options.UseTextOptions = true;
            this.btnReportAirtimeDailyDetailed.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.btnReportAirtimeDailyDetailed.Location = new System.Drawing.Point(170, 161);
            this.btnReportAirtimeDailyDetailed.Margin = new System.Windows.Forms.Padding(0, 0, 5, 5);
            this.btnReportAirtimeDailyDetailed.Name = "btnReportAirtimeDailyDetailed";
            this.btnReportAirtimeDailyDetailed.Size = new System.Drawing.Size(160, 64);
            this.btnReportAirtimeDailyDetailed.TabIndex = 6;
            this.btnReportAirtimeDailyDetailed.Text = "Αναλ. Ημερήσια Αναφορά";
            this.btnReportAirtimeDailyDetailed.Click += new System.EventHandler(this.btnReportAirtimeDailyDetailed_Click);
            // 
            // btnReportAirtimeDailySimple
            // 
            this.btnReportAirtimeDailySimple.Appearance.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.btnReportAirtimeDailySimple.Appearance.Options.UseFont = true;
            this.btnReportAirtimeDailySimple.Appearance.Options.UseTextOptions = true;
            this.btnReportAirtimeDailySimple.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.btnReportAirtimeDailySimple.Location = new System.Drawing.Point(5, 161);
            this.btnReportAirtimeDailySimple.Margin = new System.Windows.Forms.Padding(0, 0, 5, 5);
            this.btnReportAirtimeDailySimple.Name = "btnReportAirtimeDailySimple";
            this.btnReportAirtimeDailySimple.Size = new System.Drawing.Size(160, 64);
            this.btnReportAirtimeDailySimple.TabIndex = 5;
            this.btnReportAirtimeDailySimple.Text = "Ημερήσια   Αναφορά";
            this.btnReportAirtimeDailySimple.Click += new System.EventHandler(this.btnReportAirtimeDailySimple_Click);
            // 
            // pictureEdit1
            // 
            this.pictureEdit1.EditValue = global::PeldeTra.Properties.Resources.quateBex_Logo_Small;
            this.pictureEdit1.Location = new System.Drawing.Point(5, 10);
            this.pictureEdit1.Margin = new System.Windows.Forms.Padding(0, 0, 5, 5);
            this.pictureEdit1.Name = "pictureEdit1";
            this.pictureEdit1.Size = new System.Drawing.Size(325, 77);
            this.pictureEdit1.TabIndex = 0;
            // 
            // btnTopupPrevious
            // 
            this.btnTopupPrevious.AllowFocus = false;
            this.btnTopupPrevious.Appearance.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.btnTopupPrevious.Appearance.Options.UseFont = true;
            this.btnTopupPrevious.Location = new System.Drawing.Point(5, 116);
            this.btnTopupPrevious.Margin = new System.Windows.Forms.Padding(0, 0, 5, 5);
            this.btnTopupPrevious.Name = "btnTopupPrevious";
            this.btnTopupPrevious.Size = new System.Drawing.Size(60, 40);
            this.btnTopupPrevious.TabIndex = 2;
            this.btnTopupPrevious.Text = "<";
            this.btnTopupPrevious.ToolTip = "Προηγούμενη Ημέρα";
            this.btnTopupPrevious.Click += new System.EventHandler(this.btnTopupPrevious_Click);
            // 
            // btnTopupNext
            // 
            this.btnTopupNext.AllowFocus = false;
            this.btnTopupNext.Appearance.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.btnTopupNext.Appearance.Options.UseFont = true;
            this.btnTopupNext.Location = new System.Drawing.Point(270, 116);
            this.btnTopupNext.Margin = new System.Windows.Forms.Padding(0, 0, 5, 5);
            this.btnTopupNext.Name = "btnTopupNext";
            this.btnTopupNext.Size = new System.Drawing.Size(60, 40);
            this.btnTopupNext.TabIndex = 4;
            this.btnTopupNext.Text = ">";
            this.btnTopupNext.ToolTip = "Επόμενη Ημέρα";
            this.btnTopupNext.Click += new System.EventHandler(this.btnTopupNext_Click);
            // 
            // txtReportsTopup
            // 
            this.txtReportsTopup.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.txtReportsTopup.EditValue = "";
            this.txtReportsTopup.Location = new System.Drawing.Point(340, 10);
            this.txtReportsTopup.Margin = new System.Windows.Forms.Padding(5, 0, 5, 5);
            this.txtReportsTopup.Name = "txtReportsTopup";
            this.txtReportsTopup.Properties.Appearance.Font = new System.Drawing.Font("Courier New", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.txtReportsTopup.Properties.Appearance.Options.UseFont = true;
            this.txtReportsTopup.Properties.ReadOnly = true;
            this.txtReportsTopup.Size = new System.Drawing.Size(442, 462);
            this.txtReportsTopup.TabIndex = 13;
            this.txtReportsTopup.EditValueChanged += new System.EventHandler(this.txtReportsTopup_EditValueChanged);
            // 
            // MainTabControl
            // 
            this.MainTabControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.MainTabControl.AppearancePage.Header.Font = new System.Drawing.Font("Arial Narrow", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.MainTabControl.AppearancePage.Header.Options.UseFont = true;
            this.MainTabControl.Location = new System.Drawing.Point(9, 9);
            this.MainTabControl.Margin = new System.Windows.Forms.Padding(0);
            this.MainTabControl.Name = "MainTabControl";
            this.MainTabControl.SelectedTabPage = this.AirtimeTabPage;
            this.MainTabControl.Size = new System.Drawing.Size(794, 531);
            this.MainTabControl.TabIndex = 14;
            this.MainTabControl.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.AirtimeTabPage,
            this.BillTabPage});
            // 
            // AirtimeTabPage
            // 
            this.AirtimeTabPage.Controls.Add(this.pictureEdit1);
            this.AirtimeTabPage.Controls.Add(this.txtReportsTopup);
            this.AirtimeTabPage.Controls.Add(this.btnTopupNext);
            this.AirtimeTabPage.Controls.Add(this.btnTopupPrevious);
            this.AirtimeTabPage.Controls.Add(this.btnReportAirtimeDailySimple);
            this.AirtimeTabPage.Controls.Add(this.txtDateTopup);
            this.AirtimeTabPage.Controls.Add(this.btnReportAirtimeDailyDetailed);
            this.AirtimeTabPage.Controls.Add(this.btnReportAirtimeSettlementCurrent);
            this.AirtimeTabPage.Controls.Add(this.btnReportAirtimeWeeklyCurrent);
            this.AirtimeTabPage.Controls.Add(this.btnExitTopup);
            this.AirtimeTabPage.Controls.Add(this.btnPrintTopup);
            this.AirtimeTabPage.Controls.Add(this.btnReportAirtimeSettlementSelected);
            this.AirtimeTabPage.Controls.Add(this.btnReportAirtimeWeeklySelected);
            this.AirtimeTabPage.Controls.Add(this.labelControl1);
            this.AirtimeTabPage.Image = ((System.Drawing.Image)(resources.GetObject("AirtimeTabPage.Image")));
            this.AirtimeTabPage.ImagePadding = new System.Windows.Forms.Padding(3, 3, 3, 6);
            this.AirtimeTabPage.Name = "AirtimeTabPage";
            this.AirtimeTabPage.Padding = new System.Windows.Forms.Padding(5, 10, 0, 0);
            this.AirtimeTabPage.Size = new System.Drawing.Size(787, 477);
            // 
            // BillTabPage
            // 
            this.BillTabPage.Controls.Add(this.pictureEdit2);
            this.BillTabPage.Controls.Add(this.btnReportBillingSettlementSelected);
            this.BillTabPage.Controls.Add(this.btnBillNext);
            this.BillTabPage.Controls.Add(this.btnReportBillingSettlementCurrent);
            this.BillTabPage.Controls.Add(this.btnBillPrevious);
            this.BillTabPage.Controls.Add(this.btnReportBillDailySimple);
            this.BillTabPage.Controls.Add(this.txtDateBill);
            this.BillTabPage.Controls.Add(this.btnReportBillDailyDetails);
            this.BillTabPage.Controls.Add(this.btnExitBill);
            this.BillTabPage.Controls.Add(this.btnPrintBill);
            this.BillTabPage.Controls.Add(this.txtReportsBill);
            this.BillTabPage.Controls.Add(this.labelControl3);
            this.BillTabPage.Image = ((System.Drawing.Image)(resources.GetObject("BillTabPage.Image")));
            this.BillTabPage.ImagePadding = new System.Windows.Forms.Padding(30, 3, 30, 6);
            this.BillTabPage.Name = "BillTabPage";
            this.BillTabPage.Padding = new System.Windows.Forms.Padding(5, 10, 0, 0);
            this.BillTabPage.Size = new System.Drawing.Size(787, 477);
            // 
            // pictureEdit2
            // 
            this.pictureEdit2.EditValue = global::PeldeTra.Properties.Resources.ixvelia_Bill_Logo_Small;
            this.pictureEdit2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.pictureEdit2.Location = new System.Drawing.Point(5, 10);
            this.pictureEdit2.Margin = new System.Windows.Forms.Padding(0, 0, 5, 5);
            this.pictureEdit2.Name = "pictureEdit2";
            this.pictureEdit2.Size = new System.Drawing.Size(325, 84);
            this.pictureEdit2.TabIndex = 0;
            // 
            // btnReportBillingSettlementSelected
            // 
            this.btnReportBillingSettlementSelected.Appearance.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.btnReportBillingSettlementSelected.Appearance.Options.UseFont = true;
            this.btnReportBillingSettlementSelected.Appearance.Options.UseTextOptions = true;
            this.btnReportBillingSettlementSelected.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.btnReportBillingSettlementSelected.Location = new System.Drawing.Point(170, 240);
            this.btnReportBillingSettlementSelected.Margin = new System.Windows.Forms.Padding(0, 0, 5, 5);
            this.btnReportBillingSettlementSelected.Name = "btnReportBillingSettlementSelected";
            this.btnReportBillingSettlementSelected.Size = new System.Drawing.Size(160, 64);
            this.btnReportBillingSettlementSelected.TabIndex = 8;
            this.btnReportBillingSettlementSelected.Text = "Εκκαθάριση Bill";
            this.btnReportBillingSettlementSelected.Click += new System.EventHandler(this.btnReportBillingSettlementSelected_Click);
            // 
            // btnBillNext
            // 
            this.btnBillNext.AllowFocus = false;
            this.btnBillNext.Appearance.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.btnBillNext.Appearance.Options.UseFont = true;
            this.btnBillNext.Location = new System.Drawing.Point(270, 126);
            this.btnBillNext.Margin = new System.Windows.Forms.Padding(0, 0, 5, 5);
            this.btnBillNext.Name = "btnBillNext";
            this.btnBillNext.Size = new System.Drawing.Size(60, 40);
            this.btnBillNext.TabIndex = 4;
            this.btnBillNext.Text = ">";
            this.btnBillNext.ToolTip = "Επόμενη Ημέρα";
            this.btnBillNext.Click += new System.EventHandler(this.btnBillNext_Click);
            // 
            // btnReportBillingSettlementCurrent
            // 
            this.btnReportBillingSettlementCurrent.Appearance.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.btnReportBillingSettlementCurrent.Appearance.Options.UseFont = true;
            this.btnReportBillingSettlementCurrent.Appearance.Options.UseTextOptions = true;
            this.btnReportBillingSettlementCurrent.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.btnReportBillingSettlementCurrent.Location = new System.Drawing.Point(5, 240);
            this.btnReportBillingSettlementCurrent.Margin = new System.Windows.Forms.Padding(0, 0, 5, 5);
            this.btnReportBillingSettlementCurrent.Name = "btnReportBillingSettlementCurrent";
            this.btnReportBillingSettlementCurrent.Size = new System.Drawing.Size(160, 64);
            this.btnReportBillingSettlementCurrent.TabIndex = 7;
            this.btnReportBillingSettlementCurrent.Text = "Τρέχουσα Εκκαθάριση Bill";
            this.btnReportBillingSettlementCurrent.Click += new System.EventHandler(this.btnReportBillingSettlementCurrent_Click);
            // 
            // btnBillPrevious
            // 
            this.btnBillPrevious.AllowFocus = false;
            this.btnBillPrevious.Appearance.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.btnBillPrevious.Appearance.Options.UseFont = true;
            this.btnBillPrevious.Location = new System.Drawing.Point(5, 126);
            this.btnBillPrevious.Margin = new System.Windows.Forms.Padding(0, 0, 5, 5);
            this.btnBillPrevious.Name = "btnBillPrevious";
            this.btnBillPrevious.Size = new System.Drawing.Size(60, 40);
            this.btnBillPrevious.TabIndex = 2;
            this.btnBillPrevious.Text = "<";
            this.btnBillPrevious.ToolTip = "Προηγούμενη Ημέρα";
            this.btnBillPrevious.Click += new System.EventHandler(this.btnBillPrevious_Click);
            // 
            // btnReportBillDailySimple
            // 
            this.btnReportBillDailySimple.Appearance.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.btnReportBillDailySimple.Appearance.Options.UseFont = true;
            this.btnReportBillDailySimple.Appearance.Options.UseTextOptions = true;
            this.btnReportBillDailySimple.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.btnReportBillDailySimple.Location = new System.Drawing.Point(5, 171);
            this.btnReportBillDailySimple.Margin = new System.Windows.Forms.Padding(0, 0, 5, 5);
            this.btnReportBillDailySimple.Name = "btnReportBillDailySimple";
            this.btnReportBillDailySimple.Size = new System.Drawing.Size(160, 64);
            this.btnReportBillDailySimple.TabIndex = 5;
            this.btnReportBillDailySimple.Text = "Ημερήσια Αναφορά";
            this.btnReportBillDailySimple.Click += new System.EventHandler(this.btnReportBillDailySimple_Click);
            // 
            // txtDateBill
            // 
            this.txtDateBill.EditValue = new System.DateTime(2015, 1, 1, 0, 0, 0, 0);
            this.txtDateBill.Location = new System.Drawing.Point(70, 126);
            this.txtDateBill.Margin = new System.Windows.Forms.Padding(0, 0, 5, 5);
            this.txtDateBill.Name = "txtDateBill";
            this.txtDateBill.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
            this.txtDateBill.Properties.Appearance.Font = new System.Drawing.Font("Arial", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.txtDateBill.Properties.Appearance.Options.UseFont = true;
            this.txtDateBill.Properties.Appearance.Options.UseTextOptions = true;
            this.txtDateBill.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.txtDateBill.Properties.AppearanceDropDown.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.txtDateBill.Properties.AppearanceDropDown.Options.UseFont = true;
            this.txtDateBill.Properties.AppearanceDropDownHeader.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.txtDateBill.Properties.AppearanceDropDownHeader.Options.UseFont = true;
            this.txtDateBill.Properties.AppearanceDropDownHeaderHighlight.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.txtDateBill.Properties.AppearanceDropDownHeaderHighlight.Options.UseFont = true;
            this.txtDateBill.Properties.AppearanceDropDownHighlight.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.txtDateBill.Properties.AppearanceDropDownHighlight.Options.UseFont = true;
            this.txtDateBill.Properties.AppearanceWeekNumber.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.txtDateBill.Properties.AppearanceWeekNumber.Options.UseFont = true;
            this.txtDateBill.Properties.AutoHeight = false;
            this.txtDateBill.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete, "", 40, true, true, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, null, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), new DevExpress.Utils.SerializableAppearanceObject(), "", null, null, true)});
            this.txtDateBill.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.txtDateBill.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.txtDateBill.Size = new System.Drawing.Size(195, 40);
            this.txtDateBill.TabIndex = 3;
            // 
            // btnReportBillDailyDetails
            // 
            this.btnReportBillDailyDetails.Appearance.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.btnReportBillDailyDetails.Appearance.Options.UseFont = true;
            this.btnReportBillDailyDetails.Appearance.Options.UseTextOptions = true;
            this.btnReportBillDailyDetails.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.btnReportBillDailyDetails.Location = new System.Drawing.Point(170, 171);
            this.btnReportBillDailyDetails.Margin = new System.Windows.Forms.Padding(0, 0, 5, 5);
            this.btnReportBillDailyDetails.Name = "btnReportBillDailyDetails";
            this.btnReportBillDailyDetails.Size = new System.Drawing.Size(160, 64);
            this.btnReportBillDailyDetails.TabIndex = 6;
            this.btnReportBillDailyDetails.Text = "Αναλ. Ημερήσια Αναφορά";
            this.btnReportBillDailyDetails.Click += new System.EventHandler(this.btnReportBillDailyDetails_Click);
            // 
            // btnExitBill
            // 
            this.btnExitBill.Appearance.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.btnExitBill.Appearance.Options.UseFont = true;
            this.btnExitBill.Image = global::PeldeTra.Properties.Resources.back_arrow_green_48;
            this.btnExitBill.Location = new System.Drawing.Point(170, 309);
            this.btnExitBill.Margin = new System.Windows.Forms.Padding(0, 0, 5, 5);
            this.btnExitBill.Name = "btnExitBill";
            this.btnExitBill.Size = new System.Drawing.Size(160, 64);
            this.btnExitBill.TabIndex = 10;
            this.btnExitBill.Text = "Επιστροφή";
            this.btnExitBill.ToolTip = "Επιστροφή (Κλείσιμο)";
            this.btnExitBill.Click += new System.EventHandler(this.btnExitBill_Click);
            // 
            // btnPrintBill
            // 
            this.btnPrintBill.Appearance.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.btnPrintBill.Appearance.Options.UseFont = true;
            this.btnPrintBill.Enabled = false;
            this.btnPrintBill.Image = global::PeldeTra.Properties.Resources.printer_52_48;
            this.btnPrintBill.Location = new System.Drawing.Point(5, 309);
            this.btnPrintBill.Margin = new System.Windows.Forms.Padding(0, 0, 5, 5);
            this.btnPrintBill.Name = "btnPrintBill";
            this.btnPrintBill.Size = new System.Drawing.Size(160, 64);
            this.btnPrintBill.TabIndex = 9;
            this.btnPrintBill.Text = "Εκτύπωση";
            this.btnPrintBill.ToolTip = "Εκτύπωση Αναφοράς";
            this.btnPrintBill.Click += new System.EventHandler(this.btnPrintBill_Click);
            // 
            // txtReportsBill
            // 
            this.txtReportsBill.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.txtReportsBill.EditValue = "";
            this.txtReportsBill.Location = new System.Drawing.Point(340, 10);
            this.txtReportsBill.Margin = new System.Windows.Forms.Padding(5, 0, 5, 5);
            this.txtReportsBill.Name = "txtReportsBill";
            this.txtReportsBill.Properties.Appearance.Font = new System.Drawing.Font("Courier New", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.txtReportsBill.Properties.Appearance.Options.UseFont = true;
            this.txtReportsBill.Properties.ReadOnly = true;
            this.txtReportsBill.Size = new System.Drawing.Size(442, 462);
            this.txtReportsBill.TabIndex = 11;
            this.txtReportsBill.EditValueChanged += new System.EventHandler(this.txtReportsBill_EditValueChanged);
            // 
            // labelControl3
            // 
            this.labelControl3.Appearance.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.labelControl3.Appearance.Options.UseFont = true;
            this.labelControl3.Appearance.Options.UseTextOptions = true;
            this.labelControl3.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.labelControl3.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControl3.Location = new System.Drawing.Point(5, 105);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(325, 18);
            this.labelControl3.TabIndex = 1;
            this.labelControl3.Text = "Παρακαλώ επιλέξτε ημερομηνία:";
            // 
            // Report_Ixvelia_ePIN
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(812, 550);
            this.Controls.Add(this.MainTabControl);
            this.KeyPreview = true;
            this.Name = "Report_Ixvelia_ePIN";
            this.ShowIcon = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "ΑΝΑΦΟΡΕΣ OKTO";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Form_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.txtDateTopup.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDateTopup.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEdit1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtReportsTopup.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.MainTabControl)).EndInit();
            this.MainTabControl.ResumeLayout(false);
            this.AirtimeTabPage.ResumeLayout(false);
            this.BillTabPage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureEdit2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDateBill.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDateBill.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtReportsBill.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.MemoEdit txtReportsTopup;
        private DevExpress.XtraEditors.SimpleButton btnTopupPrevious;
        private DevExpress.XtraEditors.SimpleButton btnTopupNext;
        private DevExpress.XtraEditors.PictureEdit pictureEdit1;
        private DevExpress.XtraEditors.SimpleButton btnReportAirtimeDailySimple;
        private DevExpress.XtraEditors.SimpleButton btnReportAirtimeWeeklySelected;
        private DevExpress.XtraEditors.SimpleButton btnReportAirtimeWeeklyCurrent;
        private DevExpress.XtraEditors.SimpleButton btnReportAirtimeDailyDetailed;
        private DevExpress.XtraEditors.SimpleButton btnReportAirtimeSettlementSelected;
        private DevExpress.XtraEditors.SimpleButton btnReportAirtimeSettlementCurrent;
        private DevExpress.XtraEditors.DateEdit txtDateTopup;
        private DevExpress.XtraEditors.SimpleButton btnExitTopup;
        private DevExpress.XtraEditors.SimpleButton btnPrintTopup;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraTab.XtraTabControl MainTabControl;
        private DevExpress.XtraTab.XtraTabPage AirtimeTabPage;
        private DevExpress.XtraTab.XtraTabPage BillTabPage;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.MemoEdit txtReportsBill;
        private DevExpress.XtraEditors.SimpleButton btnReportBillingSettlementSelected;
        private DevExpress.XtraEditors.SimpleButton btnBillNext;
        private DevExpress.XtraEditors.SimpleButton btnReportBillingSettlementCurrent;
        private DevExpress.XtraEditors.SimpleButton btnBillPrevious;
        private DevExpress.XtraEditors.SimpleButton btnReportBillDailySimple;
        private DevExpress.XtraEditors.DateEdit txtDateBill;
        private DevExpress.XtraEditors.SimpleButton btnReportBillDailyDetails;
        private DevExpress.XtraEditors.SimpleButton btnExitBill;
        private DevExpress.XtraEditors.SimpleButton btnPrintBill;
        private DevExpress.XtraEditors.PictureEdit pictureEdit2;
    }
}
