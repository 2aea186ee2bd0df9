// Stand-in for DevExpress (see README): DevExpress.XtraReports.UI.XRControl, the base of report bands and controls.
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using DevExpress.Utils;
using DevExpress.XtraPrinting;

namespace DevExpress.XtraReports.UI
{
    public class XRControl : Component, ISupportInitialize
    {
        // Position and size in report units, relative to the parent.
        private float x, y, width, height;

        public XRControl()
        {
            Controls = new XRControlCollection(this);
        }

        public event PrintEventHandler BeforePrint;

        public string Name { get; set; }
        public virtual string Text { get; set; }
        public bool Visible { get; set; } = true;
        public XRControl Parent { get; internal set; }
        public XRControlCollection Controls { get; }
        public StylePriority StylePriority { get; } = new StylePriority();
        public float Dpi { get; set; }
        public Font Font { get; set; }
        public PaddingInfo Padding { get; set; }
        public PaddingInfo SnapLineMargin { get; set; }
        public PaddingInfo SnapLinePadding { get; set; }
        public BorderSide Borders { get; set; }
        public float BorderWidth { get; set; }
        public TextAlignment TextAlignment { get; set; }
        public bool CanGrow { get; set; }
        public bool CanShrink { get; set; }
        public bool KeepTogether { get; set; }

        public PointFloat LocationFloat
        {
            get { return new PointFloat(x, y); }
            set { x = value.X; y = value.Y; }
        }

        public PointF LocationF
        {
            get { return new PointF(x, y); }
            set { x = value.X; y = value.Y; }
        }

        public Point Location
        {
            get { return Point.Round(LocationF); }
            set { LocationF = value; }
        }

        public SizeF SizeF
        {
            get { return new SizeF(width, height); }
            set { width = value.Width; height = value.Height; }
        }

        public float LeftF { get { return x; } set { x = value; } }
        public float TopF { get { return y; } set { y = value; } }
        public float HeightF { get { return height; } set { height = value; } }
        public int Height { get { return (int)System.Math.Round(height); } set { height = value; } }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        // Raises BeforePrint; false when a handler cancelled the printing of this control.
        internal bool RaiseBeforePrint()
        {
            var e = new PrintEventArgs();
            BeforePrint?.Invoke(this, e);
            return !e.Cancel;
        }

        // The plain text this control prints, or null when it prints none.
        internal virtual string PrintedText
        {
            get { return null; }
        }
    }

    public class XRControlCollection : Collection<XRControl>
    {
        private readonly XRControl owner;

        public XRControlCollection(XRControl owner)
        {
            this.owner = owner;
        }

        public void AddRange(XRControl[] controls)
        {
            foreach (XRControl control in controls)
            {
                Add(control);
            }
        }

        protected override void InsertItem(int index, XRControl item)
        {
            item.Parent = owner;
            base.InsertItem(index, item);
        }
    }

    public class StylePriority
    {
        public bool UseBorders { get; set; } = true;
        public bool UseBorderWidth { get; set; } = true;
        public bool UseFont { get; set; } = true;
        public bool UsePadding { get; set; } = true;
        public bool UseTextAlignment { get; set; } = true;
    }
}
