// Stand-in for the Janus Systems GridEX grid (Janus.Windows.GridEX.GridEX): a bound, grouped, filtered grid built on a DataGridView.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;

namespace Janus.Windows.GridEX
{
    /// <summary>
    /// Shows the items of the bound list (a BindingSource) in the columns of the current layout,
    /// below a filter row. The shown rows are rebuilt from the list whenever it changes; group
    /// rows come first in each group when the layout has a GroupBy column.
    /// </summary>
    public class GridEX : UserControl, ISupportInitialize, Janus.Windows.Common.IColorSchemeClient
    {
        private readonly DataGridView view = new InnerView();

        /// <summary>Ctrl+A is the program's (it selects the records only), not the inner view's select-all.</summary>
        private sealed class InnerView : DataGridView
        {
            protected override bool ProcessDataGridViewKey(KeyEventArgs e) => e.Control && e.KeyCode == Keys.A || base.ProcessDataGridViewKey(e);
        }
        private readonly Panel filterBar = new Panel();
        private readonly TextBox filterBox = new TextBox();
        private readonly GridEXLayout autoLayout = new GridEXLayout();
        private readonly HashSet<object> collapsed = new HashSet<object>();
        private List<GridEXRow> allRows = new List<GridEXRow>();
        private List<GridEXRow> shownRows = new List<GridEXRow>();
        private GridEXLayout currentLayout;
        private object dataSource;
        private IList list;
        private PropertyDescriptorCollection props;
        private string propsSignature, autoSignature;
        private GridEXTable rootTable;
        private bool dirty = true, columnsDirty = true, posted, building, initializing, selecting, selectionPosted;
        private int recordCount;
        private SelectionMode selectionMode;
        private InheritableBoolean rowHeaders;
        private BorderStyle borderStyle = BorderStyle.Flat;
        private Janus.Windows.Common.VisualStyleManager visualStyleManager;
        private Font boldFont;

        public GridEX()
        {
            Layouts = new GridEXLayoutCollection(this);
            view.Dock = DockStyle.Fill;
            view.VirtualMode = true;
            view.ReadOnly = true;
            view.AllowUserToAddRows = false;
            view.AllowUserToDeleteRows = false;
            view.AllowUserToResizeRows = false;
            view.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            view.MultiSelect = false;
            view.RowHeadersVisible = false;
            view.BackgroundColor = SystemColors.Window;
            view.BorderStyle = System.Windows.Forms.BorderStyle.None;
            view.TabIndex = 0;
            view.CellValueNeeded += View_CellValueNeeded;
            view.CellFormatting += View_CellFormatting;
            view.RowPostPaint += View_RowPostPaint;
            view.CellMouseClick += View_CellMouseClick;
            view.CellMouseDoubleClick += View_CellMouseDoubleClick;
            view.CellContentClick += View_CellContentClick;
            view.ColumnHeaderMouseClick += View_ColumnHeaderMouseClick;
            view.ColumnWidthChanged += (s, e) =>
            {
                if (!building && e.Column.Tag is GridEXColumn column)
                    column.Width = e.Column.Width;
            };
            view.SelectionChanged += (s, e) =>
            {
                if (!building && !selecting)
                    SelectionChanged?.Invoke(this, EventArgs.Empty);
            };
            view.KeyDown += View_KeyDown;
            view.MouseDown += View_MouseDown;
            view.MouseUp += (s, e) => OnMouseUp(Translate(e));
            view.Paint += (s, e) => OnPaint(e);

            Label filterLabel = new Label { Text = "Φίλτρο:", AutoSize = true, Dock = DockStyle.Left, Padding = new Padding(0, 3, 4, 0) };
            filterBox.Dock = DockStyle.Fill;
            filterBox.TextChanged += (s, e) =>
            {
                Layout.FilterText = filterBox.Text;
                MarkDirty();
            };
            filterBar.Dock = DockStyle.Top;
            filterBar.Padding = new Padding(2);
            filterBar.Height = filterBox.PreferredHeight + 4;
            filterBar.TabIndex = 1;
            filterBar.Controls.Add(filterBox);
            filterBar.Controls.Add(filterLabel);
            Controls.Add(view);
            Controls.Add(filterBar);
            base.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            GroupBackColor = SystemColors.Control;
        }

        #region Events

