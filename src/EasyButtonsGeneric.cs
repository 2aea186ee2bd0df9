/*
 * Shows a grid of GridRows × GridColumns DevExpress buttons, cloned from a hidden prototype and
 * stretched to fill the control, and fills each cell from a list of ButtonInfo entries by index.
 * Load, resizing and grid-size changes rebuild or re-place the buttons, while AddButton fills just
 * the next cell. The two lists share indexes: entry i goes to the cell at row i / GridColumns,
 * column i % GridColumns. Cells with no entry are blank and disabled; clicking a filled cell
 * raises ButtonClick with the entry's name.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;

namespace PeldeTra {
	using System.ComponentModel;
	using System.Windows.Forms;
	using PeldeTra.Properties;
	using DevExpress.XtraEditors;

	[DefaultEvent("ButtonClick")]
	public class EasyButtonsGeneric : DevExpress.XtraEditors.XtraUserControl {
		private ButtonClickEventHandler ButtonClickEvent;

		public event ButtonClickEventHandler ButtonClick {
			add {
				ButtonClickEvent += value;
			}
			remove {
				ButtonClickEvent -= value;
			}
		}

		/// <summary>
		/// The name passed here is the button's Name, which SetButtonInfo copies from
		/// ButtonInfo.Name.
		/// </summary>
		protected virtual void OnButtonClick(string name) {
			if(ButtonClickEvent != null) 
				ButtonClickEvent(this, new ButtonClickEventArgs(name));
		}

		public class ButtonClickEventArgs : EventArgs {
			public string Name { get; private set; }

			public ButtonClickEventArgs(string name) {
				Name = name;
			}
		}

		public delegate void ButtonClickEventHandler(object sender, ButtonClickEventArgs e);

		#region ButtonInfo

		public class ButtonInfo {
			public string Name { get; private set; }
			public string Text { get; private set; }
			public System.Drawing.Bitmap Bitmap { get; private set; }

			public ButtonInfo(string name, string text, System.Drawing.Bitmap bitmap) {
				Name = name;
				Text = text;
				Bitmap = bitmap;
			}
		}

		#endregion

		private int gridColumns = 4;

		[Description("Select columns count")]
		[Browsable(true)]
		[DefaultValue(4)]
		public int GridColumns {
			get { return gridColumns; }
			// A changed value rebuilds and re-places the whole grid; assigning the current value
			// does nothing.
			set { 
				if(value < 0)
					throw new ArgumentOutOfRangeException("GridColumns", "Value of '" + value + "' is not valid for 'GridColumns'. 'GridColumns' must be greater than or equal to 0.");
				if(gridColumns != value) {
					gridColumns = value;
					LoadButtons();
				}
			}
		}

		private int gridRows = 4;

		[Browsable(true)]
		[DefaultValue(4)]
		[Description("Select rows count")]
		public int GridRows {
			get {	return gridRows; }
			set {
				if(value < 0)
					throw new ArgumentOutOfRangeException("GridRows", "Value of '" + value + "' is not valid for 'GridRows'. 'GridRows' must be greater than or equal to 0.");
				if(gridRows != value) {
					gridRows = value;
					LoadButtons();
				}
			}
		}

		SimpleButton[] buttons = null;
		List<ButtonInfo> buttonInfos = new List<ButtonInfo>();

		public EasyButtonsGeneric() {
			InitializeComponent();
		}

		/// <summary>
		/// Before Load creates the buttons, or once the grid is full, SetButtonInfo returns early
		/// and the entry only shows on the next LoadButtons.
		/// </summary>
		public void AddButton(string name, string text, System.Drawing.Bitmap bitmap) {
			buttonInfos.Add(new ButtonInfo(name, text, bitmap));
			SetButtonInfo(buttonInfos.Count - 1);
		}

		private void EasyButtons_Load(object sender, EventArgs e) {
			LoadButtons();
		}

		private void EasyButtons_Resize(object sender, EventArgs e) {
			ArrangeButtons();
		}

		/// <summary>
		/// Buttons must exist before ArrangeButtons sizes them and before SetButtonInfos gives them
		/// text and images; in design mode only the empty grid is shown.
		/// </summary>
		private void LoadButtons() {
			RecreateButtons();
			ArrangeButtons();
			if(!DesignMode) {
				SetButtonInfos();
			}
		}

		private void RecreateButtons() {
			if(buttons != null) {
				foreach(var button in buttons) {
					// Removing the old buttons keeps a rebuild from stacking a second grid on top
					// of the first.
					Controls.Remove(button);
				}
			}

			buttons = new SimpleButton[GridRows * GridColumns];
			for(int r = 0; r < GridRows; r++) {
				for(int c = 0; c < GridColumns; c++) {
					int buttonIndex = r * GridColumns + c;
					SimpleButton button = new SimpleButton();
					IxveliaUI.DX_SimpleButton_CloneProperties(ButtonPrototype, button);
					button.Text = "EasyMenuGeneric\nLine 2\nLine 3";
					// These starting positions are replaced by ArrangeButtons, which LoadButtons
					// always calls next.
					button.Top = ButtonPrototype.Top + r * (ButtonPrototype.Height + ButtonPrototype.Margin.Right);
					button.Left = ButtonPrototype.Left + c * (ButtonPrototype.Width + ButtonPrototype.Margin.Bottom);
					button.Click += Button_Click;
					Controls.Add(button);
					buttons[buttonIndex] = button;
				}
			}
		}

		private void ArrangeButtons() {
			if(buttons == null)
				return;

			this.SuspendLayout();

			// The fractional cell size is spread over the cells. At 660 px wide with 5 px gaps,
			// fbx = (660 - 15) / 4 = 161.25 and bx = 161. Column 3 gets x = 0 and rw = 1, so the
			// widths are 161, 161, 161 and 162, which with the gaps fill exactly 660.
			double fbx = (double)(this.Width - ButtonPrototype.Margin.Right * (GridColumns - 1) - ButtonPrototype.Margin.Left * 2) / (double)GridColumns;
			double fby = (double)(this.Height - ButtonPrototype.Margin.Bottom * (GridRows    - 1) - ButtonPrototype.Margin.Top  * 2) / (double)GridRows;
			int bx = (int)fbx;
			int by = (int)fby;

			int imageWidth = bx - 10;
			int imageHeight = by - 10;

			for(int r = 0; r < GridRows; r++) {
				for(int c = 0; c < GridColumns; c++) {

					int b = r * GridColumns + c;
					SimpleButton button = buttons[b];
					int x = (int)(c * (fbx - bx));
					int rw = (int)((c + 1) * (fbx - bx)) - x;
					int y = (int)(r * (fby - by));
					int rh = (int)((r + 1) * (fby - by)) - y;

					button.Left = ButtonPrototype.Margin.Left + x + (bx + ButtonPrototype.Margin.Right) * c;
					button.Top = ButtonPrototype.Margin.Top + y + (by + ButtonPrototype.Margin.Bottom) * r;
					button.Width = bx + rw;
					button.Height = by + rh;
					// Images are resampled to the new size. The entry's bitmap is used if present,
					// else the green tag resource when it has text.
					ButtonInfo buttonInfo = b < buttonInfos.Count ? buttonInfos[b] : null;
					
					SetButtonImage(button, buttonInfo != null ? (buttonInfo.Bitmap ?? (buttonInfo.Text != null ? Resources.product_tag_green_48 : null)) : null);
				}
			}

			this.ResumeLayout();
		}

		private void SetButtonInfos() {
			if(buttons == null)
				return;

			for(int i = 0; i < buttons.Length; i++) {
				SetButtonInfo(i);
			}
		}

		private void SetButtonInfo(int buttonIndex) {
			if(buttons == null || buttonIndex >= buttons.Length)
				return;

			SimpleButton button = buttons[buttonIndex];
			ButtonInfo info = buttonIndex < buttonInfos.Count ? buttonInfos[buttonIndex] : null;
			if(info != null) {
				button.Name = info.Name;
				if(info.Bitmap != null) {
					button.Text = info.Text;
					// With text, the image sits left of it; an image-only button centers it.
					button.ImageLocation = info.Text != null ? ImageLocation.MiddleLeft : ImageLocation.MiddleCenter;
					SetButtonImage(button, info.Bitmap);
				} else if(info.Text != null) {
					// Doubling & shows it literally rather than as a mnemonic. Two spaces are
					// appended before the currency fix.
					button.Text = FixCurrencySymbol((info.Text ?? "").Replace("&", "&&") + "  "); // !HACK!
					button.ImageLocation = ImageLocation.MiddleLeft;
					SetButtonImage(button, Resources.product_tag_green_48);
				}
				button.Enabled = true;
			} else {
				button.Name = null;
				button.Text = "";
				button.Enabled = false;
				SetButtonImage(button, null);
			}
		}

		private void Button_Click(object sender, EventArgs e) {
			SimpleButton button = sender as SimpleButton;
			// Only cells with an entry get a Name, so empty cells never raise ButtonClick.
			if(button.Name != null) {
				OnButtonClick(button.Name);
			}
		}

		private string FixCurrencySymbol(string text) {
			// $ here is the end-of-text anchor, so the pattern removes spaces after a number that
			// is followed by € or ends the text. "Tea 2 €  " becomes "Tea 2€  ", and "Tea 3  "
			// becomes "Tea 3".
			return Regex.Replace(text, @"(\d+)\s+(€|$)", @"$1$2");
		}

		private void SetButtonImage(SimpleButton button, System.Drawing.Bitmap bitmap) {
			if(bitmap == null) {
				button.Image = null;
			} else {
				// The image fits inside a 3 px border. For bitmaps wider than 48 px on buttons
				// with less than 60 px free height, the height is scaled by bitmap.Height / 60;
				// for example, 50 with a 48 px tall bitmap gives 40.
				int iw = button.Width - 6;
				int ih = button.Height - 6;
				if(bitmap.Width > 48 && ih < 60) {
					ih = ih * bitmap.Height / 60;
				}
				button.Image = ImageResampler.ResampleImage(bitmap, iw, ih);
			}
		}

		#region Designer

		/// <summary>
		/// This is the hidden template for font, wrapping and size. Its right and bottom margins
		/// set the gaps between columns and rows.
		/// </summary>
		private SimpleButton ButtonPrototype;
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing) {
			if(disposing && components != null) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent() {
			this.ButtonPrototype = new SimpleButton();
			this.SuspendLayout();
			// 
			// ButtonPrototype
			// 
			this.ButtonPrototype.AllowFocus = false;
			this.ButtonPrototype.Appearance.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
			this.ButtonPrototype.Appearance.Options.UseFont = true;
			this.ButtonPrototype.Appearance.Options.UseTextOptions = true;
			this.ButtonPrototype.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
			this.ButtonPrototype.ImageLocation = ImageLocation.MiddleLeft;
			this.ButtonPrototype.Location = new System.Drawing.Point(0, 0);
			this.ButtonPrototype.Margin = new Padding(0, 0, 5, 5);
			this.ButtonPrototype.Name = "ButtonPrototype";
			this.ButtonPrototype.Size = new System.Drawing.Size(160, 80);
			this.ButtonPrototype.TabIndex = 0;
			this.ButtonPrototype.Text = "EasyMenu\nLine 1\nLine 2";
			this.ButtonPrototype.Visible = false;
			// 
			// EasyButtonsGeneric
			// 
			this.AutoScaleMode = AutoScaleMode.None;
			this.Controls.Add(this.ButtonPrototype);
			this.Name = "EasyButtonsGeneric";
			this.Size = new System.Drawing.Size(660, 222);
			this.Load += new EventHandler(this.EasyButtons_Load);
			this.Resize += new EventHandler(this.EasyButtons_Resize);
			this.ResumeLayout(false);
		}

		#endregion
	}
}
