/*
 * Shows a message box as a DevExpress XtraForm, with optional print and support buttons. The
 * static Show overloads fill in defaults and all lead to one full overload, which creates the
 * dialog through the private constructor and runs it with ShowDialog. ShowNonBlocking instead
 * passes the dialog to IxveliaUI.ShowDialogAsync. The constructor only stores the options in
 * fields. Form_Load then reads them to choose the buttons, icon, default button and tab order, and
 * to size, wrap and place the window. Button clicks and Escape set DialogResult and close the
 * form.
 */
#nullable enable
using DevExpress.Utils;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace PeldeTra
{
	public class MessageDialog : DevExpress.XtraEditors.XtraForm
	{
		#region Form Code

		private DevExpress.XtraEditors.SimpleButton OkButton;
		private DevExpress.XtraEditors.SimpleButton CancelFormButton;
		private DevExpress.XtraEditors.LabelControl TextLabel;
		private DevExpress.XtraEditors.SimpleButton YesButton;
		private DevExpress.XtraEditors.SimpleButton NoButton;
		private DevExpress.Utils.ImageCollection IconsCollection64;
		private PictureBox IconBox;
		private DevExpress.Utils.ImageCollection IconsCollection48;
		private DevExpress.XtraEditors.SimpleButton SupportButton;
		private DevExpress.XtraEditors.SimpleButton ReturnButton;
		private DevExpress.XtraEditors.SimpleButton PrintButton;

		/// <summary>
		/// Disposes the components container, which owns both image collections because they were
		/// created with it in InitializeComponent.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Designer layout. Every button starts hidden, and Form_Load rewrites each button's Left,
		/// so the Location values here only fix their Top. The form Padding of 15, the label
		/// margins (2 left, 25 bottom) and the button margin of 10 all feed Form_Load's size
		/// arithmetic. KeyPreview lets Form_KeyDown see Escape even while a button has focus.
		/// </summary>
		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MessageDialog));
			TextLabel = new DevExpress.XtraEditors.LabelControl();
			IconsCollection64 = new DevExpress.Utils.ImageCollection(components);
			IconsCollection48 = new DevExpress.Utils.ImageCollection(components);
			SupportButton = new DevExpress.XtraEditors.SimpleButton();
			IconBox = new PictureBox();
			YesButton = new DevExpress.XtraEditors.SimpleButton();
			NoButton = new DevExpress.XtraEditors.SimpleButton();
			OkButton = new DevExpress.XtraEditors.SimpleButton();
			CancelFormButton = new DevExpress.XtraEditors.SimpleButton();
			ReturnButton = new DevExpress.XtraEditors.SimpleButton();
			PrintButton = new DevExpress.XtraEditors.SimpleButton();
			((System.ComponentModel.ISupportInitialize)IconsCollection64).BeginInit();
			((System.ComponentModel.ISupportInitialize)IconsCollection48).BeginInit();
			((System.ComponentModel.ISupportInitialize)IconBox).BeginInit();
			SuspendLayout();
			// 
			// TextLabel
			// 
			TextLabel.Appearance.Font = new Font("Arial", 11.25f, FontStyle.Bold, GraphicsUnit.Point, ((byte)(161)));
			TextLabel.Appearance.Options.UseFont = true;
			TextLabel.Location = new Point(99, 19);
			TextLabel.Margin = new Padding(2, 0, 0, 25);
			TextLabel.Name = "TextLabel";
			TextLabel.Size = new Size(71, 18);
			TextLabel.TabIndex = 0;
			TextLabel.Text = "TextLabel";
			TextLabel.UseMnemonic = false;
			// 
			// IconsCollection64
			// 
			IconsCollection64.ImageSize = new Size(64, 64);
			IconsCollection64.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("IconsCollection64.ImageStream")));
			IconsCollection64.Images.SetKeyName(0, "Exclamation");
			IconsCollection64.Images.SetKeyName(1, "Error");
			IconsCollection64.Images.SetKeyName(2, "Information");
			IconsCollection64.Images.SetKeyName(3, "Question");
			// 
			// IconsCollection48
			// 
			IconsCollection48.ImageSize = new Size(48, 48);
			IconsCollection48.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("IconsCollection48.ImageStream")));
			IconsCollection48.Images.SetKeyName(0, "Exclamation");
			IconsCollection48.Images.SetKeyName(1, "Error");
			IconsCollection48.Images.SetKeyName(2, "Information");
			IconsCollection48.Images.SetKeyName(3, "Question");
			// 
			// SupportButton
			// 
			SupportButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
			SupportButton.Appearance.Font = new Font("Arial", 12f, FontStyle.Bold, GraphicsUnit.Point, ((byte)(161)));
			SupportButton.Appearance.Options.UseFont = true;
			SupportButton.Image = Properties.Resources.help_44_40;
			SupportButton.Location = new Point(725, 108);
			SupportButton.Margin = new Padding(10, 0, 0, 0);
			SupportButton.Name = "SupportButton";
			SupportButton.Size = new Size(160, 55);
			SupportButton.TabIndex = 6;
			SupportButton.Text = "Υποστήριξη ";
			SupportButton.Visible = false;
			SupportButton.Click += new System.EventHandler(SupportButton_Click);
			// 
			// IconBox
			// 
			IconBox.Location = new Point(15, 19);
			IconBox.Margin = new Padding(0, 0, 18, 0);
			IconBox.Name = "IconBox";
			IconBox.Size = new Size(48, 48);
			IconBox.TabIndex = 7;
			IconBox.TabStop = false;
			// 
			// YesButton
			// 
			YesButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
			YesButton.Appearance.Font = new Font("Arial", 12f, FontStyle.Bold, GraphicsUnit.Point, ((byte)(161)));
			YesButton.Appearance.Options.UseFont = true;
			YesButton.Image = Properties.Resources.button_ok_48_35;
			YesButton.Location = new Point(465, 108);
			YesButton.Margin = new Padding(10, 0, 0, 0);
			YesButton.Name = "YesButton";
			YesButton.Size = new Size(120, 55);
			YesButton.TabIndex = 4;
			YesButton.Text = "Ναι  ";
			YesButton.Visible = false;
			YesButton.Click += new System.EventHandler(YesButton_Click);
			// 
			// NoButton
			// 
			NoButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
			NoButton.Appearance.Font = new Font("Arial", 12f, FontStyle.Bold, GraphicsUnit.Point, ((byte)(161)));
			NoButton.Appearance.Options.UseFont = true;
			NoButton.Image = Properties.Resources.button_cancel_40_35;
			NoButton.Location = new Point(595, 108);
			NoButton.Margin = new Padding(10, 0, 0, 0);
			NoButton.Name = "NoButton";
			NoButton.Size = new Size(120, 55);
			NoButton.TabIndex = 5;
			NoButton.Text = "Όχι  ";
			NoButton.Visible = false;
			NoButton.Click += new System.EventHandler(NoButton_Click);
			// 
			// OkButton
			// 
			OkButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
			OkButton.Appearance.Font = new Font("Arial", 12f, FontStyle.Bold, GraphicsUnit.Point, ((byte)(161)));
			OkButton.Appearance.Options.UseFont = true;
			OkButton.Image = Properties.Resources.button_ok_48_35;
			OkButton.Location = new Point(205, 108);
			OkButton.Margin = new Padding(10, 0, 0, 0);
			OkButton.Name = "OkButton";
			OkButton.Size = new Size(120, 55);
			OkButton.TabIndex = 2;
			OkButton.Text = "OK  ";
			OkButton.Visible = false;
			OkButton.Click += new System.EventHandler(OkButton_Click);
			// 
			// CancelFormButton
			// 
			CancelFormButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
			CancelFormButton.Appearance.Font = new Font("Arial", 12f, FontStyle.Bold, GraphicsUnit.Point, ((byte)(161)));
			CancelFormButton.Appearance.Options.UseFont = true;
			CancelFormButton.Image = Properties.Resources.button_cancel_40_35;
			CancelFormButton.Location = new Point(335, 108);
			CancelFormButton.Margin = new Padding(10, 0, 0, 0);
			CancelFormButton.Name = "CancelFormButton";
			CancelFormButton.Size = new Size(120, 55);
			CancelFormButton.TabIndex = 3;
			CancelFormButton.Text = "Άκυρο  ";
			CancelFormButton.Visible = false;
			CancelFormButton.Click += new System.EventHandler(CancelFormButton_Click);
			// 
			// ReturnButton
			// 
			ReturnButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
			ReturnButton.Appearance.Font = new Font("Arial", 12f, FontStyle.Bold, GraphicsUnit.Point, ((byte)(161)));
			ReturnButton.Appearance.Options.UseFont = true;
			ReturnButton.Image = Properties.Resources.button_exit_54x30;
			ReturnButton.Location = new Point(895, 108);
			ReturnButton.Margin = new Padding(10, 0, 0, 0);
			ReturnButton.Name = "ReturnButton";
			ReturnButton.Size = new Size(170, 55);
			ReturnButton.TabIndex = 7;
			ReturnButton.Text = "Επιστροφή";
			ReturnButton.Visible = false;
			ReturnButton.Click += new System.EventHandler(ReturnButton_Click);
			// 
			// PrintButton
			// 
			PrintButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
			PrintButton.Appearance.Font = new Font("Arial", 12f, FontStyle.Bold, GraphicsUnit.Point, ((byte)(161)));
			PrintButton.Appearance.Options.UseFont = true;
			PrintButton.Image = Properties.Resources.printer_black_58_48;
			PrintButton.Location = new Point(15, 108);
			PrintButton.Margin = new Padding(10, 0, 0, 0);
			PrintButton.Name = "PrintButton";
			PrintButton.Size = new Size(180, 55);
			PrintButton.TabIndex = 1;
			PrintButton.Text = "Εκτύπωση ";
			PrintButton.Visible = false;
			PrintButton.Click += new System.EventHandler(PrintButton_Click);
			// 
			// MessageDialog
			// 
			AutoScaleMode = AutoScaleMode.None;
			ClientSize = new Size(1074, 178);
			Controls.Add(ReturnButton);
			Controls.Add(PrintButton);
			Controls.Add(SupportButton);
			Controls.Add(YesButton);
			Controls.Add(NoButton);
			Controls.Add(OkButton);
			Controls.Add(CancelFormButton);
			Controls.Add(IconBox);
			Controls.Add(TextLabel);
			FormBorderStyle = FormBorderStyle.FixedDialog;
			KeyPreview = true;
			MaximizeBox = false;
			MinimizeBox = false;
			Name = "MessageDialog";
			Padding = new Padding(15);
			StartPosition = FormStartPosition.CenterScreen;
			Text = "MessageDialog";
			Load += new System.EventHandler(Form_Load);
			KeyDown += new System.Windows.Forms.KeyEventHandler(Form_KeyDown);
			((System.ComponentModel.ISupportInitialize)IconsCollection64).EndInit();
			((System.ComponentModel.ISupportInitialize)IconsCollection48).EndInit();
			((System.ComponentModel.ISupportInitialize)IconBox).EndInit();
			ResumeLayout(false);
			PerformLayout();
		}

		#endregion

		#region MessageBoxEx.Show() code

		public static DialogResult Show(IWin32Window owner, string? text, string? caption, MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton defaultButton, bool showSupportButton, bool showPrintButton)
		{
			// The dialog is created before the owner check, so it keeps the original owner
			// argument.
			var dlg = new MessageDialog(owner, text, caption, buttons, icon, defaultButton, showSupportButton, showPrintButton);

			// A minimized owner form is dropped, so the dialog runs without a parent instead of
			// centering on a hidden window.
			if (owner is Form && ((Form)owner).WindowState == FormWindowState.Minimized) owner = null;
			dlg.StartPosition = (owner != null ? FormStartPosition.CenterParent : FormStartPosition.CenterScreen);

			return dlg.ShowDialog(owner);
		}

		public static DialogResult Show(IWin32Window owner, string? text, string? caption, MessageBoxButtons buttons, MessageBoxIcon icon, bool showSupportButton)
		{
			// Uses Button1 as the default button and leaves the print button hidden.
			return Show(owner, text, caption, buttons, icon, System.Windows.Forms.MessageBoxDefaultButton.Button1, showSupportButton, false);
		}

		public static DialogResult Show(IWin32Window owner, string? text, string? caption, MessageBoxButtons buttons, MessageBoxIcon icon)
		{
			return Show(owner, text, caption, buttons, icon, System.Windows.Forms.MessageBoxDefaultButton.Button1, false, false);
		}

		public static DialogResult Show(IWin32Window owner, string? text, string? caption, MessageBoxButtons buttons)
		{
			// With MessageBoxIcon.None, Form_Load hides the icon box and sizes the form from the
			// label alone.
			return Show(owner, text, caption, buttons, System.Windows.Forms.MessageBoxIcon.None, System.Windows.Forms.MessageBoxDefaultButton.Button1, false, false);
		}

		public static DialogResult Show(IWin32Window owner, string? text, string? caption)
		{
			return Show(owner, text, caption, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.None, System.Windows.Forms.MessageBoxDefaultButton.Button1, false, false);
		}

		public static DialogResult Show(IWin32Window owner, string? text)
		{
			return Show(owner, text, null, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.None, System.Windows.Forms.MessageBoxDefaultButton.Button1, false, false);
		}

		public static DialogResult Show(string? text, string? caption, MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton defaultButton, bool showSupportButton, bool showPrintButton)
		{
			// A null owner makes the full overload use CenterScreen and ShowDialog(null).
			return Show(null, text, caption, buttons, icon, defaultButton, showSupportButton, showPrintButton);
		}

		public static DialogResult Show(string? text, string? caption, MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton defaultButton)
		{
			return Show(null, text, caption, buttons, icon, defaultButton, false, false);
		}

		public static DialogResult Show(string? text, string? caption, MessageBoxButtons buttons, MessageBoxIcon icon, bool showSupportButton)
		{
			return Show(null, text, caption, buttons, icon, System.Windows.Forms.MessageBoxDefaultButton.Button1, showSupportButton, false);
		}

		public static DialogResult Show(string? text, string? caption, MessageBoxButtons buttons, MessageBoxIcon icon)
		{
			return Show(null, text, caption, buttons, icon, System.Windows.Forms.MessageBoxDefaultButton.Button1, false, false);
		}

		public static DialogResult Show(string? text, string? caption, MessageBoxButtons buttons)
		{
			return Show(null, text, caption, buttons, System.Windows.Forms.MessageBoxIcon.None, System.Windows.Forms.MessageBoxDefaultButton.Button1, false, false);
		}

		public static DialogResult Show(string? text, string? caption)
		{
			return Show(null, text, caption, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.None, System.Windows.Forms.MessageBoxDefaultButton.Button1, false, false);
		}

		public static DialogResult Show(string? text)
		{
			return Show(null, text, null, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.None, System.Windows.Forms.MessageBoxDefaultButton.Button1, false, false);
		}

		public static void ShowNonBlocking(Form owner, string? text, string? caption, MessageBoxIcon icon, bool showSupportButton, bool showPrintButton, Action<DialogResult>? onClose)
		{
			// The button set is always OK, so Escape here yields DialogResult.OK. The result goes
			// to onClose, if one is given, and is not returned.
			MessageDialog frmMessageDialog = new MessageDialog(owner, text, caption, MessageBoxButtons.OK, icon, MessageBoxDefaultButton.Button1, showSupportButton, showPrintButton);
			IxveliaUI.ShowDialogAsync(frmMessageDialog, owner, onClose);
		}

		public static void ShowNonBlocking(Form owner, string? text, string? caption, MessageBoxIcon icon, bool showSupportButton)
		{
			ShowNonBlocking(owner, text, caption, icon, showSupportButton, false, null);
		}

		public static void ShowNonBlocking(Form owner, string? text, string? caption, MessageBoxIcon icon)
		{
			ShowNonBlocking(owner, text, caption, icon, false, false, null);
		}

		public static void ShowNonBlocking(Form owner, string? text, string? caption)
		{
			ShowNonBlocking(owner, text, caption, MessageBoxIcon.None, false, false, null);
		}

		#endregion

		private System.ComponentModel.IContainer components = null;
		private DateTime loadTime;
		private string? text, caption;
		private MessageBoxButtons buttons;
		private MessageBoxIcon icon;
		private MessageBoxDefaultButton defaultButtonOption;
		private bool showSupportButton;
		private bool showPrintButton;
		/// <summary>
		/// Set in Form_Load to the result that Escape produces. It stays None until the form loads.
		/// </summary>
		private DialogResult escapeDialogResult = DialogResult.None;

		/// <summary>
		/// Private, so dialogs are only made by the static methods. Options are stored, not
		/// applied, because Form_Load lays out the controls from them.
		/// </summary>
		private MessageDialog(IWin32Window owner, string? text, string? caption, MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton defaultButton, bool showSupportButton, bool showPrintButton)
		{
			InitializeComponent();
			this.text = text;
			this.caption = caption;
			this.buttons = buttons;
			this.icon = icon;
			this.defaultButtonOption = defaultButton;
			this.showSupportButton = showSupportButton;
			this.showPrintButton = showPrintButton;
		}

		/// <summary>
		/// Every visible button goes into visibleButtons in on-screen order: print first, then the
		/// set for the chosen buttons, then support. That list drives the default button, the tab
		/// order, the button row width and the form height.
		/// </summary>
		private void Form_Load(object? sender, EventArgs e)
		{
			// required for Form_KeyDown
			loadTime = System.DateTime.Now;

			// Keeps the form hidden while controls move and the size changes. It is shown again at
			// the end of this method.
			Visible = false;

			// set text
			Text = caption;
			TextLabel.Text = text;

			// set buttons
			var visibleButtons = (new List<Control>());
			if (showPrintButton) visibleButtons.Add(PrintButton);
			if (buttons == MessageBoxButtons.OK)
			{
				visibleButtons.Add(OkButton);
				escapeDialogResult = DialogResult.OK;
			}
			else if (buttons == MessageBoxButtons.OKCancel)
			{
				visibleButtons.Add(OkButton);
				visibleButtons.Add(CancelFormButton);
				// OKCancel, YesNoCancel and YesNo all map Escape to their negative choice. In
				// YesNoCancel the third button is ReturnButton, which also returns Cancel.
				escapeDialogResult = DialogResult.Cancel;
			}
			else if (buttons == MessageBoxButtons.YesNo)
			{
				visibleButtons.Add(YesButton);
				visibleButtons.Add(NoButton);
				escapeDialogResult = DialogResult.No;
			}
			else if (buttons == MessageBoxButtons.YesNoCancel)
			{
				visibleButtons.Add(YesButton);
				visibleButtons.Add(NoButton);
				visibleButtons.Add(ReturnButton);
				escapeDialogResult = DialogResult.Cancel;
			}
			else throw (new NotImplementedException("Υποστηρίζονται μόνο buttons OK, OKCancel, YesNo και YesNoCancel"));
			// Any other MessageBoxButtons value has already thrown, so visibleButtons always holds
			// at least one button here. The height formula below relies on this when it reads
			// visibleButtons[0].
			if (showSupportButton) visibleButtons.Add(SupportButton);

			// set icon
			if (icon == MessageBoxIcon.None) IconBox.Visible = false;
			else if (icon == MessageBoxIcon.Information) IconBox.Image = IconsCollection48.Images["Information"];
			else if (icon == MessageBoxIcon.Error) IconBox.Image = IconsCollection48.Images["Error"];
			else if (icon == MessageBoxIcon.Question) IconBox.Image = IconsCollection48.Images["Question"];
			else if (icon == MessageBoxIcon.Warning) IconBox.Image = IconsCollection48.Images["Exclamation"];
			else throw (new NotImplementedException("Υποστηρίζονται μόνο icons Information, Error, Question και Exclamation"));

			// set default button
			Control? defaultButton = null;
			// The index counts from the first visible button, so when the print button is shown,
			// Button1 selects Print and Button2 selects the first answer button. An index beyond
			// the list leaves no default.
			if (defaultButtonOption == MessageBoxDefaultButton.Button1 && visibleButtons.Count > 0) defaultButton = visibleButtons[0];
			if (defaultButtonOption == MessageBoxDefaultButton.Button2 && visibleButtons.Count > 1) defaultButton = visibleButtons[1];
			if (defaultButtonOption == MessageBoxDefaultButton.Button3 && visibleButtons.Count > 2) defaultButton = visibleButtons[2];

			// set button tab order
			int i = 10;
			// Buttons before the default keep indexes from 10 upward, while the default restarts
			// at 0. Example: Print, Yes, No with Button2 gives Print=10, Yes=0, No=1.
			foreach (Control ctrl in visibleButtons)
			{
				// set tab order
				if (ctrl == defaultButton) i = 0;
				ctrl.TabIndex = i;
				i++;
			}

			// left align and show visible buttons
			var buttonWidth = 0;
			// Example: OK (120) and Cancel (120) give lefts of 15 and 15+120+10=145, and
			// buttonWidth=250. The margin is added only between buttons.
			foreach (Control ctrl in visibleButtons)
			{
				if (buttonWidth > 0) buttonWidth += ctrl.Margin.Left;
				ctrl.Left = Padding.Left + buttonWidth;
				buttonWidth += ctrl.Width;
				ctrl.Visible = true; // needs to be after Left is set because Left is not apparently updated while control is hidden
			}

			// resize text according to text length in order to wrap text
			var originalWidth = TextLabel.Width;
			var originalHeight = TextLabel.Height;
			// The label's auto-sized measurement is read first, then frozen with AutoSizeMode
			// None, so changing the width later does not make the label grow back.
			TextLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			TextLabel.Width = originalWidth;
			TextLabel.Height = originalHeight;

			// resize form according to text length
			var borderSize = Size - ClientSize; // includes title bar 
			var clientWidth = TextLabel.Width;
			TextLabel.Left = Padding.Left + TextLabel.Margin.Left;
			if (IconBox.Image != null)
			{
				// The icon adds its width plus the 18-pixel gap to the right of the icon box, and
				// the label moves right by the same amount.
				clientWidth = IconBox.Image.Width + IconBox.Margin.Right + TextLabel.Width;
				TextLabel.Left += IconBox.Image.Width + IconBox.Margin.Right;
			}
			var formClientWidth = Math.Max(buttonWidth, clientWidth);
			// Example: 8 border + 15 + 2 + 500 + 0 + 15 = 540 pixels for a 500-pixel client width.
			var formWidth = borderSize.Width + Padding.Left + TextLabel.Margin.Left + formClientWidth + TextLabel.Margin.Right + Padding.Right;
			var screen = Screen.PrimaryScreen!.WorkingArea;
			// The 4-pixel reserve keeps the form just inside the primary screen's working area.
			if (formWidth > screen.Width - 4)
			{
				TextLabel.Width -= formWidth - (screen.Width - 4);
				clientWidth -= formWidth - (screen.Width - 4);
				formWidth = screen.Width - 4;

				// Vertical auto-size makes the label wrap at its new width. The loop then narrows
				// it in 10-pixel steps until its height changes, and steps back once. This leaves
				// the narrowest width, within 10 pixels, that keeps the same number of lines.
				TextLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
				originalWidth = TextLabel.Width;
				try
				{
					originalHeight = TextLabel.Height;
					var step = 10;
					while (TextLabel.Height == originalHeight && TextLabel.Width > step) TextLabel.Width -= step;
					TextLabel.Width += step;
					var deltaWidth = originalWidth - TextLabel.Width;
					clientWidth -= deltaWidth;
					formWidth -= deltaWidth;
				}
				catch
				{
					// If resizing throws, the label goes back to the width it had after the first
					// shrink.
					TextLabel.Width = originalWidth;
				}
			}
			var textHeight = TextLabel.Height;
			if (IconBox.Image != null) textHeight = Math.Max(IconBox.Image.Height, TextLabel.Height);
			// The button row height comes from the first visible button, since all buttons share
			// the designer height of 55.
			var formHeight = borderSize.Height + Padding.Top + TextLabel.Margin.Top + textHeight + TextLabel.Margin.Bottom + visibleButtons[0].Height + Padding.Bottom;
			if (formHeight > screen.Height - 4)
			{
				// The label absorbs any height overflow, so the button row stays on screen.
				TextLabel.Height -= (formHeight - (screen.Height - 4));
				formHeight = screen.Height - 4;
			}
			Size = new Size(formWidth, formHeight);

			// align text and button horizontally if text is wider than buttons
			if (clientWidth > buttonWidth)
			{
				// Example: clientWidth 500 and buttonWidth 250 move each button right by 125,
				// centering the row under the text.
				var shift = (clientWidth - buttonWidth) / 2;
				foreach (Control ctrl in visibleButtons)
				{
					ctrl.Left += shift;
				}
			}

			// set form position near owner center
			var ownerCenter = Point.Empty;
			if (Owner != null)
			{
				ownerCenter = new Point(Owner.Left + Owner.Width / 2, Owner.Top + Owner.Height / 2);
			}
			else
			{
				ownerCenter = new Point(screen.Left + screen.Width / 2, screen.Top + screen.Height / 2);
			}
			// Centers on the owner if one is set, or on the working area otherwise, then clamps
			// the form inside the working area. Location is set directly here, whatever
			// StartPosition Show chose.
			var formPosition = new Point(ownerCenter.X - Width / 2, ownerCenter.Y - Height / 2);
			if (formPosition.X > screen.Right - Width) formPosition.X = screen.Right - Width;
			if (formPosition.X < screen.Left) formPosition.X = screen.Left;
			if (formPosition.Y > screen.Bottom - Height) formPosition.Y = screen.Bottom - Height;
			if (formPosition.Y < screen.Top) formPosition.Y = screen.Top;
			Location = formPosition;

			// ready to show up
			Visible = true;
			Activate();
		}

		private void Form_KeyDown(object? sender, KeyEventArgs e)
		{
			// loadTime is stamped at the top of Form_Load. An Escape before the 300 ms window has
			// passed is ignored.
			if (e.KeyCode == Keys.Escape)
			{
				// I don't know why but DevExpress's XtraMessageBox prevents ESC key to close the form for 300 milliseconds. 
				// It may be for reasons which I am not aware of so I stick to this behaviour.
				if ((DateTime.Now - loadTime).TotalMilliseconds > 300)
				{
					DialogResult = escapeDialogResult;
					Close();
				}
			}
		}

		private void OkButton_Click(object? sender, EventArgs e)
		{
			DialogResult = DialogResult.OK;
			Close();
		}

		private void CancelFormButton_Click(object? sender, EventArgs e)
		{
			DialogResult = DialogResult.Cancel;
			Close();
		}

		private void YesButton_Click(object? sender, EventArgs e)
		{
			DialogResult = DialogResult.Yes;
			Close();
		}

		private void NoButton_Click(object? sender, EventArgs e)
		{
			DialogResult = DialogResult.No;
			Close();
		}

		/// <summary>
		/// Returns Cancel, the same result Escape gives for YesNoCancel.
		/// </summary>
		private void ReturnButton_Click(object? sender, EventArgs e)
		{
			DialogResult = DialogResult.Cancel;
			Close();
		}

		/// <summary>
		/// Does not set DialogResult or close, so the dialog stays open.
		/// </summary>
		private void SupportButton_Click(object? sender, EventArgs e)
		{
			IxveliaRetail_Application.RunTeamViewer();
		}

		/// <summary>
		/// The printout gets the dialog's text, caption and icon. A failure is reported by
		/// MessageBoxEx.ShowAndLogError rather than thrown, and the dialog stays open either way.
		/// </summary>
		private void PrintButton_Click(object? sender, EventArgs e)
		{
			try
			{
				var printout = new MessageDialogPrintout(text, caption, icon);
				IxveliaRetail_Application.Receipt_PreviewOrPrint(printout);
				Logger.Info("MessageDialog print success (" + caption + ")");
			}
			catch (Exception ex)
			{
				MessageBoxEx.ShowAndLogError("Print Click failed", ex);
			}
		}
	}
}