        public event RowActionEventHandler RowDoubleClick;
        public event EventHandler SelectionChanged;
        public event CancelEventHandler CurrentLayoutChanging;
        public event EventHandler RowCountChanged;
        public event CancelEventHandler DeletingRecords;
        public event EventHandler RecordsDeleted;
        public event RowLoadEventHandler LoadingRow;
        public event ColumnActionEventHandler LinkClicked;

        #endregion

        #region Properties

        public GridEXLayoutCollection Layouts { get; }
        public GridEXFormatStyle FocusCellFormatStyle { get; } = new GridEXFormatStyle();
        public GridEXFormatStyle SelectedFormatStyle { get; } = new GridEXFormatStyle();
        public InheritableBoolean AllowDelete { get; set; }
        /// <summary>
        /// AllowEdit is only stored in this stub, and the inner view is set read-only in the
        /// constructor whatever its value. In GridEX, AllowEdit set to True lets the user edit
        /// cells in place.
        /// </summary>
        public InheritableBoolean AllowEdit { get; set; }
        public InheritableBoolean AllowRemoveColumns { get; set; }
        /// <summary>
        /// TotalRow is only stored in this stub and no total row is ever added to the rows. In
        /// GridEX, setting it to True shows a row of column totals below the records.
        /// </summary>
        public InheritableBoolean TotalRow { get; set; }
        public FocusStyle FocusStyle { get; set; }
        public GridLineStyle GridLineStyle { get; set; }
        /// <summary>
        /// GroupByBoxVisible is only stored in this stub. Nothing reads it and no group-by box is
        /// drawn, whereas in GridEX it shows or hides the box above the grid where columns are
        /// dropped to group by them. Grouping here comes only from the layout's GroupBy.
        /// </summary>
        public bool GroupByBoxVisible { get; set; }
        public GroupTotals GroupTotals { get; set; }
        public HideSelection HideSelection { get; set; }
        /// <summary>
        /// OfficeColorScheme, OfficeCustomColor, ThemedAreas and VisualStyle are only stored here
        /// and no drawing reads them, whereas GridEX draws with them. Colors change in this stub
        /// only through ApplyColorScheme, which the attached VisualStyleManager calls.
        /// </summary>
        public OfficeColorScheme OfficeColorScheme { get; set; }
        public Color OfficeCustomColor { get; set; }
        public ThemedArea ThemedAreas { get; set; }
        public VisualStyle VisualStyle { get; set; }
        public string SettingsKey { get; set; }
        internal Color GroupBackColor { get; private set; }
        internal Color HeaderBackColor => view.ColumnHeadersDefaultCellStyle.BackColor;

        public new BorderStyle BorderStyle
        {
            get { return borderStyle; }
            set
            {
                borderStyle = value;
                base.BorderStyle = value == BorderStyle.None ? System.Windows.Forms.BorderStyle.None : System.Windows.Forms.BorderStyle.FixedSingle;
            }
        }

        public SelectionMode SelectionMode
        {
            get { return selectionMode; }
            set
            {
                selectionMode = value;
                view.MultiSelect = value == SelectionMode.MultipleSelection;
            }
        }

        public InheritableBoolean RowHeaders
        {
            get { return rowHeaders; }
            set
            {
                rowHeaders = value;
                view.RowHeadersVisible = value == InheritableBoolean.True;
            }
        }

        public Janus.Windows.Common.VisualStyleManager VisualStyleManager
        {
            get { return visualStyleManager; }
            set
            {
                visualStyleManager = value;
                value?.Attach(this);
            }
        }

        public object DataSource
        {
            get { return dataSource; }
            set { SetDataBinding(value, ""); }
        }

        /// <summary>True while the grid or any part of it (list, filter box) has the focus.</summary>
        public new bool Focused => ContainsFocus;

        /// <summary>The root table: key and caption from the current layout, else the bound table's name.</summary>
        public GridEXTable RootTable
        {
            get
            {
                string key = Layout.TableKey ?? BoundTable?.TableName;
                if (string.IsNullOrEmpty(key))
                    return null;
                string caption = Layout.TableCaption ?? key;
                if (rootTable == null || rootTable.Key != key || rootTable.Caption != caption)
                    rootTable = new GridEXTable(key, caption);
                return rootTable;
            }
        }

        public GridEXLayout CurrentLayout
        {
            get { return currentLayout; }
            set
            {
                if (value == currentLayout)
                    return;
                // Raised while CurrentLayout is still the layout being left.
                CancelEventArgs e = new CancelEventArgs();
                CurrentLayoutChanging?.Invoke(this, e);
                if (!e.Cancel)
                    SetLayout(value);
            }
        }

