// Stand-in for the Janus Systems GridEX types (Janus.Windows.GridEX): enums, event arguments, rows, cells and named layouts.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;

namespace Janus.Windows.GridEX
{
    public enum InheritableBoolean { Default, True, False }
    public enum RowType { Record, GroupHeader }
    public enum BorderStyle { Default, None, Flat }
    public enum FocusStyle { Default, None, Solid }
    public enum GridLineStyle { Default, None, Solid }
    public enum GroupTotals { Default, Never, Always }
    public enum HideSelection { Default, Highlight }
    public enum OfficeColorScheme { Blue, Silver, Black, Custom }
    public enum SelectionMode { SingleSelection, MultipleSelection }
    public enum ThemedArea { None }
    public enum VisualStyle { Standard, Office2007 }
    public enum ComboStyle { Combo, DropDownList }
    public enum NumericEditFormatMask { General, Currency }

    public delegate void RowActionEventHandler(object sender, RowActionEventArgs e);
    public delegate void RowLoadEventHandler(object sender, RowLoadEventArgs e);
    public delegate void ColumnActionEventHandler(object sender, ColumnActionEventArgs e);

    public class RowActionEventArgs : EventArgs
    {
        public RowActionEventArgs(GridEXRow row) { Row = row; }
        public GridEXRow Row { get; }
    }

    public class RowLoadEventArgs : EventArgs
    {
        public RowLoadEventArgs(GridEXRow row) { Row = row; }
        public GridEXRow Row { get; }
    }

    public class ColumnActionEventArgs : EventArgs
    {
        public ColumnActionEventArgs(GridEXColumn column) { Column = column; }
        public GridEXColumn Column { get; }
    }

    public class GridEXFormatStyle
    {
        public Color BackColor { get; set; }
        public Color ForeColor { get; set; }
    }

    /// <summary>
    /// A column of a layout: Key is the bound DataMember, or the key of an unbound link column.
    /// </summary>
    public class GridEXColumn
    {
        internal GridEXColumn(string key, string caption, int width, bool isLink)
        {
            Key = key;
            Caption = caption;
            Width = width;
            IsLink = isLink;
        }

        public string Key { get; }
        public string Caption { get; set; }
        public int Width { get; set; }
        public bool Visible { get; set; } = true;
        internal bool IsLink { get; }
        // The text shown in an unbound link column, set through a cell's Text.
        internal string LinkText { get; set; }
    }

    public class GridEXTable
    {
        internal GridEXTable(string key, string caption)
        {
            Key = key;
            Caption = caption;
        }

        public string Key { get; }
        public string Caption { get; }
    }

    /// <summary>
    /// A named layout. LayoutString is the stand-in's plain format: one entry a line,
    /// Table=key|caption, Column=member|caption|width[|Link], GroupBy=member[|Month], Sort=member.
    /// The grid keeps the column, sort and filter state of the layout in it while it is shown.
    /// </summary>
    public class GridEXLayout
    {
        private string layoutString;

        public string Key { get; set; }
        public bool IsCurrentLayout { get; set; }
        public object DataSource { get; set; }

        public string LayoutString
        {
            get { return layoutString; }
            set
            {
                layoutString = value;
                Parse();
            }
        }

        internal string TableKey { get; private set; }
        internal string TableCaption { get; private set; }
        internal string GroupBy { get; private set; }
        internal bool GroupByMonth { get; private set; }
        internal string Sort { get; set; }
        internal bool SortDescending { get; set; }
        internal string FilterText { get; set; } = "";
        internal List<GridEXColumn> Columns { get; } = new List<GridEXColumn>();

        /// <summary>
        /// Column widths, visibility, sort and filter are written into the layout as they change,
        /// so there is nothing left to store here.
        /// </summary>
        public void Update()
        {
        }

        /// <summary>Back to the state the layout string describes.</summary>
        internal void Parse()
        {
            TableKey = TableCaption = GroupBy = Sort = null;
            GroupByMonth = SortDescending = false;
            FilterText = "";
            Columns.Clear();
            foreach (string raw in (layoutString ?? "").Split('\n'))
            {
                string line = raw.Trim();
                int eq = line.IndexOf('=');
                if (eq < 0)
                    continue;
                string[] v = line.Substring(eq + 1).Split('|').Select(s => s.Trim()).ToArray();
                int width;
                switch (line.Substring(0, eq).Trim())
                {
                    case "Table":
                        TableKey = v[0];
                        TableCaption = v.Length > 1 ? v[1] : v[0];
                        break;
                    case "Column":
                        Columns.Add(new GridEXColumn(v[0], v.Length > 1 ? v[1] : v[0],
                            v.Length > 2 && int.TryParse(v[2], out width) ? width : 100, v.Length > 3 && v[3] == "Link"));
                        break;
                    case "GroupBy":
                        GroupBy = v[0];
                        GroupByMonth = v.Length > 1 && v[1] == "Month";
                        break;
                    case "Sort":
                        Sort = v[0];
                        break;
                }
            }
        }
    }

