/*
 * Provides a touch-screen numeric keypad that edits a working copy of a DevExpress TextEdit and
 * mirrors every change back to it. On Load the target's text and password character are copied
 * into LocalTextbox and the starting text is kept for undo; after that, each EditValueChanged on
 * LocalTextbox writes its text into the target. Digit and comma buttons replace the selection,
 * while the cursor and delete buttons focus the textbox and send keystrokes to it.
 * SetNavigationButtonsState runs after most input to enable buttons from the caret position and
 * text. OK or Enter closes the popup when the control's direct parent is a PopupContainerControl.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using DevExpress.XtraEditors;
using IxveliaRetail_Common;

namespace PeldeTra
{
    public class VirtualKeyboardNumeric : DevExpress.XtraEditors.XtraUserControl
    {
        #region Fields

        /// <summary>
        /// The editor this keypad writes into; assigned once in the constructor and never null
        /// afterwards.
        /// </summary>
        private TextEdit relatedTextbox;
        /// <summary>
        /// Target text captured at Load; Undo restores it, and the Undo button stays disabled while
        /// the local text equals it.
        /// </summary>
        private String initialText = "";
        /// <summary>
        /// Cleared on the first Enter so the deferred focus below happens only once.
        /// </summary>
        private bool firstActivation = true;
        private System.ComponentModel.IContainer components = null;

        #endregion

        #region Constructors

        public VirtualKeyboardNumeric(TextEdit relatedTextbox)
        {
            // InitializeComponent runs before the argument check, so child controls exist even
            // when the exception is thrown.
            InitializeComponent();

            if (relatedTextbox == null) throw new ArgumentNullException("relatedTextbox");

            this.relatedTextbox = relatedTextbox;
        }

        #endregion

        #region Event handlers

        private void Component_Load(object sender, EventArgs e)
        {
            // Events are locked and the handlers are attached only after the copy, so this initial
            // assignment does not reach Textbox_EditValueChanged.
            LocalTextbox.Properties.LockEvents();
            LocalTextbox.Text = relatedTextbox.Text;
            LocalTextbox.Properties.UnLockEvents();

            // Determine initial value of edit boxes from which the keyboard has been activated.
            initialText = relatedTextbox.Text;
            // Copying the password character keeps masked fields masked inside the keypad.
            LocalTextbox.Properties.PasswordChar = relatedTextbox.Properties.PasswordChar;

            LocalTextbox.MouseUp += new MouseEventHandler(Textbox_MouseUp);
            LocalTextbox.EditValueChanged += new EventHandler(Textbox_EditValueChanged);
            LocalTextbox.MouseDown += new MouseEventHandler(Textbox_MouseDown);
            LocalTextbox.KeyPress += new KeyPressEventHandler(Textbox_KeyPress);
            LocalTextbox.KeyUp += new KeyEventHandler(Textbox_KeyUp);
            LocalTextbox.KeyDown += new KeyEventHandler(Textbox_KeyDown);
        }

        private void Component_Enter(object sender, EventArgs e)
        {
            // Focus moves to the textbox from a 1 ms timer tick after Enter returns, and only on
            // first activation; later entries just refresh the buttons.
            if (firstActivation)
            {
                ActivationTimer.Interval = 1;
                ActivationTimer.Start();
            }
            firstActivation = false;
            SetNavigationButtonsState();
        }

        private void ActivationTimer_Tick(object sender, EventArgs e)
        {
            ActivationTimer.Stop();
            LocalTextbox.Focus();
            // The caret goes to the end with no selection, so digits append; with text "12" the
            // caret is at 2, which disables Delete and MoveRight.
            LocalTextbox.SelectionStart = LocalTextbox.Text.Length;
            LocalTextbox.SelectionLength = 0;
            SetNavigationButtonsState();
        }

        private void Button_Click(object sender, EventArgs e)
        {
            Control buttonControl = sender as Control;

            //We need to get rid of the double ampersand (&&)
            String buttonText = buttonControl.Text.Replace("&&", "&");

            // Setting SelectedText replaces the selection or inserts at the caret, and the change
            // reaches the target through Textbox_EditValueChanged; Dot's text is ",", so pressing
            // it with "12" and the caret at the end gives "12,".
            LocalTextbox.SelectedText = buttonText;
        }

        private void ClearText_Click(object sender, EventArgs e)
        {
            // The text change raises EditValueChanged, so the target is emptied too.
            LocalTextbox.Text = "";
            LocalTextbox.Focus();
        }

        private void UndoButton_Click(object sender, EventArgs e)
        {
            // The restored text also flows to the target before the caret is moved to the end.
            LocalTextbox.Text = initialText;
            LocalTextbox.Focus();
            LocalTextbox.SelectionStart = LocalTextbox.Text.Length;
            LocalTextbox.SelectionLength = 0;
            SetNavigationButtonsState();
        }

        private void Textbox_KeyPress(object sender, KeyPressEventArgs e)
        {
            // With a prefix/suffix scanner, a prefix character clears the field so a scan starts
            // from empty, and any non-empty string returned by ScannerKeyPress replaces the whole
            // field.
            if (IxveliaRetailScanner.Supported && IxveliaRetailScanner.SendsPrefixSuffix)
            {
                if (IxveliaRetailScanner.IsPrefix(Convert.ToInt32(e.KeyChar)))
                {
                    LocalTextbox.Text = "";
                    LocalTextbox.Focus();
                }
                String tempString = IxveliaRetailScanner.ScannerKeyPress(e);
                if (!String.IsNullOrEmpty(tempString))
                {
                    LocalTextbox.Text = tempString;
                }
            }
        }

        private void Textbox_KeyDown(object sender, KeyEventArgs e)
        {
            SetNavigationButtonsState();
        }

        private void Textbox_KeyUp(object sender, KeyEventArgs e)
        {
            SetNavigationButtonsState();

            // When keyboard is popped up, enter behaves like as OK button.
            if (e.KeyCode == Keys.Enter)
            {
                // Only a PopupContainerControl that is the direct parent and has an owner edit is
                // closed; otherwise Enter does nothing beyond the button refresh.
                DevExpress.XtraEditors.PopupContainerControl popupContainer = this.Parent as DevExpress.XtraEditors.PopupContainerControl;
                if (popupContainer != null && popupContainer.OwnerEdit != null)
                {
                    popupContainer.OwnerEdit.ClosePopup();
                }
            }
        }

        private void Textbox_MouseDown(object sender, MouseEventArgs e)
        {
            SetNavigationButtonsState();
        }

        private void Textbox_MouseUp(object sender, MouseEventArgs e)
        {
            SetNavigationButtonsState();
        }

        private void Textbox_EditValueChanged(object sender, EventArgs e)
        {
            // Every change, whether typed, scanned, from a button, cleared or undone, is pushed to
            // the target immediately, so closing the popup needs no extra copy.
            relatedTextbox.Text = LocalTextbox.Text;
            SetNavigationButtonsState();
        }

        #endregion

        #region Methods

        private void SetNavigationButtonsState()
        {
            // Example: text "105" with the caret at 0 disables BackSpace and MoveLeft and enables
            // Delete, MoveRight and Clear; Undo is enabled only if "105" differs from initialText.
            BackSpace.Enabled = LocalTextbox.SelectionStart > 0;
            DeleteButton.Enabled = LocalTextbox.SelectionStart < LocalTextbox.Text.Length;
            MoveLeft.Enabled = LocalTextbox.SelectionStart > 0;
            MoveRight.Enabled = LocalTextbox.SelectionStart < LocalTextbox.Text.Length;
            ClearButton.Enabled = LocalTextbox.Text.Length > 0;
            UndoButton.Enabled = LocalTextbox.Text != initialText;
        }
        private void OkButton_Click(object sender, EventArgs e)
        {
            // Same close path as Enter in Textbox_KeyUp.
            DevExpress.XtraEditors.PopupContainerControl popupContainer = this.Parent as DevExpress.XtraEditors.PopupContainerControl;
            if (popupContainer != null && popupContainer.OwnerEdit != null)
            {
                popupContainer.OwnerEdit.ClosePopup();
            }
        }

        private void MoveLeft_Click(object sender, EventArgs e)
        {
            // The textbox is focused first because SendKeys delivers keys to the focused control;
            // the resulting key events refresh the buttons through Textbox_KeyDown and
            // Textbox_KeyUp.
            LocalTextbox.Focus();
            SendKeys.Send("{LEFT}");
        }

        private void MoveRight_Click(object sender, EventArgs e)
        {
            LocalTextbox.Focus();
            SendKeys.Send("{RIGHT}");
        }

        private void DeleteButton_Click(object sender, EventArgs e)
        {
            LocalTextbox.Focus();
            SendKeys.Send("{DELETE}");
        }

        private void BackSpace_Click(object sender, EventArgs e)
        {
            LocalTextbox.Focus();
            SendKeys.Send("{BACKSPACE}");
        }

        /// <summary>
        /// Dispose method
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                // The components container owns ActivationTimer, so disposing it also disposes the
                // timer.
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(VirtualKeyboardNumeric));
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
            this.KeyboardPanel = new DevExpress.XtraEditors.PanelControl();
            this.LocalTextbox = new DevExpress.XtraEditors.TextEdit();
            this.DeleteButton = new DevExpress.XtraEditors.SimpleButton();
            this.MoveRight = new DevExpress.XtraEditors.SimpleButton();
            this.MoveLeft = new DevExpress.XtraEditors.SimpleButton();
            this.BackSpace = new DevExpress.XtraEditors.SimpleButton();
            this.OkButton = new DevExpress.XtraEditors.SimpleButton();
            this.UndoButton = new DevExpress.XtraEditors.SimpleButton();
            this.ClearButton = new DevExpress.XtraEditors.SimpleButton();
            this.ActivationTimer = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.KeyboardPanel)).BeginInit();
            this.KeyboardPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.LocalTextbox.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // Dot
            // 
            this.Dot.AllowFocus = false;
            this.Dot.Appearance.Font = new System.Drawing.Font("Arial", 20.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.Dot.Appearance.Options.UseFont = true;
            this.Dot.Location = new System.Drawing.Point(114, 212);
            this.Dot.Margin = new System.Windows.Forms.Padding(0, 0, 4, 4);
            this.Dot.Name = "Dot";
            this.Dot.Size = new System.Drawing.Size(50, 50);
            this.Dot.TabIndex = 51;
            this.Dot.Tag = "";
            this.Dot.Text = ",";
            this.Dot.Click += new System.EventHandler(this.Button_Click);
            // 
            // N0
            // 
            this.N0.AllowFocus = false;
            this.N0.Appearance.Font = new System.Drawing.Font("Arial", 20.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.N0.Appearance.Options.UseFont = true;
            this.N0.Location = new System.Drawing.Point(6, 212);
            this.N0.Margin = new System.Windows.Forms.Padding(0, 0, 4, 4);
            this.N0.Name = "N0";
            this.N0.Size = new System.Drawing.Size(104, 50);
            this.N0.TabIndex = 50;
            this.N0.Tag = "";
            this.N0.Text = "0";
            this.N0.Click += new System.EventHandler(this.Button_Click);
            // 
            // N3
            // 
            this.N3.AllowFocus = false;
            this.N3.Appearance.Font = new System.Drawing.Font("Arial", 20.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.N3.Appearance.Options.UseFont = true;
            this.N3.Location = new System.Drawing.Point(114, 158);
            this.N3.Margin = new System.Windows.Forms.Padding(0, 0, 4, 4);
            this.N3.Name = "N3";
            this.N3.Size = new System.Drawing.Size(50, 50);
            this.N3.TabIndex = 45;
            this.N3.Tag = "";
            this.N3.Text = "3";
            this.N3.Click += new System.EventHandler(this.Button_Click);
            // 
            // N2
            // 
            this.N2.AllowFocus = false;
            this.N2.Appearance.Font = new System.Drawing.Font("Arial", 20.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.N2.Appearance.Options.UseFont = true;
            this.N2.Location = new System.Drawing.Point(60, 158);
            this.N2.Margin = new System.Windows.Forms.Padding(0, 0, 4, 4);
            this.N2.Name = "N2";
            this.N2.Size = new System.Drawing.Size(50, 50);
            this.N2.TabIndex = 44;
            this.N2.Tag = "";
            this.N2.Text = "2";
            this.N2.Click += new System.EventHandler(this.Button_Click);
            // 
            // N1
            // 
            this.N1.AllowFocus = false;
            this.N1.Appearance.Font = new System.Drawing.Font("Arial", 20.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.N1.Appearance.Options.UseFont = true;
            this.N1.Location = new System.Drawing.Point(6, 158);
            this.N1.Margin = new System.Windows.Forms.Padding(0, 0, 4, 4);
            this.N1.Name = "N1";
            this.N1.Size = new System.Drawing.Size(50, 50);
            this.N1.TabIndex = 43;
            this.N1.Tag = "";
            this.N1.Text = "1";
            this.N1.Click += new System.EventHandler(this.Button_Click);
            // 
            // N6
            // 
            this.N6.AllowFocus = false;
            this.N6.Appearance.Font = new System.Drawing.Font("Arial", 20.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.N6.Appearance.Options.UseFont = true;
            this.N6.Location = new System.Drawing.Point(114, 104);
            this.N6.Margin = new System.Windows.Forms.Padding(0, 0, 4, 4);
            this.N6.Name = "N6";
            this.N6.Size = new System.Drawing.Size(50, 50);
            this.N6.TabIndex = 33;
            this.N6.Tag = "";
            this.N6.Text = "6";
            this.N6.Click += new System.EventHandler(this.Button_Click);
            // 
            // N5
            // 
            this.N5.AllowFocus = false;
            this.N5.Appearance.Font = new System.Drawing.Font("Arial", 20.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.N5.Appearance.Options.UseFont = true;
            this.N5.Location = new System.Drawing.Point(60, 104);
            this.N5.Margin = new System.Windows.Forms.Padding(0, 0, 4, 4);
            this.N5.Name = "N5";
            this.N5.Size = new System.Drawing.Size(50, 50);
            this.N5.TabIndex = 32;
            this.N5.Tag = "";
            this.N5.Text = "5";
            this.N5.Click += new System.EventHandler(this.Button_Click);
            // 
            // N4
            // 
            this.N4.AllowFocus = false;
            this.N4.Appearance.Font = new System.Drawing.Font("Arial", 20.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.N4.Appearance.Options.UseFont = true;
            this.N4.Location = new System.Drawing.Point(6, 104);
            this.N4.Margin = new System.Windows.Forms.Padding(0, 0, 4, 4);
            this.N4.Name = "N4";
            this.N4.Size = new System.Drawing.Size(50, 50);
            this.N4.TabIndex = 31;
            this.N4.Tag = "";
            this.N4.Text = "4";
            this.N4.Click += new System.EventHandler(this.Button_Click);
            // 
            // N9
            // 
            this.N9.AllowFocus = false;
            this.N9.Appearance.Font = new System.Drawing.Font("Arial", 20.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.N9.Appearance.Options.UseFont = true;
            this.N9.Location = new System.Drawing.Point(114, 50);
            this.N9.Margin = new System.Windows.Forms.Padding(0, 0, 4, 4);
            this.N9.Name = "N9";
            this.N9.Size = new System.Drawing.Size(50, 50);
            this.N9.TabIndex = 20;
            this.N9.Tag = "";
            this.N9.Text = "9";
            this.N9.Click += new System.EventHandler(this.Button_Click);
            // 
            // N8
            // 
            this.N8.AllowFocus = false;
            this.N8.Appearance.Font = new System.Drawing.Font("Arial", 20.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.N8.Appearance.Options.UseFont = true;
            this.N8.Location = new System.Drawing.Point(60, 50);
            this.N8.Margin = new System.Windows.Forms.Padding(0, 0, 4, 4);
            this.N8.Name = "N8";
            this.N8.Size = new System.Drawing.Size(50, 50);
            this.N8.TabIndex = 19;
            this.N8.Tag = "";
            this.N8.Text = "8";
            this.N8.Click += new System.EventHandler(this.Button_Click);
            // 
            // N7
            // 
            this.N7.AllowFocus = false;
            this.N7.Appearance.Font = new System.Drawing.Font("Arial", 20.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.N7.Appearance.Options.UseFont = true;
            this.N7.Location = new System.Drawing.Point(6, 50);
            this.N7.Margin = new System.Windows.Forms.Padding(0, 0, 4, 4);
            this.N7.Name = "N7";
            this.N7.Size = new System.Drawing.Size(50, 50);
            this.N7.TabIndex = 18;
            this.N7.Tag = "";
            this.N7.Text = "7";
            this.N7.Click += new System.EventHandler(this.Button_Click);
            // 
            // KeyboardPanel
            // 
            this.KeyboardPanel.Controls.Add(this.LocalTextbox);
            this.KeyboardPanel.Controls.Add(this.DeleteButton);
            this.KeyboardPanel.Controls.Add(this.MoveRight);
            this.KeyboardPanel.Controls.Add(this.MoveLeft);
            this.KeyboardPanel.Controls.Add(this.BackSpace);
            this.KeyboardPanel.Controls.Add(this.OkButton);
            this.KeyboardPanel.Controls.Add(this.UndoButton);
            this.KeyboardPanel.Controls.Add(this.ClearButton);
            this.KeyboardPanel.Controls.Add(this.Dot);
            this.KeyboardPanel.Controls.Add(this.N0);
            this.KeyboardPanel.Controls.Add(this.N3);
            this.KeyboardPanel.Controls.Add(this.N2);
            this.KeyboardPanel.Controls.Add(this.N1);
            this.KeyboardPanel.Controls.Add(this.N6);
            this.KeyboardPanel.Controls.Add(this.N5);
            this.KeyboardPanel.Controls.Add(this.N4);
            this.KeyboardPanel.Controls.Add(this.N9);
            this.KeyboardPanel.Controls.Add(this.N8);
            this.KeyboardPanel.Controls.Add(this.N7);
            this.KeyboardPanel.Location = new System.Drawing.Point(2, 2);
            this.KeyboardPanel.Margin = new System.Windows.Forms.Padding(2);
            this.KeyboardPanel.Name = "KeyboardPanel";
            this.KeyboardPanel.Padding = new System.Windows.Forms.Padding(4);
            this.KeyboardPanel.Size = new System.Drawing.Size(343, 268);
            this.KeyboardPanel.TabIndex = 0;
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
            this.LocalTextbox.Size = new System.Drawing.Size(331, 40);
            this.LocalTextbox.TabIndex = 56;
            this.LocalTextbox.TabStop = false;
            // 
            // DeleteButton
            // 
            this.DeleteButton.AllowFocus = false;
            this.DeleteButton.Appearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.DeleteButton.Appearance.ForeColor = System.Drawing.SystemColors.Control;
            this.DeleteButton.Appearance.Options.UseFont = true;
            this.DeleteButton.Appearance.Options.UseForeColor = true;
            this.DeleteButton.Image = ((System.Drawing.Image)(resources.GetObject("DeleteButton.Image")));
            this.DeleteButton.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.DeleteButton.Location = new System.Drawing.Point(287, 94);
            this.DeleteButton.Margin = new System.Windows.Forms.Padding(0, 0, 4, 4);
            this.DeleteButton.Name = "DeleteButton";
            this.DeleteButton.Size = new System.Drawing.Size(50, 40);
            this.DeleteButton.TabIndex = 55;
            this.DeleteButton.Tag = "";
            this.DeleteButton.Click += new System.EventHandler(this.DeleteButton_Click);
            // 
            // MoveRight
            // 
            this.MoveRight.AllowFocus = false;
            this.MoveRight.Appearance.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.MoveRight.Appearance.Options.UseFont = true;
            this.MoveRight.Image = ((System.Drawing.Image)(resources.GetObject("MoveRight.Image")));
            this.MoveRight.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.MoveRight.Location = new System.Drawing.Point(233, 94);
            this.MoveRight.Margin = new System.Windows.Forms.Padding(0, 0, 4, 4);
            this.MoveRight.Name = "MoveRight";
            this.MoveRight.Size = new System.Drawing.Size(50, 40);
            this.MoveRight.TabIndex = 54;
            this.MoveRight.Tag = "";
            this.MoveRight.Click += new System.EventHandler(this.MoveRight_Click);
            // 
            // MoveLeft
            // 
            this.MoveLeft.AllowFocus = false;
            this.MoveLeft.Appearance.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.MoveLeft.Appearance.Options.UseFont = true;
            this.MoveLeft.Image = ((System.Drawing.Image)(resources.GetObject("MoveLeft.Image")));
            this.MoveLeft.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.MoveLeft.Location = new System.Drawing.Point(179, 94);
            this.MoveLeft.Margin = new System.Windows.Forms.Padding(0, 0, 4, 4);
            this.MoveLeft.Name = "MoveLeft";
            this.MoveLeft.Size = new System.Drawing.Size(50, 40);
            this.MoveLeft.TabIndex = 53;
            this.MoveLeft.Tag = "";
            this.MoveLeft.Click += new System.EventHandler(this.MoveLeft_Click);
            // 
            // BackSpace
            // 
            this.BackSpace.AllowFocus = false;
            this.BackSpace.Appearance.Font = new System.Drawing.Font("Arial", 20.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.BackSpace.Appearance.Options.UseFont = true;
            this.BackSpace.Image = ((System.Drawing.Image)(resources.GetObject("BackSpace.Image")));
            this.BackSpace.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.BackSpace.Location = new System.Drawing.Point(261, 138);
            this.BackSpace.Margin = new System.Windows.Forms.Padding(0, 0, 4, 4);
            this.BackSpace.Name = "BackSpace";
            this.BackSpace.Size = new System.Drawing.Size(76, 40);
            this.BackSpace.TabIndex = 52;
            this.BackSpace.Tag = "";
            this.BackSpace.Click += new System.EventHandler(this.BackSpace_Click);
            // 
            // OkButton
            // 
            this.OkButton.AllowFocus = false;
            this.OkButton.Appearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.OkButton.Appearance.ForeColor = System.Drawing.SystemColors.Control;
            this.OkButton.Appearance.Options.UseFont = true;
            this.OkButton.Appearance.Options.UseForeColor = true;
            this.OkButton.Image = global::PeldeTra.Properties.Resources.button_ok_48_35;
            this.OkButton.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleRight;
            this.OkButton.Location = new System.Drawing.Point(287, 50);
            this.OkButton.Margin = new System.Windows.Forms.Padding(0, 0, 4, 4);
            this.OkButton.Name = "OkButton";
            this.OkButton.Size = new System.Drawing.Size(50, 40);
            this.OkButton.TabIndex = 7;
            this.OkButton.Tag = "";
            this.OkButton.Click += new System.EventHandler(this.OkButton_Click);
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
            this.UndoButton.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.UndoButton.Location = new System.Drawing.Point(233, 50);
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
            this.ClearButton.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.ClearButton.Location = new System.Drawing.Point(179, 50);
            this.ClearButton.Margin = new System.Windows.Forms.Padding(0, 0, 4, 4);
            this.ClearButton.Name = "ClearButton";
            this.ClearButton.Size = new System.Drawing.Size(50, 40);
            this.ClearButton.TabIndex = 5;
            this.ClearButton.Tag = "";
            this.ClearButton.Click += new System.EventHandler(this.ClearText_Click);
            // 
            // ActivationTimer
            // 
            this.ActivationTimer.Tick += new System.EventHandler(this.ActivationTimer_Tick);
            // 
            // VirtualKeyboardNumeric
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.KeyboardPanel);
            this.Name = "VirtualKeyboardNumeric";
            this.Size = new System.Drawing.Size(347, 272);
            this.Load += new System.EventHandler(this.Component_Load);
            this.Enter += new System.EventHandler(this.Component_Enter);
            ((System.ComponentModel.ISupportInitialize)(this.KeyboardPanel)).EndInit();
            this.KeyboardPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.LocalTextbox.Properties)).EndInit();
            this.ResumeLayout(false);
        }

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
        private DevExpress.XtraEditors.PanelControl KeyboardPanel;
        private DevExpress.XtraEditors.SimpleButton ClearButton;
        private DevExpress.XtraEditors.SimpleButton UndoButton;
        /// <summary>
        /// Created inside components with its Tick wired to ActivationTimer_Tick; its interval is
        /// set at run time in Component_Enter.
        /// </summary>
        private System.Windows.Forms.Timer ActivationTimer;
        private DevExpress.XtraEditors.SimpleButton OkButton;
        private DevExpress.XtraEditors.SimpleButton DeleteButton;
        private DevExpress.XtraEditors.SimpleButton MoveRight;
        private DevExpress.XtraEditors.SimpleButton MoveLeft;
        private DevExpress.XtraEditors.SimpleButton BackSpace;
        /// <summary>
        /// Working copy shown in the keypad; all buttons act on it, and its changes are copied into
        /// relatedTextbox.
        /// </summary>
        private DevExpress.XtraEditors.TextEdit LocalTextbox;

        #endregion
    }
}