        /// <summary>The number of data records that pass the filters, collapsed ones included.</summary>
        public int RecordCount
        {
            get
            {
                EnsureRows();
                return recordCount;
            }
        }

        public GridEXSelectedItemCollection SelectedItems
        {
            get
            {
                EnsureRows();
                return new GridEXSelectedItemCollection(this, () => view.SelectedRows.Cast<DataGridViewRow>().Select(r => r.Index).OrderBy(i => i));
            }
        }

        private GridEXLayout Layout => currentLayout ?? autoLayout;

        private DataTable BoundTable => ((list as BindingSource)?.List ?? list) is DataView dataView ? dataView.Table : null;

        #endregion

        #region Public methods

        public void SetDataBinding(object dataSource, string dataMember)
        {
            if (list is IBindingList oldList)
                oldList.ListChanged -= List_ListChanged;
            this.dataSource = dataSource;
            list = ResolveList(dataSource, dataMember);
            if (list is IBindingList newList)
                newList.ListChanged += List_ListChanged;
            columnsDirty = true;
            MarkDirty();
        }

        /// <summary>The current row, or null when there is none.</summary>
        public GridEXRow GetRow()
        {
            EnsureRows();
            return GetRow(view.CurrentCell?.RowIndex ?? -1);
        }

        public GridEXRow GetRow(int position)
        {
            EnsureRows();
            return position >= 0 && position < shownRows.Count ? shownRows[position] : null;
        }

        /// <summary>The top-level rows: the group rows of a grouped layout, else the records.</summary>
        public GridEXRow[] GetRows()
        {
            EnsureRows();
            bool grouped = allRows.Any(r => r.RowType != RowType.Record);
            return allRows.Where(r => (r.RowType == RowType.Record) != grouped).ToArray();
        }

        public GridEXRow[] GetDataRows()
        {
            EnsureRows();
            return allRows.Where(r => r.RowType == RowType.Record).ToArray();
        }

        public void Refetch()
        {
            dirty = true;
            EnsureRows();
        }

        public void RemoveFilters()
        {
            filterBox.Text = "";
            EnsureRows();
        }

        public void ExpandGroups()
        {
            collapsed.Clear();
            Refetch();
        }

        public void CollapseGroups()
        {
            EnsureRows();
            foreach (GridEXRow row in allRows.Where(r => r.RowType != RowType.Record))
                collapsed.Add(row.GroupValue);
            Refetch();
        }

        // The stand-in has no child tables, so there are no child records to expand or collapse.
        public void ExpandRecords()
        {
        }

        public void CollapseRecords()
        {
        }

        /// <summary>Every layout goes back to its designed columns, sort and filter.</summary>
        public void ResetComponentSettings()
        {
            foreach (GridEXLayout layout in Layouts)
                layout.Parse();
            autoLayout.Columns.Clear();
            propsSignature = null;
            collapsed.Clear();
            filterBox.Text = "";
            Refetch();
        }

        /// <summary>A small dialog with a check box for each column of the layout, applied at once.</summary>
        public void ShowFieldChooser(IWin32Window owner, string caption, GridEXTable table, bool modal)
        {
            // The table and modal arguments are ignored in this stub. The chooser always lists the
            // current view's columns and always opens with ShowDialog, so the call returns only
            // after it is closed. GridEX can instead show a non-modal chooser when modal is false.
            EnsureRows();
            List<GridEXColumn> columns = view.Columns.Cast<DataGridViewColumn>().Select(c => (GridEXColumn)c.Tag).ToList();
            using (Form form = new Form())
            {
                form.Text = caption;
                form.FormBorderStyle = FormBorderStyle.SizableToolWindow;
                form.StartPosition = FormStartPosition.CenterParent;
                form.ShowInTaskbar = false;
                form.ClientSize = new Size(220, 300);
                CheckedListBox box = new CheckedListBox { Dock = DockStyle.Fill, CheckOnClick = true, IntegralHeight = false };
                foreach (GridEXColumn column in columns)
                    box.Items.Add(column.Caption, column.Visible);
                box.ItemCheck += (s, e) =>
                {
                    GridEXColumn column = columns[e.Index];
                    column.Visible = e.NewValue == CheckState.Checked;
                    view.Columns[column.Key].Visible = column.Visible;
                    MarkDirty();
                };
                Button close = new Button { Text = "Κλείσιμο", Dock = DockStyle.Bottom, DialogResult = DialogResult.OK };
                form.Controls.Add(box);
                form.Controls.Add(close);
                form.AcceptButton = close;
                form.CancelButton = close;
                form.ShowDialog(owner);
            }
        }

