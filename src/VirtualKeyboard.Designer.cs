namespace PeldeTra
{
    partial class VirtualKeyboard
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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(VirtualKeyboard));
            this.Language = new DevExpress.XtraEditors.SimpleButton();
            this.CapsLock = new DevExpress.XtraEditors.SimpleButton();
            this.MoveRight = new DevExpress.XtraEditors.SimpleButton();
            this.MoveLeft = new DevExpress.XtraEditors.SimpleButton();
            this.RotateSymbols = new DevExpress.XtraEditors.SimpleButton();
            this.Dot = new DevExpress.XtraEditors.SimpleButton();
            this.N0 = new DevExpress.XtraEditors.SimpleButton();
            this.N3 = new DevExpress.XtraEditors.SimpleButton();
            this.N2 = new DevExpress.XtraEditors.SimpleButton();
            this.N1 = new DevExpress.XtraEditors.SimpleButton();
            this.N6 = new DevExpress.XtraEditors.SimpleButton();
            this.N5 = new DevExpress.XtraEditors.SimpleButton();
            this.N4 = new DevExpress.XtraEditors.SimpleButton();
            this.N9 = new DevExpress.XtraEditors.SimpleButton();
            this.N8 = new DevExpress.XtraEditors.SimpleButton();
            this.N7 = new DevExpress.XtraEditors.SimpleButton();
            this.BackSpace = new DevExpress.XtraEditors.SimpleButton();
            this.Space = new DevExpress.XtraEditors.SimpleButton();
            this.S4 = new DevExpress.XtraEditors.SimpleButton();
            this.S3 = new DevExpress.XtraEditors.SimpleButton();
            this.S2 = new DevExpress.XtraEditors.SimpleButton();
            this.S1 = new DevExpress.XtraEditors.SimpleButton();
            this.M = new DevExpress.XtraEditors.SimpleButton();
            this.L = new DevExpress.XtraEditors.SimpleButton();
            this.P = new DevExpress.XtraEditors.SimpleButton();
            this.N = new DevExpress.XtraEditors.SimpleButton();
            this.K = new DevExpress.XtraEditors.SimpleButton();
            this.O = new DevExpress.XtraEditors.SimpleButton();
            this.B = new DevExpress.XtraEditors.SimpleButton();
            this.J = new DevExpress.XtraEditors.SimpleButton();
            this.I = new DevExpress.XtraEditors.SimpleButton();
            this.V = new DevExpress.XtraEditors.SimpleButton();
            this.H = new DevExpress.XtraEditors.SimpleButton();
            this.U = new DevExpress.XtraEditors.SimpleButton();
            this.C = new DevExpress.XtraEditors.SimpleButton();
            this.G = new DevExpress.XtraEditors.SimpleButton();
            this.Y = new DevExpress.XtraEditors.SimpleButton();
            this.X = new DevExpress.XtraEditors.SimpleButton();
            this.F = new DevExpress.XtraEditors.SimpleButton();
            this.T = new DevExpress.XtraEditors.SimpleButton();
            this.Z = new DevExpress.XtraEditors.SimpleButton();
            this.D = new DevExpress.XtraEditors.SimpleButton();
            this.R = new DevExpress.XtraEditors.SimpleButton();
            this.S = new DevExpress.XtraEditors.SimpleButton();
            this.A = new DevExpress.XtraEditors.SimpleButton();
            this.E = new DevExpress.XtraEditors.SimpleButton();
            this.W = new DevExpress.XtraEditors.SimpleButton();
            this.Q = new DevExpress.XtraEditors.SimpleButton();
            this.KeyboardPanel = new DevExpress.XtraEditors.PanelControl();
            this.OkButton = new DevExpress.XtraEditors.SimpleButton();
            this.DeleteButton = new DevExpress.XtraEditors.SimpleButton();
            this.UndoButton = new DevExpress.XtraEditors.SimpleButton();
            this.ClearButton = new DevExpress.XtraEditors.SimpleButton();
            this.LocalTextbox = new DevExpress.XtraEditors.TextEdit();
            this.LanguageImages = new DevExpress.Utils.ImageCollection(this.components);
            this.CapsLockIndicatorImages = new DevExpress.Utils.ImageCollection(this.components);
            this.RotateSymbolsImages = new DevExpress.Utils.ImageCollection(this.components);
            this.ActivationTimer = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.KeyboardPanel)).BeginInit();
            this.KeyboardPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.LocalTextbox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LanguageImages)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CapsLockIndicatorImages)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RotateSymbolsImages)).BeginInit();
            this.SuspendLayout();
            // 
            // Language
            // 
            this.Language.AllowFocus = false;
            this.Language.Appearance.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.Language.Appearance.Options.UseFont = true;
            this.Language.ImageIndex = 0;
            this.Language.ImageLocation = DevExpress.XtraEditors.ImageLocation.BottomCenter;
            this.Language.Location = new System.Drawing.Point(520, 222);
            this.Language.Margin = new System.Windows.Forms.Padding(0, 0, 4, 4);
            this.Language.Name = "Language";
            this.Language.Size = new System.Drawing.Size(76, 40);
            this.Language.TabIndex = 48;
            this.Language.Tag = "";
            this.Language.Text = " EN";
            this.Language.Click += new System.EventHandler(this.Language_Click);
            // 
            // CapsLock
            // 
            this.CapsLock.AllowFocus = false;
            this.CapsLock.Appearance.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.CapsLock.Appearance.Options.UseFont = true;
            this.CapsLock.ImageIndex = 0;
            this.CapsLock.ImageLocation = DevExpress.XtraEditors.ImageLocation.BottomCenter;
            this.CapsLock.Location = new System.Drawing.Point(6, 222);
            this.CapsLock.Margin = new System.Windows.Forms.Padding(0, 0, 4, 4);
            this.CapsLock.Name = "CapsLock";
            this.CapsLock.Size = new System.Drawing.Size(78, 40);
            this.CapsLock.TabIndex = 46;
            this.CapsLock.Tag = "";
            this.CapsLock.Text = "   CAPS";
            this.CapsLock.Click += new System.EventHandler(this.CapsLock_Click);
            // 
            // MoveRight
            // 
            this.MoveRight.AllowFocus = false;
            this.MoveRight.Appearance.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.MoveRight.Appearance.Options.UseFont = true;
            this.MoveRight.Image = ((System.Drawing.Image)(resources.GetObject("MoveRight.Image")));
            this.MoveRight.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleRight;
            this.MoveRight.Location = new System.Drawing.Point(492, 6);
            this.MoveRight.Margin = new System.Windows.Forms.Padding(0, 0, 4, 4);
            this.MoveRight.Name = "MoveRight";
            this.MoveRight.Size = new System.Drawing.Size(50, 40);
            this.MoveRight.TabIndex = 3;
            this.MoveRight.Tag = "";
            this.MoveRight.Click += new System.EventHandler(this.MoveRight_Click);
            // 
            // MoveLeft
            // 
            this.MoveLeft.AllowFocus = false;
            this.MoveLeft.Appearance.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.MoveLeft.Appearance.Options.UseFont = true;
            this.MoveLeft.Image = ((System.Drawing.Image)(resources.GetObject("MoveLeft.Image")));
            this.MoveLeft.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleRight;
            this.MoveLeft.Location = new System.Drawing.Point(438, 6);
            this.MoveLeft.Margin = new System.Windows.Forms.Padding(0, 0, 4, 4);
            this.MoveLeft.Name = "MoveLeft";
            this.MoveLeft.Size = new System.Drawing.Size(50, 40);
            this.MoveLeft.TabIndex = 2;
            this.MoveLeft.Tag = "";
            this.MoveLeft.Click += new System.EventHandler(this.MoveLeft_Click);
            // 
            // RotateSymbols
            // 
            this.RotateSymbols.AllowFocus = false;
            this.RotateSymbols.Appearance.Font = new System.Drawing.Font("Arial", 20.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.RotateSymbols.Appearance.Options.UseFont = true;
            this.RotateSymbols.ImageIndex = 0;
            this.RotateSymbols.ImageLocation = DevExpress.XtraEditors.ImageLocation.TopCenter;
            this.RotateSymbols.Location = new System.Drawing.Point(611, 212);
            this.RotateSymbols.Margin = new System.Windows.Forms.Padding(0, 0, 4, 4);
            this.RotateSymbols.Name = "RotateSymbols";
            this.RotateSymbols.Size = new System.Drawing.Size(50, 50);
            this.RotateSymbols.TabIndex = 49;
            this.RotateSymbols.Tag = "";
            this.RotateSymbols.Click += new System.EventHandler(this.RotateSymbols_Click);
            // 
            // Dot
            // 
            this.Dot.AllowFocus = false;
            this.Dot.Appearance.Font = new System.Drawing.Font("Arial", 20.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.Dot.Appearance.Options.UseFont = true;
            this.Dot.Location = new System.Drawing.Point(719, 212);
            this.Dot.Margin = new System.Windows.Forms.Padding(0, 0, 4, 4);
            this.Dot.Name = "Dot";
            this.Dot.Size = new System.Drawing.Size(50, 50);
            this.Dot.TabIndex = 51;
            this.Dot.Tag = "";
            // 
            // N0
            // 
            this.N0.AllowFocus = false;
            this.N0.Appearance.Font = new System.Drawing.Font("Arial", 20.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.N0.Appearance.Options.UseFont = true;
            this.N0.Location = new System.Drawing.Point(665, 212);
            this.N0.Margin = new System.Windows.Forms.Padding(0, 0, 4, 4);
            this.N0.Name = "N0";
            this.N0.Size = new System.Drawing.Size(50, 50);
            this.N0.TabIndex = 50;
            this.N0.Tag = "";
            // 
            // N3
            // 
            this.N3.AllowFocus = false;
            this.N3.Appearance.Font = new System.Drawing.Font("Arial", 20.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.N3.Appearance.Options.UseFont = true;
            this.N3.Location = new System.Drawing.Point(719, 158);
            this.N3.Margin = new System.Windows.Forms.Padding(0, 0, 4, 4);
            this.N3.Name = "N3";
            this.N3.Size = new System.Drawing.Size(50, 50);
            this.N3.TabIndex = 45;
            this.N3.Tag = "";
            // 
            // N2
            // 
            this.N2.AllowFocus = false;
            this.N2.Appearance.Font = new System.Drawing.Font("Arial", 20.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.N2.Appearance.Options.UseFont = true;
            this.N2.Location = new System.Drawing.Point(665, 158);
            this.N2.Margin = new System.Windows.Forms.Padding(0, 0, 4, 4);
            this.N2.Name = "N2";
            this.N2.Size = new System.Drawing.Size(50, 50);
            this.N2.TabIndex = 44;
            this.N2.Tag = "";
            // 
            // N1
            // 
            this.N1.AllowFocus = false;
            this.N1.Appearance.Font = new System.Drawing.Font("Arial", 20.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.N1.Appearance.Options.UseFont = true;
            this.N1.Location = new System.Drawing.Point(611, 158);
            this.N1.Margin = new System.Windows.Forms.Padding(0, 0, 4, 4);
            this.N1.Name = "N1";
            this.N1.Size = new System.Drawing.Size(50, 50);
            this.N1.TabIndex = 43;
            this.N1.Tag = "";
            // 
            // N6
            // 
            this.N6.AllowFocus = false;
            this.N6.Appearance.Font = new System.Drawing.Font("Arial", 20.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.N6.Appearance.Options.UseFont = true;
            this.N6.Location = new System.Drawing.Point(719, 104);
            this.N6.Margin = new System.Windows.Forms.Padding(0, 0, 4, 4);
            this.N6.Name = "N6";
            this.N6.Size = new System.Drawing.Size(50, 50);
            this.N6.TabIndex = 33;
            this.N6.Tag = "";
            // 
            // N5
            // 
            this.N5.AllowFocus = false;
            this.N5.Appearance.Font = new System.Drawing.Font("Arial", 20.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.N5.Appearance.Options.UseFont = true;
            this.N5.Location = new System.Drawing.Point(665, 104);
            this.N5.Margin = new System.Windows.Forms.Padding(0, 0, 4, 4);
            this.N5.Name = "N5";
            this.N5.Size = new System.Drawing.Size(50, 50);
            this.N5.TabIndex = 32;
            this.N5.Tag = "";
            // 
            // N4
            // 
            this.N4.AllowFocus = false;
            this.N4.Appearance.Font = new System.Drawing.Font("Arial", 20.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.N4.Appearance.Options.UseFont = true;
            this.N4.Location = new System.Drawing.Point(611, 104);
            this.N4.Margin = new System.Windows.Forms.Padding(0, 0, 4, 4);
            this.N4.Name = "N4";
            this.N4.Size = new System.Drawing.Size(50, 50);
            this.N4.TabIndex = 31;
            this.N4.Tag = "";
            // 
            // N9
            // 
            this.N9.AllowFocus = false;
            this.N9.Appearance.Font = new System.Drawing.Font("Arial", 20.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.N9.Appearance.Options.UseFont = true;
            this.N9.Location = new System.Drawing.Point(719, 50);
            this.N9.Margin = new System.Windows.Forms.Padding(0, 0, 4, 4);
            this.N9.Name = "N9";
            this.N9.Size = new System.Drawing.Size(50, 50);
            this.N9.TabIndex = 20;
            this.N9.Tag = "";
            // 
            // N8
            // 
            this.N8.AllowFocus = false;
            this.N8.Appearance.Font = new System.Drawing.Font("Arial", 20.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.N8.Appearance.Options.UseFont = true;
            this.N8.Location = new System.Drawing.Point(665, 50);
            this.N8.Margin = new System.Windows.Forms.Padding(0, 0, 4, 4);
            this.N8.Name = "N8";
            this.N8.Size = new System.Drawing.Size(50, 50);
            this.N8.TabIndex = 19;
            this.N8.Tag = "";
            // 
            // N7
            // 
            this.N7.AllowFocus = false;
            this.N7.Appearance.Font = new System.Drawing.Font("Arial", 20.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.N7.Appearance.Options.UseFont = true;
            this.N7.Location = new System.Drawing.Point(611, 50);
            this.N7.Margin = new System.Windows.Forms.Padding(0, 0, 4, 4);
            this.N7.Name = "N7";
            this.N7.Size = new System.Drawing.Size(50, 50);
            this.N7.TabIndex = 18;
            this.N7.Tag = "";
            // 
            // BackSpace
            // 
            this.BackSpace.AllowFocus = false;
            this.BackSpace.Appearance.Font = new System.Drawing.Font("Arial", 20.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.BackSpace.Appearance.Options.UseFont = true;
            this.BackSpace.Image = ((System.Drawing.Image)(resources.GetObject("BackSpace.Image")));
            this.BackSpace.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleRight;
            this.BackSpace.Location = new System.Drawing.Point(358, 6);
            this.BackSpace.Margin = new System.Windows.Forms.Padding(0, 0, 4, 4);
            this.BackSpace.Name = "BackSpace";
            this.BackSpace.Size = new System.Drawing.Size(76, 40);
            this.BackSpace.TabIndex = 1;
            this.BackSpace.Tag = "";
            this.BackSpace.Click += new System.EventHandler(this.BackSpace_Click);
            // 
            // Space
            // 
            this.Space.AllowFocus = false;
            this.Space.Appearance.Font = new System.Drawing.Font("Arial", 20.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.Space.Appearance.Options.UseFont = true;
            this.Space.Location = new System.Drawing.Point(88, 212);
            this.Space.Margin = new System.Windows.Forms.Padding(0, 0, 4, 4);
            this.Space.Name = "Space";
            this.Space.Size = new System.Drawing.Size(428, 50);
            this.Space.TabIndex = 47;
            this.Space.Tag = "";
            // 
            // S4
            // 
            this.S4.AllowFocus = false;
            this.S4.Appearance.Font = new System.Drawing.Font("Arial", 20.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.S4.Appearance.Options.UseFont = true;
            this.S4.Location = new System.Drawing.Point(492, 158);
            this.S4.Margin = new System.Windows.Forms.Padding(0, 0, 4, 4);
            this.S4.Name = "S4";
            this.S4.Size = new System.Drawing.Size(50, 50);
            this.S4.TabIndex = 42;
            this.S4.Tag = "";
            // 
            // S3
            // 
            this.S3.AllowFocus = false;
            this.S3.Appearance.Font = new System.Drawing.Font("Arial", 20.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.S3.Appearance.Options.UseFont = true;
            this.S3.Location = new System.Drawing.Point(438, 158);
            this.S3.Margin = new System.Windows.Forms.Padding(0, 0, 4, 4);
            this.S3.Name = "S3";
            this.S3.Size = new System.Drawing.Size(50, 50);
            this.S3.TabIndex = 41;
            this.S3.Tag = "";
            // 
            // S2
            // 
            this.S2.AllowFocus = false;
            this.S2.Appearance.Font = new System.Drawing.Font("Arial", 20.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.S2.Appearance.Options.UseFont = true;
            this.S2.Location = new System.Drawing.Point(520, 104);
            this.S2.Margin = new System.Windows.Forms.Padding(0, 0, 4, 4);
            this.S2.Name = "S2";
            this.S2.Size = new System.Drawing.Size(50, 50);
            this.S2.TabIndex = 30;
            this.S2.Tag = "";
            // 
            // S1
            // 
            this.S1.AllowFocus = false;
            this.S1.Appearance.Font = new System.Drawing.Font("Arial", 20.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.S1.Appearance.Options.UseFont = true;
            this.S1.Location = new System.Drawing.Point(546, 50);
            this.S1.Margin = new System.Windows.Forms.Padding(0, 0, 4, 4);
            this.S1.Name = "S1";
            this.S1.Size = new System.Drawing.Size(50, 50);
            this.S1.TabIndex = 17;
            this.S1.Tag = "";
            // 
            // M
            // 
            this.M.AllowFocus = false;
            this.M.Appearance.Font = new System.Drawing.Font("Arial", 20.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.M.Appearance.Options.UseFont = true;
            this.M.Location = new System.Drawing.Point(384, 158);
            this.M.Margin = new System.Windows.Forms.Padding(0, 0, 4, 4);
            this.M.Name = "M";
            this.M.Size = new System.Drawing.Size(50, 50);
            this.M.TabIndex = 40;
            this.M.Tag = "";
            // 
            // L
            // 
            this.L.AllowFocus = false;
            this.L.Appearance.Font = new System.Drawing.Font("Arial", 20.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.L.Appearance.Options.UseFont = true;
            this.L.Location = new System.Drawing.Point(466, 104);
            this.L.Margin = new System.Windows.Forms.Padding(0, 0, 4, 4);
            this.L.Name = "L";
            this.L.Size = new System.Drawing.Size(50, 50);
            this.L.TabIndex = 29;
            this.L.Tag = "";
            // 
            // P
            // 
            this.P.AllowFocus = false;
            this.P.Appearance.Font = new System.Drawing.Font("Arial", 20.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.P.Appearance.Options.UseFont = true;
            this.P.Location = new System.Drawing.Point(492, 50);
            this.P.Margin = new System.Windows.Forms.Padding(0, 0, 4, 4);
            this.P.Name = "P";
            this.P.Size = new System.Drawing.Size(50, 50);
            this.P.TabIndex = 16;
            this.P.Tag = "";
            // 
            // N
            // 
            this.N.AllowFocus = false;
            this.N.Appearance.Font = new System.Drawing.Font("Arial", 20.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.N.Appearance.Options.UseFont = true;
            this.N.Location = new System.Drawing.Point(330, 158);
            this.N.Margin = new System.Windows.Forms.Padding(0, 0, 4, 4);
            this.N.Name = "N";
            this.N.Size = new System.Drawing.Size(50, 50);
            this.N.TabIndex = 39;
            this.N.Tag = "";
            // 
            // K
            // 
            this.K.AllowFocus = false;
            this.K.Appearance.Font = new System.Drawing.Font("Arial", 20.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.K.Appearance.Options.UseFont = true;
            this.K.Location = new System.Drawing.Point(412, 104);
            this.K.Margin = new System.Windows.Forms.Padding(0, 0, 4, 4);
            this.K.Name = "K";
            this.K.Size = new System.Drawing.Size(50, 50);
            this.K.TabIndex = 28;
            this.K.Tag = "";
            // 
            // O
            // 
            this.O.AllowFocus = false;
            this.O.Appearance.Font = new System.Drawing.Font("Arial", 20.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.O.Appearance.Options.UseFont = true;
            this.O.Location = new System.Drawing.Point(438, 50);
            this.O.Margin = new System.Windows.Forms.Padding(0, 0, 4, 4);
            this.O.Name = "O";
            this.O.Size = new System.Drawing.Size(50, 50);
            this.O.TabIndex = 15;
            this.O.Tag = "";
            // 
            // B
            // 
            this.B.AllowFocus = false;
            this.B.Appearance.Font = new System.Drawing.Font("Arial", 20.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.B.Appearance.Options.UseFont = true;
            this.B.Location = new System.Drawing.Point(276, 158);
            this.B.Margin = new System.Windows.Forms.Padding(0, 0, 4, 4);
            this.B.Name = "B";
            this.B.Size = new System.Drawing.Size(50, 50);
            this.B.TabIndex = 38;
            this.B.Tag = "";
            // 
            // J
            // 
            this.J.AllowFocus = false;
            this.J.Appearance.Font = new System.Drawing.Font("Arial", 20.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.J.Appearance.Options.UseFont = true;
            this.J.Location = new System.Drawing.Point(358, 104);
            this.J.Margin = new System.Windows.Forms.Padding(0, 0, 4, 4);
            this.J.Name = "J";
            this.J.Size = new System.Drawing.Size(50, 50);
            this.J.TabIndex = 27;
            this.J.Tag = "";
            // 
            // I
            // 
            this.I.AllowFocus = false;
            this.I.Appearance.Font = new System.Drawing.Font("Arial", 20.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.I.Appearance.Options.UseFont = true;
            this.I.Location = new System.Drawing.Point(384, 50);
            this.I.Margin = new System.Windows.Forms.Padding(0, 0, 4, 4);
            this.I.Name = "I";
            this.I.Size = new System.Drawing.Size(50, 50);
            this.I.TabIndex = 14;
            this.I.Tag = "";
            // 
            // V
            // 
            this.V.AllowFocus = false;
            this.V.Appearance.Font = new System.Drawing.Font("Arial", 20.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.V.Appearance.Options.UseFont = true;
            this.V.Location = new System.Drawing.Point(222, 158);
            this.V.Margin = new System.Windows.Forms.Padding(0, 0, 4, 4);
            this.V.Name = "V";
            this.V.Size = new System.Drawing.Size(50, 50);
            this.V.TabIndex = 37;
            this.V.Tag = "";
            // 
            // H
            // 
            this.H.AllowFocus = false;
            this.H.Appearance.Font = new System.Drawing.Font("Arial", 20.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.H.Appearance.Options.UseFont = true;
            this.H.Location = new System.Drawing.Point(304, 104);
            this.H.Margin = new System.Windows.Forms.Padding(0, 0, 4, 4);
            this.H.Name = "H";
            this.H.Size = new System.Drawing.Size(50, 50);
            this.H.TabIndex = 26;
            this.H.Tag = "";
            // 
            // U
            // 
            this.U.AllowFocus = false;
            this.U.Appearance.Font = new System.Drawing.Font("Arial", 20.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.U.Appearance.Options.UseFont = true;
            this.U.Location = new System.Drawing.Point(330, 50);
            this.U.Margin = new System.Windows.Forms.Padding(0, 0, 4, 4);
            this.U.Name = "U";
            this.U.Size = new System.Drawing.Size(50, 50);
            this.U.TabIndex = 13;
            this.U.Tag = "";
            // 
            // C
            // 
            this.C.AllowFocus = false;
            this.C.Appearance.Font = new System.Drawing.Font("Arial", 20.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.C.Appearance.Options.UseFont = true;
            this.C.Location = new System.Drawing.Point(168, 158);
            this.C.Margin = new System.Windows.Forms.Padding(0, 0, 4, 4);
            this.C.Name = "C";
            this.C.Size = new System.Drawing.Size(50, 50);
            this.C.TabIndex = 36;
            this.C.Tag = "";
            // 
            // G
            // 
            this.G.AllowFocus = false;
            this.G.Appearance.Font = new System.Drawing.Font("Arial", 20.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.G.Appearance.Options.UseFont = true;
            this.G.Location = new System.Drawing.Point(250, 104);
            this.G.Margin = new System.Windows.Forms.Padding(0, 0, 4, 4);
            this.G.Name = "G";
            this.G.Size = new System.Drawing.Size(50, 50);
            this.G.TabIndex = 25;
            this.G.Tag = "";
            // 
            // Y
            // 
            this.Y.AllowFocus = false;
            this.Y.Appearance.Font = new System.Drawing.Font("Arial", 20.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.Y.Appearance.Options.UseFont = true;
            this.Y.Location = new System.Drawing.Point(276, 50);
            this.Y.Margin = new System.Windows.Forms.Padding(0, 0, 4, 4);
            this.Y.Name = "Y";
            this.Y.Size = new System.Drawing.Size(50, 50);
            this.Y.TabIndex = 12;
            this.Y.Tag = "";
            // 
            // X
            // 
            this.X.AllowFocus = false;
            this.X.Appearance.Font = new System.Drawing.Font("Arial", 20.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.X.Appearance.Options.UseFont = true;
            this.X.Location = new System.Drawing.Point(114, 158);
            this.X.Margin = new System.Windows.Forms.Padding(0, 0, 4, 4);
            this.X.Name = "X";
            this.X.Size = new System.Drawing.Size(50, 50);
            this.X.TabIndex = 35;
            this.X.Tag = "";
            // 
            // F
            // 
            this.F.AllowFocus = false;
            this.F.Appearance.Font = new System.Drawing.Font("Arial", 20.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.F.Appearance.Options.UseFont = true;
            this.F.Location = new System.Drawing.Point(196, 104);
            this.F.Margin = new System.Windows.Forms.Padding(0, 0, 4, 4);
            this.F.Name = "F";
            this.F.Size = new System.Drawing.Size(50, 50);
            this.F.TabIndex = 24;
            this.F.Tag = "";
            // 
            // T
            // 
            this.T.AllowFocus = false;
            this.T.Appearance.Font = new System.Drawing.Font("Arial", 20.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.T.Appearance.Options.UseFont = true;
            this.T.Location = new System.Drawing.Point(222, 50);
            this.T.Margin = new System.Windows.Forms.Padding(0, 0, 4, 4);
            this.T.Name = "T";
            this.T.Size = new System.Drawing.Size(50, 50);
            this.T.TabIndex = 11;
            this.T.Tag = "";
            // 
            // Z
            // 
            this.Z.AllowFocus = false;
            this.Z.Appearance.Font = new System.Drawing.Font("Arial", 20.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.Z.Appearance.Options.UseFont = true;
            this.Z.Location = new System.Drawing.Point(60, 158);
            this.Z.Margin = new System.Windows.Forms.Padding(0, 0, 4, 4);
            this.Z.Name = "Z";
            this.Z.Size = new System.Drawing.Size(50, 50);
            this.Z.TabIndex = 34;
            this.Z.Tag = "";
            // 
            // D
            // 
            this.D.AllowFocus = false;
            this.D.Appearance.Font = new System.Drawing.Font("Arial", 20.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.D.Appearance.Options.UseFont = true;
            this.D.Location = new System.Drawing.Point(142, 104);
            this.D.Margin = new System.Windows.Forms.Padding(0, 0, 4, 4);
            this.D.Name = "D";
            this.D.Size = new System.Drawing.Size(50, 50);
            this.D.TabIndex = 23;
            this.D.Tag = "";
            // 
            // R
            // 
            this.R.AllowFocus = false;
            this.R.Appearance.Font = new System.Drawing.Font("Arial", 20.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.R.Appearance.Options.UseFont = true;
            this.R.Location = new System.Drawing.Point(168, 50);
            this.R.Margin = new System.Windows.Forms.Padding(0, 0, 4, 4);
            this.R.Name = "R";
            this.R.Size = new System.Drawing.Size(50, 50);
            this.R.TabIndex = 10;
            this.R.Tag = "";
            // 
            // S
            // 
            this.S.AllowFocus = false;
            this.S.Appearance.Font = new System.Drawing.Font("Arial", 20.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.S.Appearance.Options.UseFont = true;
            this.S.Location = new System.Drawing.Point(88, 104);
            this.S.Margin = new System.Windows.Forms.Padding(0, 0, 4, 4);
            this.S.Name = "S";
            this.S.Size = new System.Drawing.Size(50, 50);
            this.S.TabIndex = 22;
            this.S.Tag = "";
            // 
            // A
            // 
            this.A.AllowFocus = false;
            this.A.Appearance.Font = new System.Drawing.Font("Arial", 20.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.A.Appearance.Options.UseFont = true;
            this.A.Location = new System.Drawing.Point(34, 104);
            this.A.Margin = new System.Windows.Forms.Padding(0, 0, 4, 4);
            this.A.Name = "A";
            this.A.Size = new System.Drawing.Size(50, 50);
            this.A.TabIndex = 21;
            this.A.Tag = "";
            // 
            // E
            // 
            this.E.AllowFocus = false;
            this.E.Appearance.Font = new System.Drawing.Font("Arial", 20.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.E.Appearance.Options.UseFont = true;
            this.E.Location = new System.Drawing.Point(114, 50);
            this.E.Margin = new System.Windows.Forms.Padding(0, 0, 4, 4);
            this.E.Name = "E";
            this.E.Size = new System.Drawing.Size(50, 50);
            this.E.TabIndex = 9;
            this.E.Tag = "";
            // 
            // W
            // 
            this.W.AllowFocus = false;
            this.W.Appearance.Font = new System.Drawing.Font("Arial", 20.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.W.Appearance.Options.UseFont = true;
            this.W.Location = new System.Drawing.Point(60, 50);
            this.W.Margin = new System.Windows.Forms.Padding(0, 0, 4, 4);
            this.W.Name = "W";
            this.W.Size = new System.Drawing.Size(50, 50);
            this.W.TabIndex = 8;
            this.W.Tag = "";
            // 
            // Q
            // 
            this.Q.AllowFocus = false;
            this.Q.Appearance.Font = new System.Drawing.Font("Arial", 20.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.Q.Appearance.Options.UseFont = true;
            this.Q.Location = new System.Drawing.Point(6, 50);
            this.Q.Margin = new System.Windows.Forms.Padding(0, 0, 4, 4);
            this.Q.Name = "Q";
            this.Q.Size = new System.Drawing.Size(50, 50);
            this.Q.TabIndex = 7;
            this.Q.Tag = "";
            // 
            // KeyboardPanel
            // 
            this.KeyboardPanel.Controls.Add(this.OkButton);
            this.KeyboardPanel.Controls.Add(this.DeleteButton);
            this.KeyboardPanel.Controls.Add(this.UndoButton);
            this.KeyboardPanel.Controls.Add(this.ClearButton);
            this.KeyboardPanel.Controls.Add(this.Language);
            this.KeyboardPanel.Controls.Add(this.Q);
            this.KeyboardPanel.Controls.Add(this.CapsLock);
            this.KeyboardPanel.Controls.Add(this.W);
            this.KeyboardPanel.Controls.Add(this.E);
            this.KeyboardPanel.Controls.Add(this.MoveRight);
            this.KeyboardPanel.Controls.Add(this.A);
            this.KeyboardPanel.Controls.Add(this.MoveLeft);
            this.KeyboardPanel.Controls.Add(this.S);
            this.KeyboardPanel.Controls.Add(this.RotateSymbols);
            this.KeyboardPanel.Controls.Add(this.R);
            this.KeyboardPanel.Controls.Add(this.Dot);
            this.KeyboardPanel.Controls.Add(this.D);
            this.KeyboardPanel.Controls.Add(this.N0);
            this.KeyboardPanel.Controls.Add(this.Z);
            this.KeyboardPanel.Controls.Add(this.N3);
            this.KeyboardPanel.Controls.Add(this.T);
            this.KeyboardPanel.Controls.Add(this.N2);
            this.KeyboardPanel.Controls.Add(this.F);
            this.KeyboardPanel.Controls.Add(this.N1);
            this.KeyboardPanel.Controls.Add(this.X);
            this.KeyboardPanel.Controls.Add(this.N6);
            this.KeyboardPanel.Controls.Add(this.Y);
            this.KeyboardPanel.Controls.Add(this.N5);
            this.KeyboardPanel.Controls.Add(this.G);
            this.KeyboardPanel.Controls.Add(this.N4);
            this.KeyboardPanel.Controls.Add(this.C);
            this.KeyboardPanel.Controls.Add(this.N9);
            this.KeyboardPanel.Controls.Add(this.U);
            this.KeyboardPanel.Controls.Add(this.N8);
            this.KeyboardPanel.Controls.Add(this.H);
            this.KeyboardPanel.Controls.Add(this.N7);
            this.KeyboardPanel.Controls.Add(this.V);
            this.KeyboardPanel.Controls.Add(this.BackSpace);
            this.KeyboardPanel.Controls.Add(this.I);
            this.KeyboardPanel.Controls.Add(this.Space);
            this.KeyboardPanel.Controls.Add(this.J);
            this.KeyboardPanel.Controls.Add(this.S4);
            this.KeyboardPanel.Controls.Add(this.B);
            this.KeyboardPanel.Controls.Add(this.S3);
            this.KeyboardPanel.Controls.Add(this.O);
            this.KeyboardPanel.Controls.Add(this.S2);
            this.KeyboardPanel.Controls.Add(this.K);
            this.KeyboardPanel.Controls.Add(this.S1);
            this.KeyboardPanel.Controls.Add(this.N);
            this.KeyboardPanel.Controls.Add(this.M);
            this.KeyboardPanel.Controls.Add(this.P);
            this.KeyboardPanel.Controls.Add(this.L);
            this.KeyboardPanel.Controls.Add(this.LocalTextbox);
            this.KeyboardPanel.Location = new System.Drawing.Point(2, 2);
            this.KeyboardPanel.Margin = new System.Windows.Forms.Padding(2);
            this.KeyboardPanel.Name = "KeyboardPanel";
            this.KeyboardPanel.Padding = new System.Windows.Forms.Padding(4);
            this.KeyboardPanel.Size = new System.Drawing.Size(775, 268);
            this.KeyboardPanel.TabIndex = 0;
            // 
            // OkButton
            // 
            this.OkButton.AllowFocus = false;
            this.OkButton.Appearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.OkButton.Appearance.ForeColor = System.Drawing.SystemColors.Control;
            this.OkButton.Appearance.Options.UseFont = true;
            this.OkButton.Appearance.Options.UseForeColor = true;
            this.OkButton.Image = global::PeldeTra.Properties.Resources.button_ok_48_35;
            this.OkButton.ImageLocation = DevExpress.XtraEditors.ImageLocation.TopCenter;
            this.OkButton.Location = new System.Drawing.Point(719, 6);
            this.OkButton.Margin = new System.Windows.Forms.Padding(0, 0, 4, 4);
            this.OkButton.Name = "OkButton";
            this.OkButton.Size = new System.Drawing.Size(50, 40);
            this.OkButton.TabIndex = 7;
            this.OkButton.Tag = "";
            this.OkButton.Click += new System.EventHandler(this.OkButton_Click);
            // 
            // DeleteButton
            // 
            this.DeleteButton.AllowFocus = false;
            this.DeleteButton.Appearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.DeleteButton.Appearance.ForeColor = System.Drawing.SystemColors.Control;
            this.DeleteButton.Appearance.Options.UseFont = true;
            this.DeleteButton.Appearance.Options.UseForeColor = true;
            this.DeleteButton.Image = ((System.Drawing.Image)(resources.GetObject("DeleteButton.Image")));
            this.DeleteButton.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleRight;
            this.DeleteButton.Location = new System.Drawing.Point(546, 6);
            this.DeleteButton.Margin = new System.Windows.Forms.Padding(0, 0, 4, 4);
            this.DeleteButton.Name = "DeleteButton";
            this.DeleteButton.Size = new System.Drawing.Size(50, 40);
            this.DeleteButton.TabIndex = 4;
            this.DeleteButton.Tag = "";
            this.DeleteButton.Click += new System.EventHandler(this.DeleteButton_Click);
            // 
            // UndoButton
            // 
            this.UndoButton.AllowFocus = false;
            this.UndoButton.Appearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.UndoButton.Appearance.Options.UseFont = true;
            this.UndoButton.Appearance.Options.UseTextOptions = true;
            this.UndoButton.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.UndoButton.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            this.UndoButton.Image = ((System.Drawing.Image)(resources.GetObject("UndoButton.Image")));
            this.UndoButton.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleRight;
            this.UndoButton.Location = new System.Drawing.Point(665, 6);
            this.UndoButton.Margin = new System.Windows.Forms.Padding(0, 0, 4, 4);
            this.UndoButton.Name = "UndoButton";
            this.UndoButton.Size = new System.Drawing.Size(50, 40);
            this.UndoButton.TabIndex = 6;
            this.UndoButton.Tag = "";
            this.UndoButton.Click += new System.EventHandler(this.UndoButton_Click);
            // 
            // ClearButton
            // 
            this.ClearButton.AllowFocus = false;
            this.ClearButton.Appearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.ClearButton.Appearance.ForeColor = System.Drawing.SystemColors.Control;
            this.ClearButton.Appearance.Options.UseFont = true;
            this.ClearButton.Appearance.Options.UseForeColor = true;
            this.ClearButton.Image = ((System.Drawing.Image)(resources.GetObject("ClearButton.Image")));
            this.ClearButton.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleRight;
            this.ClearButton.Location = new System.Drawing.Point(611, 6);
            this.ClearButton.Margin = new System.Windows.Forms.Padding(0, 0, 4, 4);
            this.ClearButton.Name = "ClearButton";
            this.ClearButton.Size = new System.Drawing.Size(50, 40);
            this.ClearButton.TabIndex = 5;
            this.ClearButton.Tag = "";
            this.ClearButton.Click += new System.EventHandler(this.ClearText_Click);
            // 
            // LocalTextbox
            // 
            this.LocalTextbox.EditValue = "";
            this.LocalTextbox.Location = new System.Drawing.Point(6, 6);
            this.LocalTextbox.Margin = new System.Windows.Forms.Padding(0, 0, 0, 4);
            this.LocalTextbox.Name = "LocalTextbox";
            this.LocalTextbox.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.LocalTextbox.Properties.Appearance.Font = new System.Drawing.Font("Arial", 20.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.LocalTextbox.Properties.Appearance.Options.UseBackColor = true;
            this.LocalTextbox.Properties.Appearance.Options.UseFont = true;
            this.LocalTextbox.Properties.Appearance.Options.UseTextOptions = true;
            this.LocalTextbox.Properties.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.LocalTextbox.Properties.AutoHeight = false;
            this.LocalTextbox.Size = new System.Drawing.Size(348, 40);
            this.LocalTextbox.TabIndex = 0;
            this.LocalTextbox.TabStop = false;
            this.LocalTextbox.MouseUp += new System.Windows.Forms.MouseEventHandler(this.LocalTextbox_MouseUp);
            this.LocalTextbox.EditValueChanged += new System.EventHandler(this.LocalTextbox_EditValueChanged);
            this.LocalTextbox.MouseDown += new System.Windows.Forms.MouseEventHandler(this.LocalTextbox_MouseDown);
            this.LocalTextbox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.LocalTextbox_KeyPress);
            this.LocalTextbox.KeyUp += new System.Windows.Forms.KeyEventHandler(this.LocalTextbox_KeyUp);
            this.LocalTextbox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.LocalTextbox_KeyDown);
            // 
            // LanguageImages
            // 
            this.LanguageImages.ImageSize = new System.Drawing.Size(30, 30);
            this.LanguageImages.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("LanguageImages.ImageStream")));
            this.LanguageImages.Images.SetKeyName(0, "EN");
            this.LanguageImages.Images.SetKeyName(1, "GR");
            // 
            // CapsLockIndicatorImages
            // 
            this.CapsLockIndicatorImages.ImageSize = new System.Drawing.Size(8, 32);
            this.CapsLockIndicatorImages.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("CapsLockIndicatorImages.ImageStream")));
            this.CapsLockIndicatorImages.Images.SetKeyName(0, "ON");
            this.CapsLockIndicatorImages.Images.SetKeyName(1, "OFF");
            // 
            // RotateSymbolsImages
            // 
            this.RotateSymbolsImages.ImageSize = new System.Drawing.Size(41, 30);
            this.RotateSymbolsImages.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("RotateSymbolsImages.ImageStream")));
            this.RotateSymbolsImages.Images.SetKeyName(0, "rotate_symbols_A_41_30.png");
            this.RotateSymbolsImages.Images.SetKeyName(1, "rotate_symbols_B_41_30.png");
            this.RotateSymbolsImages.Images.SetKeyName(2, "rotate_symbols_C_41_30.png");
            // 
            // ActivationTimer
            // 
            this.ActivationTimer.Tick += new System.EventHandler(this.ActivationTimer_Tick);
            // 
            // VirtualKeyboard
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.KeyboardPanel);
            this.Name = "VirtualKeyboard";
            this.Size = new System.Drawing.Size(779, 272);
            this.Load += new System.EventHandler(this.VirtualKeyboard_Load);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.VirtualKeyboard_KeyPress);
            this.Enter += new System.EventHandler(this.VirtualKeyboard_Enter);
            ((System.ComponentModel.ISupportInitialize)(this.KeyboardPanel)).EndInit();
            this.KeyboardPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.LocalTextbox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LanguageImages)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CapsLockIndicatorImages)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RotateSymbolsImages)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.SimpleButton Language;
        private DevExpress.XtraEditors.SimpleButton CapsLock;
        private DevExpress.XtraEditors.SimpleButton MoveRight;
        private DevExpress.XtraEditors.SimpleButton MoveLeft;
        private DevExpress.XtraEditors.SimpleButton RotateSymbols;
        private DevExpress.XtraEditors.SimpleButton Dot;
        private DevExpress.XtraEditors.SimpleButton N0;
        private DevExpress.XtraEditors.SimpleButton N3;
        private DevExpress.XtraEditors.SimpleButton N2;
        private DevExpress.XtraEditors.SimpleButton N1;
        private DevExpress.XtraEditors.SimpleButton N6;
        private DevExpress.XtraEditors.SimpleButton N5;
        private DevExpress.XtraEditors.SimpleButton N4;
        private DevExpress.XtraEditors.SimpleButton N9;
        private DevExpress.XtraEditors.SimpleButton N8;
        private DevExpress.XtraEditors.SimpleButton N7;
        private DevExpress.XtraEditors.SimpleButton BackSpace;
        private DevExpress.XtraEditors.SimpleButton Space;
        private DevExpress.XtraEditors.SimpleButton S4;
        private DevExpress.XtraEditors.SimpleButton S3;
        private DevExpress.XtraEditors.SimpleButton S2;
        private DevExpress.XtraEditors.SimpleButton S1;
        private DevExpress.XtraEditors.SimpleButton M;
        private DevExpress.XtraEditors.SimpleButton L;
        private DevExpress.XtraEditors.SimpleButton P;
        private DevExpress.XtraEditors.SimpleButton N;
        private DevExpress.XtraEditors.SimpleButton K;
        private DevExpress.XtraEditors.SimpleButton O;
        private DevExpress.XtraEditors.SimpleButton B;
        private DevExpress.XtraEditors.SimpleButton J;
        private DevExpress.XtraEditors.SimpleButton I;
        private DevExpress.XtraEditors.SimpleButton V;
        private DevExpress.XtraEditors.SimpleButton H;
        private DevExpress.XtraEditors.SimpleButton U;
        private DevExpress.XtraEditors.SimpleButton C;
        private DevExpress.XtraEditors.SimpleButton G;
        private DevExpress.XtraEditors.SimpleButton Y;
        private DevExpress.XtraEditors.SimpleButton X;
        private DevExpress.XtraEditors.SimpleButton F;
        private DevExpress.XtraEditors.SimpleButton T;
        private DevExpress.XtraEditors.SimpleButton Z;
        private DevExpress.XtraEditors.SimpleButton D;
        private DevExpress.XtraEditors.SimpleButton R;
        private DevExpress.XtraEditors.SimpleButton S;
        private DevExpress.XtraEditors.SimpleButton A;
        private DevExpress.XtraEditors.SimpleButton E;
        private DevExpress.XtraEditors.SimpleButton W;
        private DevExpress.XtraEditors.SimpleButton Q;
        private DevExpress.XtraEditors.PanelControl KeyboardPanel;
        private DevExpress.Utils.ImageCollection LanguageImages;
        private DevExpress.Utils.ImageCollection CapsLockIndicatorImages;
        private DevExpress.Utils.ImageCollection RotateSymbolsImages;
        private DevExpress.XtraEditors.SimpleButton ClearButton;
        private DevExpress.XtraEditors.SimpleButton UndoButton;
        private DevExpress.XtraEditors.TextEdit LocalTextbox;
        private DevExpress.XtraEditors.SimpleButton DeleteButton;
        private System.Windows.Forms.Timer ActivationTimer;
        private DevExpress.XtraEditors.SimpleButton OkButton;
    }
}
