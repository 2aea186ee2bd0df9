// Stand-in for DevExpress (see README): bars and menus shown as tool strips on the manager's form.
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraBars.Controls;

namespace DevExpress.XtraBars
{
    public enum BarDockStyle { Top, Bottom }

    public enum BarCanDockStyle { Bottom }

    public enum BarItemLinkAlignment { Default, Right }

    public enum BarItemVisibility { Always, Never }

    public enum BarItemPaintStyle { CaptionGlyph }

    public enum BarButtonStyle { DropDown }

    public enum MenuDrawMode { LargeImagesText }

    public delegate void ItemClickEventHandler(object sender, ItemClickEventArgs e);

    public class ItemClickEventArgs : System.EventArgs
    {
        public ItemClickEventArgs(BarItem item)
        {
            Item = item;
        }

        public BarItem Item { get; }
    }

    public class BarManager : Component, ISupportInitialize
    {
        public BarManager(IContainer container)
        {
            container.Add(this);
        }

        /// <summary>
        /// These customization switches are stored but ignored in this stub; in DevExpress they
        /// control whether users may customize bars and toolbars.
        /// </summary>
        public bool AllowCustomization { get; set; }
        public bool AllowMoveBarOnToolbar { get; set; }
        public bool AllowQuickCustomization { get; set; }
        public bool AllowShowToolbarsPopup { get; set; }
        public List<Bar> Bars { get; } = new List<Bar>();
        public List<BarItem> Items { get; } = new List<BarItem>();
        public List<BarDockControl> DockControls { get; } = new List<BarDockControl>();
        public Control Form { get; set; }
        public Bar MainMenu { get; set; }
        public Bar StatusBar { get; set; }
        public int MaxItemId { get; set; }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
            ForceInitialize();
        }