        public new bool Focus() => view.Focus();

        public void BeginInit()
        {
            initializing = true;
        }

        public void EndInit()
        {
            initializing = false;
            MarkDirty();
        }

        #endregion

        #region Used by the other GridEX parts

        internal void SetLayout(GridEXLayout layout)
        {
            if (currentLayout != null)
                currentLayout.IsCurrentLayout = false;
            currentLayout = layout;
            if (layout != null)
            {
                layout.IsCurrentLayout = true;
                if (layout.DataSource != null && layout.DataSource != dataSource)
                    SetDataBinding(layout.DataSource, "");
            }
            collapsed.Clear();
            columnsDirty = true;
            filterBox.Text = Layout.FilterText;
            MarkDirty();
        }

        internal void SelectPosition(int position)
        {
            EnsureRows();
            if (position < 0 || position >= view.RowCount || view.Rows[position].Selected)
                return;
            // Callers add rows one by one (Ctrl+A), so SelectionChanged is raised once afterwards.
            selecting = true;
            view.Rows[position].Selected = true;
            selecting = false;
            if (!selectionPosted && IsHandleCreated)
            {
                selectionPosted = true;
                BeginInvoke((Action)(() =>
                {
                    selectionPosted = false;
                    SelectionChanged?.Invoke(this, EventArgs.Empty);
                }));
            }
        }

        /// <summary>The shown columns that hold data, in order.</summary>
        internal List<GridEXColumn> ExportColumns()
        {
            EnsureRows();
            return view.Columns.Cast<DataGridViewColumn>().Where(c => c.Visible).OrderBy(c => c.DisplayIndex)
                .Select(c => (GridEXColumn)c.Tag).Where(c => !c.IsLink).ToList();
        }

        /// <summary>Group rows and records that pass the filters, including those in collapsed groups.</summary>
        internal List<GridEXRow> ExportRows()
        {
            EnsureRows();
            return allRows;
        }

        internal object ValueOf(GridEXRow row, string key)
        {
            if (row.RowType != RowType.Record)
                return null;
            GridEXColumn column = Layout.Columns.FirstOrDefault(c => c.Key == key);
            return column != null && column.IsLink ? TextOf(row, column) : GetValue(row.DataRow, key);
        }

        internal string TextOf(GridEXRow row, string key)
        {
            GridEXColumn column = Layout.Columns.FirstOrDefault(c => c.Key == key);
            return column != null ? TextOf(row, column) : row.RowType == RowType.Record ? Format(GetValue(row.DataRow, key)) : "";
        }

        internal string TextOf(GridEXRow row, GridEXColumn column)
        {
            if (row.RowType != RowType.Record)
                return "";
            return column.IsLink ? column.LinkText ?? column.Caption : Format(GetValue(row.DataRow, column.Key));
        }

        /// <summary>The text of an unbound link column is shared by its cells.</summary>
        internal void SetText(string key, string text)
        {
            GridEXColumn column = Layout.Columns.FirstOrDefault(c => c.Key == key);
            if (column != null && column.IsLink && column.LinkText != text)
            {
                column.LinkText = text;
                view.Invalidate();
            }
        }

        internal static IList ResolveList(object dataSource, string dataMember)
        {
            if (dataSource is DataSet set && !string.IsNullOrEmpty(dataMember))
                return set.Tables[dataMember]?.DefaultView;
            if (dataSource is IListSource source)
                return source.GetList();
            return dataSource as IList;
        }

        internal static string Format(object value)
        {
            switch (value)
            {
                case null:
                case DBNull _:
                    return "";
                case DateTime date:
                    return date.TimeOfDay == TimeSpan.Zero ? date.ToShortDateString() : date.ToString("g");
                case bool flag:
                    return flag ? "Ναι" : "Όχι";
                case decimal number:
                    return number.ToString("N2");
                case double number:
                    return number.ToString("N2");
                default:
                    return Convert.ToString(value, CultureInfo.CurrentCulture);
            }
        }

