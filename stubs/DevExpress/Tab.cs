// Stand-in for DevExpress (see README): a tab control on the Windows Forms one.
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraTab
{
    public delegate void TabPageChangingEventHandler(object sender, TabPageChangingEventArgs e);

    public class TabPageChangingEventArgs : CancelEventArgs
    {
        public TabPageChangingEventArgs(XtraTabPage page)
        {
            Page = page;
        }

        public XtraTabPage Page { get; }
    }

    public class PageAppearance
    {
        public AppearanceObject Header { get; } = new AppearanceObject();
    }

    public class XtraTabControl : TabControl, ISupportInitialize
    {
        public XtraTabControl()
        {
            TabPages = new XtraTabPageCollection(this);
        }

        public PageAppearance AppearancePage { get; } = new PageAppearance();

        public new XtraTabPageCollection TabPages { get; }

        // The space around the pages; the tab strip keeps its own.
        public new Padding Padding { get; set; }

        public int SelectedTabPageIndex
        {
            get { return SelectedIndex; }
            set { SelectedIndex = value; }
        }

        public XtraTabPage SelectedTabPage
        {
            get { return (XtraTabPage)SelectedTab; }
            set { SelectedTab = value; }
        }

        // Raised before a page is selected; cancelling keeps the current page.
        public event TabPageChangingEventHandler SelectedPageChanging;

        protected override void OnSelecting(TabControlCancelEventArgs e)
        {
            base.OnSelecting(e);
            TabPageChangingEventArgs args = new TabPageChangingEventArgs((XtraTabPage)e.TabPage);
            SelectedPageChanging?.Invoke(this, args);
            e.Cancel |= args.Cancel;
        }

        public void BeginInit()
        {
        }

        // Each page's image heads its tab, through the image list; the tabs are as large as the
        // largest image with its padding.
        public void EndInit()
        {
            ImageList = new ImageList { ColorDepth = ColorDepth.Depth32Bit };
            foreach (XtraTabPage page in base.TabPages)
            {
                if (page.Image == null) continue;
                if (ImageList.Images.Count == 0) ImageList.ImageSize = page.Image.Size;
                ImageList.Images.Add(page.Image);
                page.ImageIndex = ImageList.Images.Count - 1;
                ItemSize = new Size(System.Math.Max(ItemSize.Width, page.Image.Width + page.ImagePadding.Horizontal), System.Math.Max(ItemSize.Height, page.Image.Height + page.ImagePadding.Vertical));
                SizeMode = TabSizeMode.Fixed;
            }
        }
    }

    public class XtraTabPageCollection
    {
        private readonly TabControl owner;

        internal XtraTabPageCollection(TabControl owner)
        {
            this.owner = owner;
        }

        public int Count
        {
            get { return owner.TabPages.Count; }
        }

        public XtraTabPage this[int index]
        {
            get { return (XtraTabPage)owner.TabPages[index]; }
        }

        public void AddRange(XtraTabPage[] pages)
        {
            owner.TabPages.AddRange(pages);
        }
    }

    public class XtraTabPage : TabPage
    {
        public Image Image { get; set; }
        public Padding ImagePadding { get; set; }

        // A page shows while it is in a tab control.
        public bool PageVisible
        {
            get { return Parent != null; }
        }
    }
}
