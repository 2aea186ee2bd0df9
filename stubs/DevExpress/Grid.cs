// Stand-in for DevExpress (see README): the few grid types the program names; they show nothing.
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraGrid.Views.Grid;

namespace DevExpress.XtraGrid
{
    /// <summary>
    /// Draws no rows or columns, unlike the DevExpress grid, which shows the data of its view.
    /// </summary>
    public class GridControl : Control
    {
        public GridView MainView { get; set; }
    }

    public class GridSummaryItem
    {
        public string FieldName { get; set; }
        public string DisplayFormat { get; set; }
    }

    public class GridGroupSummaryItem : GridSummaryItem
    {
    }
}

namespace DevExpress.XtraGrid.Views.Grid
{
    public class GridView
    {
        public GridOptionsBehavior OptionsBehavior { get; } = new GridOptionsBehavior();
        public List<GridGroupSummaryItem> GroupSummary { get; } = new List<GridGroupSummaryItem>();
    }

    public class GridOptionsBehavior
    {
        public bool Editable { get; set; }
        public bool ReadOnly { get; set; }
    }
}

namespace DevExpress.XtraGrid.Columns
{
    public class GridColumn
    {
        public FormatInfo DisplayFormat { get; } = new FormatInfo();
        public GridSummaryItem SummaryItem { get; } = new GridSummaryItem();
        public GridView View { get; set; }
        public string FieldName { get; set; }
    }
}
