namespace PeldeTra
{
    partial class BillingDataEntry
    {
        private DevExpress.XtraEditors.LabelControl lblHeader;
        private DevExpress.XtraEditors.SimpleButton btnOK;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
        private DevExpress.XtraEditors.LabelControl lblLogo;
        private TextboxTouch txtPaymentAmount;
        private DevExpress.XtraEditors.LabelControl lblPaymentAmount;
        private DevExpress.XtraEditors.LabelControl lblTitle;
        private DevExpress.XtraEditors.LabelControl ProviderNameLabel;
        private DevExpress.XtraEditors.LabelControl lblExpirationDate;
        private TextboxTouch txtExpirationDate;
        private DevExpress.XtraEditors.LabelControl lblCustomerName;
        private TextboxTouch txtCustomerName;
        private DevExpress.XtraEditors.LabelControl lblCustomerPhone;
        private TextboxTouch txtCustomerPhone;
        private DevExpress.XtraEditors.LabelControl lblPaymentCode2;
        private TextboxTouch txtPaymentCode2;
        public TextboxTouch txtPayerName;
        private DevExpress.XtraEditors.LabelControl lblPayerName;
        private System.Windows.Forms.CheckBox checkBox1;
        private TextboxTouch txtPayerPhone;
        public DevExpress.XtraEditors.LabelControl lblPayerPhone;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.LabelControl lblPaymentCode1;
        private TextboxTouch txtPaymentCode1;
        private DevExpress.XtraEditors.LabelControl lblBarcode1;
        private TextboxTouch txtBarcode1;
        private DevExpress.XtraEditors.LabelControl lblBarcode2;
        private TextboxTouch txtBarcode2;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BillingDataEntry));
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject2 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject3 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject4 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject5 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject6 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject7 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject8 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject9 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject10 = new DevExpress.Utils.SerializableAppearanceObject();
            this.lblHeader = new DevExpress.XtraEditors.LabelControl();
            this.lblLogo = new DevExpress.XtraEditors.LabelControl();
            this.lblPaymentAmount = new DevExpress.XtraEditors.LabelControl();
            this.lblTitle = new DevExpress.XtraEditors.LabelControl();
            this.btnOK = new DevExpress.XtraEditors.SimpleButton();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.ProviderNameLabel = new DevExpress.XtraEditors.LabelControl();
            this.lblExpirationDate = new DevExpress.XtraEditors.LabelControl();
            this.lblCustomerName = new DevExpress.XtraEditors.LabelControl();
            this.lblCustomerPhone = new DevExpress.XtraEditors.LabelControl();
            this.lblPaymentCode2 = new DevExpress.XtraEditors.LabelControl();
            this.lblPayerName = new DevExpress.XtraEditors.LabelControl();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.lblPayerPhone = new DevExpress.XtraEditors.LabelControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.txtPayerPhone = new TextboxTouch();
            this.txtPayerName = new TextboxTouch();
            this.txtPaymentAmount = new TextboxTouch();
            this.txtCustomerPhone = new TextboxTouch();
            this.txtCustomerName = new TextboxTouch();
            this.txtExpirationDate = new TextboxTouch();
            this.txtPaymentCode2 = new TextboxTouch();
            this.lblPaymentCode1 = new DevExpress.XtraEditors.LabelControl();
            this.txtPaymentCode1 = new TextboxTouch();
            this.lblBarcode1 = new DevExpress.XtraEditors.LabelControl();
            this.txtBarcode1 = new TextboxTouch();
            this.lblBarcode2 = new DevExpress.XtraEditors.LabelControl();
            this.txtBarcode2 = new TextboxTouch();
            ((System.ComponentModel.ISupportInitialize)(this.txtPayerPhone.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPayerName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPaymentAmount.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCustomerPhone.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCustomerName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtExpirationDate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPaymentCode2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPaymentCode1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBarcode1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBarcode2.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // lblHeader
            // 
            this.lblHeader.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.lblHeader.Appearance.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.lblHeader.Appearance.Options.UseFont = true;
            this.lblHeader.Appearance.Options.UseTextOptions = true;
            this.lblHeader.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.lblHeader.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lblHeader.Location = new System.Drawing.Point(10, 71);
            this.lblHeader.Margin = new System.Windows.Forms.Padding(0, 0, 0, 5);
            this.lblHeader.Name = "lblHeader";
            this.lblHeader.Size = new System.Drawing.Size(751, 24);
            this.lblHeader.TabIndex = 1;
            this.lblHeader.Text = "ΕΞΟΦΛΗΣΗ ΛΟΓΑΡΙΑΣΜΟΥ";
            this.lblHeader.UseMnemonic = false;
            // 
            // lblLogo
            // 
            this.lblLogo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.lblLogo.Appearance.BackColor = System.Drawing.Color.White;
            this.lblLogo.Appearance.Font = new System.Drawing.Font("Arial", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.lblLogo.Appearance.ForeColor = System.Drawing.Color.Red;
            this.lblLogo.Appearance.Image = global::PeldeTra.Properties.Resources.search_32;
            this.lblLogo.Appearance.Options.UseBackColor = true;
            this.lblLogo.Appearance.Options.UseFont = true;
            this.lblLogo.Appearance.Options.UseForeColor = true;
            this.lblLogo.Appearance.Options.UseImage = true;
            this.lblLogo.Appearance.Options.UseTextOptions = true;
            this.lblLogo.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.lblLogo.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.lblLogo.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblLogo.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.lblLogo.Location = new System.Drawing.Point(10, 100);
            this.lblLogo.Margin = new System.Windows.Forms.Padding(0, 0, 0, 20);
            this.lblLogo.Name = "lblLogo";
            this.lblLogo.Size = new System.Drawing.Size(751, 73);
            this.lblLogo.TabIndex = 2;
            this.lblLogo.Text = "PROVIDER";
            // 
            // lblPaymentAmount
            // 
            this.lblPaymentAmount.Appearance.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.lblPaymentAmount.Appearance.Options.UseFont = true;
            this.lblPaymentAmount.Location = new System.Drawing.Point(404, 193);
            this.lblPaymentAmount.Margin = new System.Windows.Forms.Padding(3, 0, 0, 1);
            this.lblPaymentAmount.Name = "lblPaymentAmount";
            this.lblPaymentAmount.Size = new System.Drawing.Size(154, 18);
            this.lblPaymentAmount.TabIndex = 12;
            this.lblPaymentAmount.Text = "ΠΟΣΟ ΛΟΓΑΡΙΑΣΜΟΥ";
            // 
            // lblTitle
            // 
            this.lblTitle.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.lblTitle.Appearance.BackColor = System.Drawing.Color.LightGoldenrodYellow;
            this.lblTitle.Appearance.Image = global::PeldeTra.Properties.Resources.ixvelia_Bill_Logo_Small;
            this.lblTitle.Appearance.Options.UseBackColor = true;
            this.lblTitle.Appearance.Options.UseImage = true;
            this.lblTitle.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblTitle.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.lblTitle.Location = new System.Drawing.Point(-1, -1);
            this.lblTitle.Margin = new System.Windows.Forms.Padding(0, 0, 0, 20);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(773, 52);
            this.lblTitle.TabIndex = 0;
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnOK.Appearance.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.btnOK.Appearance.Options.UseFont = true;
            this.btnOK.Image = global::PeldeTra.Properties.Resources.button_ok_48_35;
            this.btnOK.Location = new System.Drawing.Point(199, 627);
            this.btnOK.Margin = new System.Windows.Forms.Padding(0, 30, 10, 0);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(181, 55);
            this.btnOK.TabIndex = 20;
            this.btnOK.Text = "Συνέχεια ";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnCancel.Appearance.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.btnCancel.Appearance.Options.UseFont = true;
            this.btnCancel.Image = global::PeldeTra.Properties.Resources.button_cancel_40_35;
            this.btnCancel.Location = new System.Drawing.Point(390, 627);
            this.btnCancel.Margin = new System.Windows.Forms.Padding(0);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(181, 55);
            this.btnCancel.TabIndex = 21;
            this.btnCancel.Text = "Άκυρο  ";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // ProviderNameLabel
            // 
            this.ProviderNameLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ProviderNameLabel.Appearance.BackColor = System.Drawing.Color.White;
            this.ProviderNameLabel.Appearance.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.ProviderNameLabel.Appearance.ForeColor = System.Drawing.Color.DarkGray;
            this.ProviderNameLabel.Appearance.Options.UseBackColor = true;
            this.ProviderNameLabel.Appearance.Options.UseFont = true;
            this.ProviderNameLabel.Appearance.Options.UseForeColor = true;
            this.ProviderNameLabel.Location = new System.Drawing.Point(390, 101);
            this.ProviderNameLabel.Margin = new System.Windows.Forms.Padding(3, 0, 0, 1);
            this.ProviderNameLabel.Name = "ProviderNameLabel";
            this.ProviderNameLabel.Padding = new System.Windows.Forms.Padding(4, 1, 1, 4);
            this.ProviderNameLabel.Size = new System.Drawing.Size(113, 19);
            this.ProviderNameLabel.TabIndex = 3;
            this.ProviderNameLabel.Text = "ProviderNameLabel";
            this.ProviderNameLabel.UseMnemonic = false;
            this.ProviderNameLabel.Visible = false;
            // 
            // lblExpirationDate
            // 
            this.lblExpirationDate.Appearance.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.lblExpirationDate.Appearance.Options.UseFont = true;
            this.lblExpirationDate.Location = new System.Drawing.Point(404, 262);
            this.lblExpirationDate.Margin = new System.Windows.Forms.Padding(3, 0, 0, 1);
            this.lblExpirationDate.Name = "lblExpirationDate";
            this.lblExpirationDate.Size = new System.Drawing.Size(158, 18);
            this.lblExpirationDate.TabIndex = 14;
            this.lblExpirationDate.Text = "ΗΜΕΡΟΜΗΝΙΑ ΛΗΞΗΣ";
            // 
            // lblCustomerName
            // 
            this.lblCustomerName.Appearance.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.lblCustomerName.Appearance.Options.UseFont = true;
            this.lblCustomerName.Location = new System.Drawing.Point(404, 331);
            this.lblCustomerName.Margin = new System.Windows.Forms.Padding(3, 0, 0, 1);
            this.lblCustomerName.Name = "lblCustomerName";
            this.lblCustomerName.Size = new System.Drawing.Size(243, 18);
            this.lblCustomerName.TabIndex = 16;
            this.lblCustomerName.Text = "ΟΝΟΜΑΤΕΠΩΝΥΜΟ ΔΙΚΑΙΟΥΧΟΥ";
            // 
            // lblCustomerPhone
            // 
            this.lblCustomerPhone.Appearance.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.lblCustomerPhone.Appearance.Options.UseFont = true;
            this.lblCustomerPhone.Location = new System.Drawing.Point(404, 400);
            this.lblCustomerPhone.Margin = new System.Windows.Forms.Padding(3, 0, 0, 1);
            this.lblCustomerPhone.Name = "lblCustomerPhone";
            this.lblCustomerPhone.Size = new System.Drawing.Size(184, 18);
            this.lblCustomerPhone.TabIndex = 18;
            this.lblCustomerPhone.Text = "ΤΗΛΕΦΩΝΟ ΔΙΚΑΙΟΥΧΟΥ";
            // 
            // lblPaymentCode2
            // 
            this.lblPaymentCode2.Appearance.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.lblPaymentCode2.Appearance.Options.UseFont = true;
            this.lblPaymentCode2.Location = new System.Drawing.Point(13, 400);
            this.lblPaymentCode2.Margin = new System.Windows.Forms.Padding(3, 0, 0, 1);
            this.lblPaymentCode2.Name = "lblPaymentCode2";
            this.lblPaymentCode2.Size = new System.Drawing.Size(172, 18);
            this.lblPaymentCode2.TabIndex = 10;
            this.lblPaymentCode2.Text = "ΚΩΔΙΚΟΣ ΠΛΗΡΩΜΗΣ 2";
            // 
            // lblPayerName
            // 
            this.lblPayerName.Appearance.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.lblPayerName.Appearance.Options.UseFont = true;
            this.lblPayerName.Location = new System.Drawing.Point(404, 468);
            this.lblPayerName.Margin = new System.Windows.Forms.Padding(3, 0, 0, 1);
            this.lblPayerName.Name = "lblPayerName";
            this.lblPayerName.Size = new System.Drawing.Size(224, 18);
            this.lblPayerName.TabIndex = 24;
            this.lblPayerName.Text = "ΟΝΟΜΑΤΕΠΩΝΥΜΟ ΠΛΗΡΩΤΗ";
            // 
            // checkBox1
            // 
            this.checkBox1.AutoSize = true;
            this.checkBox1.Checked = true;
            this.checkBox1.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox1.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.checkBox1.Location = new System.Drawing.Point(10, 472);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new System.Drawing.Size(15, 14);
            this.checkBox1.TabIndex = 26;
            this.checkBox1.UseVisualStyleBackColor = true;
            this.checkBox1.Click += new System.EventHandler(this.checkBox1_Click);
            // 
            // lblPayerPhone
            // 
            this.lblPayerPhone.Appearance.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.lblPayerPhone.Appearance.Options.UseFont = true;
            this.lblPayerPhone.Location = new System.Drawing.Point(404, 531);
            this.lblPayerPhone.Margin = new System.Windows.Forms.Padding(3, 0, 0, 1);
            this.lblPayerPhone.Name = "lblPayerPhone";
            this.lblPayerPhone.Size = new System.Drawing.Size(165, 18);
            this.lblPayerPhone.TabIndex = 28;
            this.lblPayerPhone.Text = "ΤΗΛΕΦΩΝΟ ΠΛΗΡΩΤΗ";
            // 
            // labelControl1
            // 
            this.labelControl1.Appearance.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.labelControl1.Appearance.Options.UseFont = true;
            this.labelControl1.Location = new System.Drawing.Point(31, 472);
            this.labelControl1.Margin = new System.Windows.Forms.Padding(3, 0, 0, 1);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(241, 18);
            this.labelControl1.TabIndex = 29;
            this.labelControl1.Text = "ΠΛΗΡΩΤΗΣ ΙΔΙΟΣ ΜΕ ΔΙΚΑΙΟΥΧΟ";
            // 
            // txtPayerPhone
            // 
            this.txtPayerPhone.EditValue = "";
            this.txtPayerPhone.Location = new System.Drawing.Point(401, 550);
            this.txtPayerPhone.Margin = new System.Windows.Forms.Padding(0, 0, 0, 12);
            this.txtPayerPhone.Name = "txtPayerPhone";
            this.txtPayerPhone.Properties.Appearance.Font = new System.Drawing.Font("Arial", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.txtPayerPhone.Properties.Appearance.Options.UseFont = true;
            this.txtPayerPhone.Properties.AutoHeight = false;
            this.txtPayerPhone.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "", 50, true, true, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, ((System.Drawing.Image)(resources.GetObject("txtPayerPhone.Properties.Buttons"))), new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject1, "", "Keyboard", null, true)});
            this.txtPayerPhone.Properties.PopupSizeable = false;
            this.txtPayerPhone.Properties.ShowPopupCloseButton = false;
            this.txtPayerPhone.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.Standard;
            this.txtPayerPhone.Size = new System.Drawing.Size(360, 38);
            this.txtPayerPhone.TabIndex = 27;
            // 
            // txtPayerName
            // 
            this.txtPayerName.EditValue = "";
            this.txtPayerName.Location = new System.Drawing.Point(401, 487);
            this.txtPayerName.Margin = new System.Windows.Forms.Padding(0, 0, 0, 12);
            this.txtPayerName.Name = "txtPayerName";
            this.txtPayerName.Properties.Appearance.Font = new System.Drawing.Font("Arial", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.txtPayerName.Properties.Appearance.Options.UseFont = true;
            this.txtPayerName.Properties.AutoHeight = false;
            this.txtPayerName.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "", 50, true, true, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, ((System.Drawing.Image)(resources.GetObject("txtPayerName.Properties.Buttons"))), new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject2, "", "Keyboard", null, true)});
            this.txtPayerName.Properties.PopupSizeable = false;
            this.txtPayerName.Properties.ShowPopupCloseButton = false;
            this.txtPayerName.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.Standard;
            this.txtPayerName.Size = new System.Drawing.Size(360, 38);
            this.txtPayerName.TabIndex = 22;
            // 
            // txtPaymentAmount
            // 
            this.txtPaymentAmount.EditValue = "";
            this.txtPaymentAmount.Location = new System.Drawing.Point(401, 212);
            this.txtPaymentAmount.Margin = new System.Windows.Forms.Padding(0, 0, 0, 12);
            this.txtPaymentAmount.Name = "txtPaymentAmount";
            this.txtPaymentAmount.NumericOnly = true;
            this.txtPaymentAmount.Properties.Appearance.Font = new System.Drawing.Font("Arial", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.txtPaymentAmount.Properties.Appearance.Options.UseFont = true;
            this.txtPaymentAmount.Properties.AutoHeight = false;
            this.txtPaymentAmount.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "", 50, true, true, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, ((System.Drawing.Image)(resources.GetObject("txtPaymentAmount.Properties.Buttons"))), new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject3, "", "Keyboard", null, true)});
            this.txtPaymentAmount.Properties.PopupSizeable = false;
            this.txtPaymentAmount.Properties.ShowPopupCloseButton = false;
            this.txtPaymentAmount.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.Standard;
            this.txtPaymentAmount.Size = new System.Drawing.Size(360, 38);
            this.txtPaymentAmount.TabIndex = 13;
            this.txtPaymentAmount.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBox_KeyPress);
            // 
            // txtCustomerPhone
            // 
            this.txtCustomerPhone.EditValue = "";
            this.txtCustomerPhone.Location = new System.Drawing.Point(401, 419);
            this.txtCustomerPhone.Margin = new System.Windows.Forms.Padding(0, 0, 0, 12);
            this.txtCustomerPhone.Name = "txtCustomerPhone";
            this.txtCustomerPhone.Properties.Appearance.Font = new System.Drawing.Font("Arial", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.txtCustomerPhone.Properties.Appearance.Options.UseFont = true;
            this.txtCustomerPhone.Properties.AutoHeight = false;
            this.txtCustomerPhone.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "", 50, true, true, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, ((System.Drawing.Image)(resources.GetObject("txtCustomerPhone.Properties.Buttons"))), new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject4, "", "Keyboard", null, true)});
            this.txtCustomerPhone.Properties.PopupSizeable = false;
            this.txtCustomerPhone.Properties.ShowPopupCloseButton = false;
            this.txtCustomerPhone.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.Standard;
            this.txtCustomerPhone.Size = new System.Drawing.Size(360, 38);
            this.txtCustomerPhone.TabIndex = 19;
            this.txtCustomerPhone.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBox_KeyPress);
            this.txtCustomerPhone.TextChanged += new System.EventHandler(this.txtCustomerPhone_TextChanged);
            // 
            // txtCustomerName
            // 
            this.txtCustomerName.EditValue = "";
            this.txtCustomerName.Location = new System.Drawing.Point(401, 350);
            this.txtCustomerName.Margin = new System.Windows.Forms.Padding(0, 0, 0, 12);
            this.txtCustomerName.Name = "txtCustomerName";
            this.txtCustomerName.Properties.Appearance.Font = new System.Drawing.Font("Arial", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.txtCustomerName.Properties.Appearance.Options.UseFont = true;
            this.txtCustomerName.Properties.AutoHeight = false;
            this.txtCustomerName.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "", 50, true, true, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, ((System.Drawing.Image)(resources.GetObject("txtCustomerName.Properties.Buttons"))), new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject5, "", "Keyboard", null, true)});
            this.txtCustomerName.Properties.PopupSizeable = false;
            this.txtCustomerName.Properties.ShowPopupCloseButton = false;
            this.txtCustomerName.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.Standard;
            this.txtCustomerName.Size = new System.Drawing.Size(360, 38);
            this.txtCustomerName.TabIndex = 17;
            this.txtCustomerName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBox_KeyPress);
            this.txtCustomerName.TextChanged += new System.EventHandler(this.txtCustomerName_TextChanged);
            // 
            // txtExpirationDate
            // 
            this.txtExpirationDate.EditValue = "";
            this.txtExpirationDate.Location = new System.Drawing.Point(401, 281);
            this.txtExpirationDate.Margin = new System.Windows.Forms.Padding(0, 0, 0, 12);
            this.txtExpirationDate.Name = "txtExpirationDate";
            this.txtExpirationDate.Properties.Appearance.Font = new System.Drawing.Font("Arial", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.txtExpirationDate.Properties.Appearance.Options.UseFont = true;
            this.txtExpirationDate.Properties.AutoHeight = false;
            this.txtExpirationDate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "", 50, true, true, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, ((System.Drawing.Image)(resources.GetObject("txtExpirationDate.Properties.Buttons"))), new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject6, "", "Keyboard", null, true)});
            this.txtExpirationDate.Properties.PopupSizeable = false;
            this.txtExpirationDate.Properties.ShowPopupCloseButton = false;
            this.txtExpirationDate.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.Standard;
            this.txtExpirationDate.Size = new System.Drawing.Size(360, 38);
            this.txtExpirationDate.TabIndex = 15;
            this.txtExpirationDate.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBox_KeyPress);
            // 
            // txtPaymentCode2
            // 
            this.txtPaymentCode2.EditValue = "";
            this.txtPaymentCode2.Location = new System.Drawing.Point(10, 419);
            this.txtPaymentCode2.Margin = new System.Windows.Forms.Padding(0, 0, 31, 12);
            this.txtPaymentCode2.Name = "txtPaymentCode2";
            this.txtPaymentCode2.Properties.Appearance.Font = new System.Drawing.Font("Arial", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.txtPaymentCode2.Properties.Appearance.Options.UseFont = true;
            this.txtPaymentCode2.Properties.AutoHeight = false;
            this.txtPaymentCode2.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "", 50, true, true, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, ((System.Drawing.Image)(resources.GetObject("txtPaymentCode2.Properties.Buttons"))), new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject7, "", "Keyboard", null, true)});
            this.txtPaymentCode2.Properties.PopupSizeable = false;
            this.txtPaymentCode2.Properties.ShowPopupCloseButton = false;
            this.txtPaymentCode2.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.Standard;
            this.txtPaymentCode2.Size = new System.Drawing.Size(360, 38);
            this.txtPaymentCode2.TabIndex = 11;
            this.txtPaymentCode2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBox_KeyPress);
            // 
            // lblPaymentCode1
            // 
            this.lblPaymentCode1.Appearance.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.lblPaymentCode1.Appearance.Options.UseFont = true;
            this.lblPaymentCode1.Location = new System.Drawing.Point(13, 331);
            this.lblPaymentCode1.Margin = new System.Windows.Forms.Padding(3, 0, 0, 1);
            this.lblPaymentCode1.Name = "lblPaymentCode1";
            this.lblPaymentCode1.Size = new System.Drawing.Size(172, 18);
            this.lblPaymentCode1.TabIndex = 8;
            this.lblPaymentCode1.Text = "ΚΩΔΙΚΟΣ ΠΛΗΡΩΜΗΣ 1";
            // 
            // txtPaymentCode1
            // 
            this.txtPaymentCode1.EditValue = "";
            this.txtPaymentCode1.Location = new System.Drawing.Point(10, 350);
            this.txtPaymentCode1.Margin = new System.Windows.Forms.Padding(0, 0, 31, 12);
            this.txtPaymentCode1.Name = "txtPaymentCode1";
            this.txtPaymentCode1.Properties.Appearance.Font = new System.Drawing.Font("Arial", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.txtPaymentCode1.Properties.Appearance.Options.UseFont = true;
            this.txtPaymentCode1.Properties.AutoHeight = false;
            this.txtPaymentCode1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "", 50, true, true, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, ((System.Drawing.Image)(resources.GetObject("txtPaymentCode1.Properties.Buttons"))), new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject8, "", "Keyboard", null, true)});
            this.txtPaymentCode1.Properties.PopupSizeable = false;
            this.txtPaymentCode1.Properties.ShowPopupCloseButton = false;
            this.txtPaymentCode1.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.Standard;
            this.txtPaymentCode1.Size = new System.Drawing.Size(360, 38);
            this.txtPaymentCode1.TabIndex = 9;
            this.txtPaymentCode1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBox_KeyPress);
            // 
            // lblBarcode1
            // 
            this.lblBarcode1.Appearance.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.lblBarcode1.Appearance.Options.UseFont = true;
            this.lblBarcode1.Location = new System.Drawing.Point(10, 193);
            this.lblBarcode1.Margin = new System.Windows.Forms.Padding(3, 0, 0, 1);
            this.lblBarcode1.Name = "lblBarcode1";
            this.lblBarcode1.Size = new System.Drawing.Size(87, 18);
            this.lblBarcode1.TabIndex = 4;
            this.lblBarcode1.Text = "BARCODE 1";
            // 
            // txtBarcode1
            // 
            this.txtBarcode1.EditValue = "";
            this.txtBarcode1.Location = new System.Drawing.Point(10, 212);
            this.txtBarcode1.Margin = new System.Windows.Forms.Padding(0, 0, 31, 12);
            this.txtBarcode1.Name = "txtBarcode1";
            this.txtBarcode1.Properties.Appearance.Font = new System.Drawing.Font("Arial", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.txtBarcode1.Properties.Appearance.Options.UseFont = true;
            this.txtBarcode1.Properties.AutoHeight = false;
            this.txtBarcode1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "", 50, true, true, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, ((System.Drawing.Image)(resources.GetObject("txtBarcode1.Properties.Buttons"))), new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject9, "", "Keyboard", null, true)});
            this.txtBarcode1.Properties.PopupSizeable = false;
            this.txtBarcode1.Properties.ShowPopupCloseButton = false;
            this.txtBarcode1.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.Standard;
            this.txtBarcode1.Size = new System.Drawing.Size(360, 38);
            this.txtBarcode1.TabIndex = 5;
            this.txtBarcode1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBox_KeyPress);
            // 
            // lblBarcode2
            // 
            this.lblBarcode2.Appearance.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.lblBarcode2.Appearance.Options.UseFont = true;
            this.lblBarcode2.Location = new System.Drawing.Point(13, 262);
            this.lblBarcode2.Margin = new System.Windows.Forms.Padding(3, 0, 0, 1);
            this.lblBarcode2.Name = "lblBarcode2";
            this.lblBarcode2.Size = new System.Drawing.Size(87, 18);
            this.lblBarcode2.TabIndex = 6;
            this.lblBarcode2.Text = "BARCODE 2";
            // 
            // txtBarcode2
            // 
            this.txtBarcode2.EditValue = "";
            this.txtBarcode2.Location = new System.Drawing.Point(10, 281);
            this.txtBarcode2.Margin = new System.Windows.Forms.Padding(0, 0, 31, 12);
            this.txtBarcode2.Name = "txtBarcode2";
            this.txtBarcode2.NumericOnly = true;
            this.txtBarcode2.Properties.Appearance.Font = new System.Drawing.Font("Arial", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.txtBarcode2.Properties.Appearance.Options.UseFont = true;
            this.txtBarcode2.Properties.AutoHeight = false;
            this.txtBarcode2.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "", 50, true, true, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, ((System.Drawing.Image)(resources.GetObject("txtBarcode2.Properties.Buttons"))), new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject10, "", "Keyboard", null, true)});
            this.txtBarcode2.Properties.PopupSizeable = false;
            this.txtBarcode2.Properties.ShowPopupCloseButton = false;
            this.txtBarcode2.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.Standard;
            this.txtBarcode2.Size = new System.Drawing.Size(360, 38);
            this.txtBarcode2.TabIndex = 7;
            this.txtBarcode2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBox_KeyPress);
            // 
            // BillingDataEntry
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(771, 692);
            this.Controls.Add(this.labelControl1);
            this.Controls.Add(this.lblPayerPhone);
            this.Controls.Add(this.txtPayerPhone);
            this.Controls.Add(this.checkBox1);
            this.Controls.Add(this.lblPayerName);
            this.Controls.Add(this.txtPayerName);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.ProviderNameLabel);
            this.Controls.Add(this.txtPaymentAmount);
            this.Controls.Add(this.txtCustomerPhone);
            this.Controls.Add(this.txtCustomerName);
            this.Controls.Add(this.txtExpirationDate);
            this.Controls.Add(this.txtPaymentCode2);
            this.Controls.Add(this.txtPaymentCode1);
            this.Controls.Add(this.txtBarcode2);
            this.Controls.Add(this.txtBarcode1);
            this.Controls.Add(this.lblLogo);
            this.Controls.Add(this.lblPaymentAmount);
            this.Controls.Add(this.lblCustomerPhone);
            this.Controls.Add(this.lblCustomerName);
            this.Controls.Add(this.lblPaymentCode2);
            this.Controls.Add(this.lblExpirationDate);
            this.Controls.Add(this.lblPaymentCode1);
            this.Controls.Add(this.lblBarcode2);
            this.Controls.Add(this.lblBarcode1);
            this.Controls.Add(this.lblHeader);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "BillingDataEntry";
            this.Padding = new System.Windows.Forms.Padding(10);
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "ΕΞΟΦΛΗΣΗ ΛΟΓΑΡΙΑΣΜΟΥ";
            this.Load += new System.EventHandler(this.Form_Load);
            this.Shown += new System.EventHandler(this.Form_Shown);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Form_KeyPress);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form_FormClosing);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Form_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.txtPayerPhone.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPayerName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPaymentAmount.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCustomerPhone.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCustomerName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtExpirationDate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPaymentCode2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPaymentCode1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBarcode1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBarcode2.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