        internal static int Compare(object a, object b)
        {
            bool noA = a == null || a is DBNull, noB = b == null || b is DBNull;
            if (noA || noB)
                return noA == noB ? 0 : noA ? -1 : 1;
            if (a.GetType() == b.GetType() && a is IComparable comparable)
                return comparable.CompareTo(b);
            return string.Compare(a.ToString(), b.ToString(), StringComparison.CurrentCulture);
        }

        #endregion

        #region Building the rows

        private void List_ListChanged(object sender, ListChangedEventArgs e)
        {
            if (e.ListChangedType == ListChangedType.PropertyDescriptorAdded || e.ListChangedType == ListChangedType.PropertyDescriptorDeleted
                || e.ListChangedType == ListChangedType.PropertyDescriptorChanged)
                columnsDirty = true;
            MarkDirty();
        }

        /// <summary>
        /// Rebuilds soon, once for a burst of changes (a refill raises one change per row); any
        /// read of the rows before then rebuilds at once.
        /// </summary>
        private void MarkDirty()
        {
            dirty = true;
            if (!posted && !initializing && IsHandleCreated)
            {
                posted = true;
                BeginInvoke((Action)(() =>
                {
                    posted = false;
                    EnsureRows();
                }));
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && list is IBindingList bindingList)
                bindingList.ListChanged -= List_ListChanged;
            base.Dispose(disposing);
        }

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            if (dirty)
                MarkDirty();
        }

        private object GetValue(object item, string key)
        {
            // A row deleted or removed before the pending rebuild has nothing left to show.
            if (item is DataRowView view && (view.Row.RowState == DataRowState.Deleted || view.Row.RowState == DataRowState.Detached))
                return null;
            PropertyDescriptor property = props?.Find(key, false);
            if (property != null)
                return property.GetValue(item);
            if (item is DataRowView rowView && rowView.Row.Table.Columns.Contains(key))
                return rowView[key];
            return null;
        }

        private static object KeyOf(object item) => (item as DataRowView)?.Row ?? item;

        private void EnsureRows()
        {
            if (!dirty || building || initializing)
                return;
            building = true;
            int oldCount = recordCount;
            HashSet<object> oldSelection = new HashSet<object>(view.SelectedRows.Cast<DataGridViewRow>().Where(r => r.Index < shownRows.Count)
                .Select(r => shownRows[r.Index]).Select(r => r.RowType == RowType.Record ? KeyOf(r.DataRow) : r.GroupValue));
            int oldCurrent = view.CurrentCell?.RowIndex ?? -1;
            object current = oldCurrent >= 0 && oldCurrent < shownRows.Count ? shownRows[oldCurrent] : null;
            current = current is GridEXRow currentRow ? (currentRow.RowType == RowType.Record ? KeyOf(currentRow.DataRow) : currentRow.GroupValue) : null;
            int firstShown = view.RowCount > 0 ? view.FirstDisplayedScrollingRowIndex : 0;
            try
            {
                dirty = false;
                props = (list as ITypedList)?.GetItemProperties(null);
                if (props == null && list != null && list.Count > 0)
                    props = TypeDescriptor.GetProperties(list[0]);
                string signature = props == null ? "" : string.Join(",", props.Cast<PropertyDescriptor>().Select(p => p.Name));
                if (signature != propsSignature)
                {
                    propsSignature = signature;
                    columnsDirty = true;
                }
                if (columnsDirty)
                    BuildColumns();
                BuildRows();

                view.Rows.Clear();
                if (view.Columns.Count > 0)
                    view.RowCount = shownRows.Count;
                List<int> positions = new List<int>();
                int newCurrent = -1;
                for (int i = 0; i < shownRows.Count; i++)
                {
                    GridEXRow row = shownRows[i];
                    object key = row.RowType == RowType.Record ? KeyOf(row.DataRow) : row.GroupValue;
                    if (oldSelection.Contains(key))
                        positions.Add(i);
                    if (current != null && current.Equals(key))
                        newCurrent = i;
                }
                int column = FirstVisibleColumn();
                if (newCurrent >= 0 && column >= 0)
                    view.CurrentCell = view[column, newCurrent];
                if (oldSelection.Count > 0)
                {
                    view.ClearSelection();
                    foreach (int position in positions)
                        view.Rows[position].Selected = true;
                }
                if (view.RowCount > 0)
                    view.FirstDisplayedScrollingRowIndex = Math.Min(Math.Max(firstShown, 0), view.RowCount - 1);
            }
            catch (InvalidOperationException)
            {
                // Scrolling or selecting fails while the control cannot show rows yet.
            }
            finally
            {
                building = false;
            }
            view.Invalidate();
            if (LoadingRow != null)
            {
                foreach (GridEXRow row in allRows.Where(r => r.RowType == RowType.Record))
                    LoadingRow(this, new RowLoadEventArgs(row));
            }
            if (recordCount != oldCount)
                RowCountChanged?.Invoke(this, EventArgs.Empty);
            if (oldSelection.Count != view.SelectedRows.Count || oldCurrent != (view.CurrentCell?.RowIndex ?? -1))
                SelectionChanged?.Invoke(this, EventArgs.Empty);
            if (dirty)
                MarkDirty();
        }

