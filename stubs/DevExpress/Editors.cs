// Stand-in for DevExpress (see README): forms, buttons, labels and panels on Windows Forms.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors
{
    public enum ImageLocation { MiddleLeft, MiddleCenter, MiddleRight, TopCenter, BottomCenter }

    public enum LabelAutoSizeMode { Default, None, Vertical }

    public enum ImageAlignToText { LeftCenter }

    public class XtraForm : Form
    {
        // Windows places a form by its StartPosition before Load, so a place set in Load stands;
        // Mono places it after Load, so the stand-in places it first.
        protected override void OnLoad(EventArgs e)
        {
            if (StartPosition == FormStartPosition.CenterParent || StartPosition == FormStartPosition.CenterScreen)
            {
                if (StartPosition == FormStartPosition.CenterParent && Owner != null) CenterToParent(); else CenterToScreen();
                StartPosition = FormStartPosition.Manual;
            }
            base.OnLoad(e);
        }
    }

    public class XtraUserControl : UserControl
    {
        public XtraUserControl()
        {
            Appearance.Changed = delegate { Appearance.ApplyTo(this); };
        }

        public AppearanceObject Appearance { get; } = new AppearanceObject();

        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();

        // While the control lives, a change of the default look and feel is its change too.
        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            UserLookAndFeel.Default.StyleChanged += DefaultStyleChanged;
        }

        protected override void OnHandleDestroyed(EventArgs e)
        {
            UserLookAndFeel.Default.StyleChanged -= DefaultStyleChanged;
            base.OnHandleDestroyed(e);
        }

        private void DefaultStyleChanged(object sender, EventArgs e)
        {
            if (LookAndFeel.UseDefaultLookAndFeel) LookAndFeel.OnStyleChanged();
        }
    }

    public class SimpleButton : Button
    {
        // Image place and text relation for each ImageLocation, in its order.
        private static readonly ContentAlignment[] imageAligns = { ContentAlignment.MiddleLeft, ContentAlignment.MiddleCenter, ContentAlignment.MiddleRight, ContentAlignment.TopCenter, ContentAlignment.BottomCenter };
        private static readonly TextImageRelation[] relations = { TextImageRelation.ImageBeforeText, TextImageRelation.Overlay, TextImageRelation.TextBeforeImage, TextImageRelation.ImageAboveText, TextImageRelation.TextAboveImage };

        private bool allowFocus = true;
        private ImageLocation imageLocation;

        public SimpleButton()
        {
            Appearance.Changed = delegate
            {
                Appearance.ApplyTo(this);
                TextAlign = Appearance.TextOptions.Align(TextAlign);
            };
        }

        public AppearanceObject Appearance { get; } = new AppearanceObject();

        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();

        /// <summary>
        /// The style controller is only kept here; DevExpress applies the controller's appearance
        /// settings to the button.
        /// </summary>
        public object StyleController { get; set; }

        /// <summary>
        /// The tip text is only kept here; DevExpress shows it when the pointer rests on the
        /// button.
        /// </summary>
        public string ToolTip { get; set; }

        public bool AllowFocus
        {
            get { return allowFocus; }
            // Only TabStop follows the value here, so a click still focuses the button, unlike
            // DevExpress, where such a button never takes focus.
            set { allowFocus = value; TabStop = value; }
        }

        public ImageLocation ImageLocation
        {
            get { return imageLocation; }
            set
            {
                imageLocation = value;
                ImageAlign = imageAligns[(int)value];
                TextImageRelation = relations[(int)value];
            }
        }
    }

    public class LabelControl : Label
    {
        private LabelAutoSizeMode autoSizeMode;
        private int fittedWidth;

        public LabelControl()
        {
            AutoSize = true;
            Appearance.Changed = delegate
            {
                Appearance.ApplyTo(this);
                Image = Appearance.Image;
                if (Appearance.ImageAlign != 0) ImageAlign = Appearance.ImageAlign;
                TextAlign = Appearance.TextOptions.Align(TextAlign);
                FitHeight();
            };
        }

        public AppearanceObject Appearance { get; } = new AppearanceObject();

        /// <summary>
        /// Kept but not applied here, while DevExpress places the image beside the text by this
        /// value.
        /// </summary>
        public ImageAlignToText ImageAlignToText { get; set; }

        public new BorderStyles BorderStyle
        {
            get { return base.BorderStyle == System.Windows.Forms.BorderStyle.None ? BorderStyles.NoBorder : BorderStyles.Simple; }
            set { base.BorderStyle = value == BorderStyles.NoBorder ? System.Windows.Forms.BorderStyle.None : System.Windows.Forms.BorderStyle.FixedSingle; }
        }

        // Default grows with the text; None keeps the size; Vertical keeps the width and fits the height.
        public LabelAutoSizeMode AutoSizeMode
        {
            get { return autoSizeMode; }
            set { autoSizeMode = value; AutoSize = value == LabelAutoSizeMode.Default; FitHeight(); }
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            FitHeight();
        }

        // A new width wraps the text anew; a height set for the same width stays.
        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            if (Width != fittedWidth) FitHeight();
        }

        private void FitHeight()
        {
            if (autoSizeMode == LabelAutoSizeMode.Vertical)
            {
                fittedWidth = Width;
                Height = TextRenderer.MeasureText(Text, Font, new Size(Width - Padding.Horizontal, int.MaxValue), TextFormatFlags.WordBreak).Height + Padding.Vertical;
            }
        }
    }

    public class PanelControl : Panel, ISupportInitialize
    {
        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }
}