    public class GridEXLayoutCollection : IEnumerable<GridEXLayout>
    {
        private readonly GridEX grid;
        private readonly List<GridEXLayout> list = new List<GridEXLayout>();

        internal GridEXLayoutCollection(GridEX grid)
        {
            this.grid = grid;
        }

        public int Count => list.Count;
        public GridEXLayout this[int index] => list[index];
        public GridEXLayout this[string key] => list.FirstOrDefault(l => l.Key == key);

        /// <summary>
        /// A layout marked IsCurrentLayout, or the first one added, becomes the grid's layout.
        /// </summary>
        public void Add(GridEXLayout layout)
        {
            list.Add(layout);
            if (layout.IsCurrentLayout || grid.CurrentLayout == null)
                grid.SetLayout(layout);
        }

        public void AddRange(GridEXLayout[] layouts)
        {
            foreach (GridEXLayout layout in layouts)
                Add(layout);
        }

        public IEnumerator<GridEXLayout> GetEnumerator() => list.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => list.GetEnumerator();
    }

    /// <summary>
    /// A row of the grid: a data record (DataRow is the list item, a DataRowView for DataSet
    /// sources) or a group row. Position is its index among the rows shown, -1 when it is hidden
    /// in a collapsed group.
    /// </summary>
    public class GridEXRow
    {
        internal GridEXRow(GridEX grid, GridEXTable table, RowType rowType, object dataRow)
        {
            Grid = grid;
            Table = table;
            RowType = rowType;
            DataRow = dataRow;
            Cells = new GridEXCellCollection(this);
        }

        internal GridEX Grid { get; }
        public RowType RowType { get; }
        public GridEXTable Table { get; }
        public object DataRow { get; }
        public int Position { get; internal set; } = -1;
        public GridEXCellCollection Cells { get; }
        internal object GroupValue { get; set; }
        internal string GroupCaption { get; set; }

        /// <summary>Deletes the bound row; the caller saves or rejects the change.</summary>
        public void Delete()
        {
            if (DataRow is DataRowView view)
                view.Row.Delete();
            else if (DataRow is DataRow row)
                row.Delete();
        }
    }

    public class GridEXCellCollection
    {
        private readonly GridEXRow row;

        internal GridEXCellCollection(GridEXRow row)
        {
            this.row = row;
        }

        public GridEXCell this[string key] => new GridEXCell(row, key);
    }

    public class GridEXCell
    {
        private readonly GridEXRow row;
        private readonly string key;

        internal GridEXCell(GridEXRow row, string key)
        {
            this.row = row;
            this.key = key;
        }

        public object Value => row.Grid.ValueOf(row, key);

        public string Text
        {
            get { return row.Grid.TextOf(row, key); }
            set { row.Grid.SetText(key, value); }
        }
    }

    public class GridEXSelectedItem
    {
        private readonly GridEX grid;

        internal GridEXSelectedItem(GridEX grid, int position)
        {
            this.grid = grid;
            Position = position;
        }

        public int Position { get; }
        public GridEXRow GetRow() => grid.GetRow(Position);
    }

    /// <summary>The selected rows by position, read from the grid when first used.</summary>
    public class GridEXSelectedItemCollection : IEnumerable<GridEXSelectedItem>
    {
        private readonly GridEX grid;
        private readonly Func<IEnumerable<int>> positions;
        private List<GridEXSelectedItem> items;

        internal GridEXSelectedItemCollection(GridEX grid, Func<IEnumerable<int>> positions)
        {
            this.grid = grid;
            this.positions = positions;
        }

        private List<GridEXSelectedItem> Items => items ?? (items = positions().Select(p => new GridEXSelectedItem(grid, p)).ToList());

        public int Count => Items.Count;
        public GridEXSelectedItem this[int index] => Items[index];

        /// <summary>Selects the row at this position as well.</summary>
        public void Add(int position)
        {
            grid.SelectPosition(position);
            items = null;
        }

        public IEnumerator<GridEXSelectedItem> GetEnumerator() => Items.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => Items.GetEnumerator();
    }
}