        private void BuildColumns()
        {
            columnsDirty = false;
            if (currentLayout == null && (autoLayout.Columns.Count == 0 || propsSignature != autoSignature))
            {
                // Without a layout every column of the bound list is shown.
                autoLayout.Columns.Clear();
                autoSignature = propsSignature;
                DataTable table = BoundTable;
                if (props != null)
                {
                    foreach (PropertyDescriptor property in props)
                    {
                        if (typeof(IList).IsAssignableFrom(property.PropertyType))
                            continue;
                        string caption = table != null && table.Columns.Contains(property.Name) ? table.Columns[property.Name].Caption : property.DisplayName;
                        autoLayout.Columns.Add(new GridEXColumn(property.Name, caption, 100, false));
                    }
                }
            }
            view.Rows.Clear();
            view.Columns.Clear();
            foreach (GridEXColumn column in Layout.Columns)
            {
                // A layout column missing from the bound list is skipped.
                if (!column.IsLink && props != null && props.Find(column.Key, false) == null)
                    continue;
                DataGridViewColumn viewColumn = column.IsLink ? (DataGridViewColumn)new DataGridViewLinkColumn() : new DataGridViewTextBoxColumn();
                viewColumn.Name = column.Key;
                viewColumn.HeaderText = column.Caption;
                viewColumn.Width = column.Width;
                viewColumn.Visible = column.Visible;
                viewColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
                viewColumn.Tag = column;
                view.Columns.Add(viewColumn);
            }
        }

        private void BuildRows()
        {
            GridEXLayout layout = Layout;
            GridEXTable table = RootTable;
            List<object> items = list == null ? new List<object>() : list.Cast<object>().ToList();

            string filter = layout.FilterText?.Trim();
            if (!string.IsNullOrEmpty(filter))
            {
                List<GridEXColumn> columns = view.Columns.Cast<DataGridViewColumn>().Where(c => c.Visible).Select(c => (GridEXColumn)c.Tag).Where(c => !c.IsLink).ToList();
                items = items.Where(item => columns.Any(c => Format(GetValue(item, c.Key)).IndexOf(filter, StringComparison.CurrentCultureIgnoreCase) >= 0)).ToList();
            }
            if (layout.Sort != null && props?.Find(layout.Sort, false) != null)
            {
                Comparison<object> byValue = (a, b) => Compare(GetValue(a, layout.Sort), GetValue(b, layout.Sort));
                items = layout.SortDescending ? items.OrderByDescending(i => i, Comparer<object>.Create(byValue)).ToList()
                    : items.OrderBy(i => i, Comparer<object>.Create(byValue)).ToList();
            }

            allRows = new List<GridEXRow>();
            shownRows = new List<GridEXRow>();
            if (layout.GroupBy != null && props?.Find(layout.GroupBy, false) != null)
            {
                // The caption of the group column is shown when the layout names that column.
                string groupCaption = layout.Columns.FirstOrDefault(c => c.Key == layout.GroupBy)?.Caption;
                var groups = items.GroupBy(item => GroupValue(GetValue(item, layout.GroupBy), layout.GroupByMonth))
                    .OrderBy(g => g.Key, Comparer<object>.Create(Compare));
                foreach (var group in groups)
                {
                    string valueText = layout.GroupByMonth && group.Key is DateTime month ? month.ToString("MMMM yyyy") : Format(group.Key);
                    GridEXRow groupRow = new GridEXRow(this, table, RowType.GroupHeader, null)
                    {
                        GroupValue = group.Key,
                        GroupCaption = (groupCaption == null ? "" : groupCaption + ": ") + valueText + " (" + group.Count() + ")"
                    };
                    AddRow(groupRow, true);
                    bool open = !collapsed.Contains(group.Key);
                    foreach (object item in group)
                        AddRow(new GridEXRow(this, table, RowType.Record, item), open);
                }
            }
            else
            {
                foreach (object item in items)
                    AddRow(new GridEXRow(this, table, RowType.Record, item), true);
            }
            recordCount = items.Count;
        }