        // Makes the tool strips of the bars that have none yet.
        public void ForceInitialize()
        {
            foreach (Bar bar in Bars)
            {
                if (bar.Manager == null) bar.Create(this);
            }
        }
    }

    public class BarDockControl : Control
    {
    }

    public class BarOptions
    {
        public bool AllowQuickCustomization { get; set; }
        public bool DisableClose { get; set; }
        public bool DisableCustomization { get; set; }
        public bool DrawDragBorder { get; set; }
        public bool UseWholeRow { get; set; }
    }

    public class Bar
    {
        // Read by the program through reflection (IxveliaUI.GetBarHeight).
        private CustomBarControl barControl;

        public string BarName { get; set; }
        public string Text { get; set; }
        public int DockCol { get; set; }
        public int DockRow { get; set; }
        public BarDockStyle DockStyle { get; set; }
        public BarCanDockStyle CanDockStyle { get; set; }
        public List<LinkPersistInfo> LinksPersistInfo { get; } = new List<LinkPersistInfo>();
        /// <summary>
        /// OptionsBar is stored but never read in this stub, whereas DevExpress uses settings such
        /// as UseWholeRow and DrawDragBorder when laying out the bar.
        /// </summary>
        public BarOptions OptionsBar { get; } = new BarOptions();
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public BarManager Manager { get; private set; }

        // Puts the bar's items on a tool strip docked on the manager's form.
        internal void Create(BarManager manager)
        {
            Manager = manager;
            barControl = new CustomBarControl();
            // DevExpress draws its own bar controls; here each bar is a plain ToolStrip docked at
            // the top or bottom, with its grip hidden.
            barControl.Dock = DockStyle == BarDockStyle.Bottom ? System.Windows.Forms.DockStyle.Bottom : System.Windows.Forms.DockStyle.Top;
            barControl.GripStyle = ToolStripGripStyle.Hidden;
            Appearance.ApplyTo(barControl);
            // As high as its highest item: Mono's tool strip does not grow by itself.
            int height = 0;
            foreach (LinkPersistInfo info in LinksPersistInfo)
            {
                ToolStripItem link = info.Item.CreateLink(false);
                barControl.Items.Add(link);
                height = System.Math.Max(height, link.GetPreferredSize(Size.Empty).Height);
            }
            barControl.AutoSize = false;
            barControl.Height = height + barControl.Padding.Vertical + 2;
            manager.Form.Controls.Add(barControl);
        }
    }

    public class LinkPersistInfo
    {
        public LinkPersistInfo(BarItem item)
        {
            Item = item;
        }

        public BarItem Item { get; }
    }

    public class BarItem : Component
    {
        // The tool strip items that show this item, on bars and in menus.
        private readonly List<ToolStripItem> links = new List<ToolStripItem>();
        private string caption;
        private Image glyph;
        private bool enabled = true;
        private BarItemVisibility visibility;
        private BarItemLinkAlignment alignment;

        public string Caption
        {
            get { return caption; }
            set { caption = value; UpdateLinks(); }
        }

        public Image Glyph
        {
            get { return glyph; }
            set { glyph = value; UpdateLinks(); }
        }

        public bool Enabled
        {
            get { return enabled; }
            set { enabled = value; UpdateLinks(); }
        }

        public BarItemVisibility Visibility
        {
            get { return visibility; }
            set { visibility = value; UpdateLinks(); }
        }

        public BarItemLinkAlignment Alignment
        {
            get { return alignment; }
            set { alignment = value; UpdateLinks(); }
        }

        public int Id { get; set; }
        public string Name { get; set; }
        public object Tag { get; set; }
        /// <summary>
        /// SuperTip is kept but never shown in this stub; DevExpress shows it as the item's tooltip
        /// on hover.
        /// </summary>
        public SuperToolTip SuperTip { get; set; }

        public event ItemClickEventHandler ItemClick;

        protected virtual Image LinkImage
        {
            get { return glyph; }
        }

        internal ToolStripItem CreateLink(bool inMenu)
        {
            ToolStripItem link = inMenu ? new ToolStripMenuItem() : CreateBarLink();
            link.ImageScaling = ToolStripItemImageScaling.None;
            if (!(link is ToolStripDropDownButton))
            {
                link.Click += delegate { ItemClick?.Invoke(this, new ItemClickEventArgs(this)); };
            }
            links.Add(link);
            UpdateLink(link);
            return link;
        }

        protected virtual ToolStripItem CreateBarLink()
        {
            return new ToolStripLabel();
        }

        protected void UpdateLinks()
        {
            foreach (ToolStripItem link in links)
            {
                UpdateLink(link);
            }
        }

        private void UpdateLink(ToolStripItem link)
        {
            link.Text = caption;
            link.Image = LinkImage;
            link.Enabled = enabled;
            link.Available = visibility != BarItemVisibility.Never;
            link.Alignment = alignment == BarItemLinkAlignment.Right ? ToolStripItemAlignment.Right : ToolStripItemAlignment.Left;
            // Mono lays the strip out again only for an item already shown.
            link.Owner?.PerformLayout();
        }
    }

    public class BarStaticItem : BarItem
    {
        /// <summary>
        /// LeftIndent, RightIndent, PaintStyle and TextAlignment are stored but have no effect on
        /// the label in this stub, unlike in DevExpress.
        /// </summary>
        public int LeftIndent { get; set; }
        public int RightIndent { get; set; }
        public BarItemPaintStyle PaintStyle { get; set; }
        public StringAlignment TextAlignment { get; set; }
    }

    public class BarLargeButtonItem : BarItem
    {
        private Image largeGlyph;

        public Image LargeGlyph
        {
            get { return largeGlyph; }
            set { largeGlyph = value; UpdateLinks(); }
        }

        public bool ActAsDropDown { get; set; }
        public BarButtonStyle ButtonStyle { get; set; }
        public PopupMenu DropDownControl { get; set; }

        protected override Image LinkImage
        {
            get { return largeGlyph ?? Glyph; }
        }

        // A button acting as drop-down opens its menu instead of raising ItemClick.
        protected override ToolStripItem CreateBarLink()
        {
            ToolStripItem link;
            if (ActAsDropDown && DropDownControl != null)
            {
                link = new ToolStripDropDownButton { DropDown = DropDownControl.CreateMenu() };
            }
            else
            {
                link = new ToolStripButton();
            }
            link.TextImageRelation = TextImageRelation.ImageAboveText;
            return link;
        }
    }

    public class MenuAppearance
    {
        public AppearanceObject Menu { get; } = new AppearanceObject();
    }

    public class PopupMenu : Component, ISupportInitialize
    {
        public PopupMenu(IContainer container)
        {
            container.Add(this);
        }

        public bool AllowRibbonQATMenu { get; set; }
        public List<LinkPersistInfo> LinksPersistInfo { get; } = new List<LinkPersistInfo>();
        public BarManager Manager { get; set; }
        public MenuAppearance MenuAppearance { get; } = new MenuAppearance();
        public MenuDrawMode MenuDrawMode { get; set; }
        public string Name { get; set; }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        // A drop-down holding the menu's items, for one button that opens it.
        internal ToolStripDropDownMenu CreateMenu()
        {
            ToolStripDropDownMenu menu = new ToolStripDropDownMenu();
            MenuAppearance.Menu.ApplyTo(menu);
            foreach (LinkPersistInfo info in LinksPersistInfo)
            {
                menu.Items.Add(info.Item.CreateLink(true));
            }
            return menu;
        }
    }
}

namespace DevExpress.XtraBars.Controls
{
    // The tool strip that shows a bar.
    public class CustomBarControl : ToolStrip
    {
    }
}