        private void AddRow(GridEXRow row, bool shown)
        {
            allRows.Add(row);
            if (shown)
            {
                row.Position = shownRows.Count;
                shownRows.Add(row);
            }
        }

        private static object GroupValue(object value, bool byMonth)
        {
            if (value == null)
                return DBNull.Value;
            return byMonth && value is DateTime date ? new DateTime(date.Year, date.Month, 1) : value;
        }

        private int FirstVisibleColumn() => view.Columns.Cast<DataGridViewColumn>().Where(c => c.Visible).OrderBy(c => c.DisplayIndex).FirstOrDefault()?.Index ?? -1;

        #endregion

        #region Inner list events

        private void View_CellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
        {
            if (e.RowIndex < 0 || e.RowIndex >= shownRows.Count)
                return;
            GridEXRow row = shownRows[e.RowIndex];
            if (row.RowType == RowType.Record)
                e.Value = TextOf(row, (GridEXColumn)view.Columns[e.ColumnIndex].Tag);
            else
                e.Value = e.ColumnIndex == FirstVisibleColumn() ? GroupText(row) : "";
        }

        private string GroupText(GridEXRow row) => (collapsed.Contains(row.GroupValue) ? "+  " : "−  ") + row.GroupCaption;

        private void View_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            if (e.RowIndex < 0 || e.RowIndex >= shownRows.Count)
                return;
            if (shownRows[e.RowIndex].RowType != RowType.Record)
            {
                e.CellStyle.BackColor = GroupBackColor;
                e.CellStyle.Font = BoldFont;
            }
            if (!SelectedFormatStyle.BackColor.IsEmpty)
                e.CellStyle.SelectionBackColor = SelectedFormatStyle.BackColor;
            if (!SelectedFormatStyle.ForeColor.IsEmpty)
                e.CellStyle.SelectionForeColor = SelectedFormatStyle.ForeColor;
        }

        private Font BoldFont => boldFont != null && boldFont.FontFamily.Equals(view.Font.FontFamily) && boldFont.Size == view.Font.Size
            ? boldFont : (boldFont = new Font(view.Font, FontStyle.Bold));

        /// <summary>A group row's caption is painted across the whole row.</summary>
        private void View_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            if (e.RowIndex < 0 || e.RowIndex >= shownRows.Count || shownRows[e.RowIndex].RowType == RowType.Record)
                return;
            int left = e.RowBounds.Left + (view.RowHeadersVisible ? view.RowHeadersWidth : 0);
            Rectangle bounds = Rectangle.FromLTRB(left, e.RowBounds.Top, Math.Max(e.RowBounds.Right, view.ClientSize.Width), e.RowBounds.Bottom - 1);
            bool selected = (e.State & DataGridViewElementStates.Selected) != 0;
            using (Brush back = new SolidBrush(selected ? SystemColors.Highlight : GroupBackColor))
                e.Graphics.FillRectangle(back, bounds);
            bounds.Offset(4, 0);
            TextRenderer.DrawText(e.Graphics, GroupText(shownRows[e.RowIndex]), BoldFont, bounds, selected ? SystemColors.HighlightText : SystemColors.ControlText,
                TextFormatFlags.Left | TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis | TextFormatFlags.NoPrefix);
        }

        private void ToggleGroup(int index, bool? open)
        {
            if (index < 0 || index >= shownRows.Count || shownRows[index].RowType == RowType.Record)
                return;
            object value = shownRows[index].GroupValue;
            bool isOpen = !collapsed.Contains(value);
            if ((open ?? !isOpen) == isOpen)
                return;
            if (isOpen)
                collapsed.Add(value);
            else
                collapsed.Remove(value);
            Refetch();
        }

        /// <summary>A click on a group row's sign opens or closes the group.</summary>
        private void View_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left && e.ColumnIndex == FirstVisibleColumn() && e.X < 20)
                ToggleGroup(e.RowIndex, null);
        }

        private void View_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.Button != MouseButtons.Left || e.RowIndex < 0 || e.RowIndex >= shownRows.Count)
                return;
            GridEXRow row = shownRows[e.RowIndex];
            RowDoubleClick?.Invoke(this, new RowActionEventArgs(row));
            if (row.RowType != RowType.Record && !(e.ColumnIndex == FirstVisibleColumn() && e.X < 20))
                ToggleGroup(e.RowIndex, null);
        }

        private void View_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0 || e.RowIndex >= shownRows.Count || e.ColumnIndex < 0 || shownRows[e.RowIndex].RowType != RowType.Record)
                return;
            GridEXColumn column = (GridEXColumn)view.Columns[e.ColumnIndex].Tag;
            if (column.IsLink)
            {
                // The handler reads the clicked row through GetRow().
                if ((view.CurrentCell?.RowIndex ?? -1) != e.RowIndex)
                    view.CurrentCell = view[e.ColumnIndex, e.RowIndex];
                LinkClicked?.Invoke(this, new ColumnActionEventArgs(column));
            }
        }

        /// <summary>A click on a column header sorts by it; a second click reverses the order.</summary>
        private void View_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            GridEXColumn column = (GridEXColumn)view.Columns[e.ColumnIndex].Tag;
            if (e.Button != MouseButtons.Left || column.IsLink)
                return;
            Layout.SortDescending = Layout.Sort == column.Key && !Layout.SortDescending;
            Layout.Sort = column.Key;
            Refetch();
        }

        private void View_KeyDown(object sender, KeyEventArgs e)
        {
            OnKeyDown(e);
            if (e.Handled)
                return;
            int index = view.CurrentCell?.RowIndex ?? -1;
            if (e.KeyCode == Keys.Delete)
            {
                DeleteSelected();
                e.Handled = true;
            }
            else if ((e.KeyCode == Keys.Left || e.KeyCode == Keys.Right) && GetRow(index)?.RowType == RowType.GroupHeader)
            {
                ToggleGroup(index, e.KeyCode == Keys.Right);
                e.Handled = true;
            }
        }

        /// <summary>The Delete key asks through DeletingRecords, deletes the selected records, then raises RecordsDeleted.</summary>
        private void DeleteSelected()
        {
            if (AllowDelete != InheritableBoolean.True)
                return;
            List<GridEXRow> rows = SelectedItems.Select(i => i.GetRow()).Where(r => r != null && r.RowType == RowType.Record).ToList();
            if (rows.Count == 0)
                return;
            CancelEventArgs e = new CancelEventArgs();
            DeletingRecords?.Invoke(this, e);
            if (e.Cancel)
                return;
            try
            {
                foreach (GridEXRow row in rows)
                    row.Delete();
                RecordsDeleted?.Invoke(this, EventArgs.Empty);
            }
            catch (Exception ex)
            {
                // As the grid does for any data error: the row stays and the reason is shown.
                MessageBox.Show(ex.Message);
            }
        }

        private void View_MouseDown(object sender, MouseEventArgs e)
        {
            // A right click selects the row under the mouse, so its context menu acts on it.
            DataGridView.HitTestInfo hit = view.HitTest(e.X, e.Y);
            int column = FirstVisibleColumn();
            if (e.Button == MouseButtons.Right && hit.RowIndex >= 0 && column >= 0 && !view.Rows[hit.RowIndex].Selected)
            {
                view.ClearSelection();
                view.CurrentCell = view[column, hit.RowIndex];
                view.Rows[hit.RowIndex].Selected = true;
            }
            OnMouseDown(Translate(e));
        }

        private MouseEventArgs Translate(MouseEventArgs e) => new MouseEventArgs(e.Button, e.Clicks, e.X + view.Left, e.Y + view.Top, e.Delta);

        protected override void OnContextMenuStripChanged(EventArgs e)
        {
            base.OnContextMenuStripChanged(e);
            view.ContextMenuStrip = ContextMenuStrip;
        }

        void Janus.Windows.Common.IColorSchemeClient.ApplyColorScheme(Color baseColor, Color tint)
        {
            GroupBackColor = tint;
            filterBar.BackColor = tint;
            view.EnableHeadersVisualStyles = false;
            view.ColumnHeadersDefaultCellStyle.BackColor = tint;
            view.RowHeadersDefaultCellStyle.BackColor = tint;
            view.Invalidate();
        }

        #endregion
    }
}
