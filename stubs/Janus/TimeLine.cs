// Stand-in for the Janus Systems TimeLine control (Janus.Windows.TimeLine.TimeLine): a bound, grouped day plan drawn on a Control.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Globalization;
using System.Windows.Forms;

namespace Janus.Windows.TimeLine
{
    public class TimeLine : Control, ISupportInitialize
    {
        internal const int CaptionWidth = 110, HeaderHeight = 38, RowHeight = 24;
        /// <summary>
        /// Day and month names always come from this fixed Greek culture, whatever the control's or
        /// thread's culture. The caption column's heading is also a fixed Greek word. The Janus
        /// TimeLine does not tie its display language to one culture this way.
        /// </summary>
        private static readonly CultureInfo Greek = CultureInfo.GetCultureInfo("el-GR");

        private readonly HScrollBar hScroll = new HScrollBar { Dock = DockStyle.Bottom };
        private readonly VScrollBar vScroll = new VScrollBar { Dock = DockStyle.Right };
        private readonly ToolTip toolTip = new ToolTip();
        private readonly Timer tipTimer = new Timer { Interval = 600 };
        private readonly Dictionary<DataRow, TimeLineItem> rowItems = new Dictionary<DataRow, TimeLineItem>();
        private readonly Dictionary<object, TimeLineItem> lostItems = new Dictionary<object, TimeLineItem>();
        private readonly Dictionary<string, int> groupIndex = new Dictionary<string, int>();
        private DateTime baseDate = new DateTime(DateTime.Today.Year - 3, 1, 1), endDate = new DateTime(DateTime.Today.Year + 5, 12, 31);
        private object dataSource;
        private string dataMember = "", groupMember;
        private IBindingList boundList;
        private int intervalSize = 100;
        private Common.VisualStyleManager visualStyleManager;
        private bool initializing;
        private TimeLineItem addingItem;

        // Mouse state: the item under the button, where it went down, and the proposed drop while dragging.
        private TimeLineItem downItem, hoverItem;
        private Point downPoint;
        private bool dragging, dragged;
        private DateTime dragStart, dragEnd;
        private TimeLineGroupRow dragGroup;
        private int dragDays = int.MinValue, dragGroupIndex = -1;

        public TimeLine()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.UserPaint
                | ControlStyles.ResizeRedraw | ControlStyles.Selectable | ControlStyles.StandardClick | ControlStyles.StandardDoubleClick, true);
            Items = new TimeLineItemCollection(this);
            SelectedItems = new TimeLineSelectedItemCollection(this);
            Fields = new TimeLineFieldCollection(this);
            Controls.Add(hScroll);
            Controls.Add(vScroll);
            hScroll.ValueChanged += (s, e) => Invalidate();
            vScroll.ValueChanged += (s, e) => Invalidate();
            tipTimer.Tick += (s, e) => ShowTip();
            FirstDay = DateTime.Today.AddDays(-3);
        }

        public event ItemChangeEventHandler ItemChanged;
        public event EventHandler SelectedItemsChanged;
        public event DraggingItemEventHandler DraggingItem;
        public event DroppingItemEventHandler DroppingItem;
        public event ItemEventHandler ItemDropped;
        public event FormattingGroupRowEventHandler FormattingGroupRow;

        public TimeLineItemCollection Items { get; }
        public TimeLineSelectedItemCollection SelectedItems { get; }
        public TimeLineFieldCollection Fields { get; }
        public TimeLineFormatConditionCollection FormatConditions { get; } = new TimeLineFormatConditionCollection();
        public TimeLineFormatStyle ItemsFormatStyle { get; } = new TimeLineFormatStyle { BackColor = Color.LightSteelBlue };
        public string StartTimeMember { get; set; }
        public string EndTimeMember { get; set; }
        public string ToolTipMember { get; set; }

        private string textMember;
        public string TextMember
        {
            get { return textMember; }
            set { textMember = value; Invalidate(); }
        }

        /// <summary>The column the rows are grouped by; it also adds the field of that name.</summary>
        public string GroupMember
        {
            get { return groupMember; }
            set
            {
                groupMember = value;
                if (!string.IsNullOrEmpty(value))
                    Fields.Add(new TimeLineField(value));
                RebuildGroups(true);
            }
        }

        public object DataSource
        {
            get { return dataSource; }
            set { dataSource = value; Bind(); }
        }

        public string DataMember
        {
            get { return dataMember; }
            set { dataMember = value ?? ""; Bind(); }
        }

        /// <summary>The width in pixels of one day.</summary>
        public int IntervalSize
        {
            get { return intervalSize; }
            set
            {
                DateTime first = FirstDay;
                intervalSize = Math.Max(10, value);
                FirstDay = first;
            }
        }

        public Common.VisualStyleManager VisualStyleManager
        {
            get { return visualStyleManager; }
            set { visualStyleManager = value; value?.Attach(this); }
        }

        internal List<TimeLineGroupRow> Groups { get; } = new List<TimeLineGroupRow>();

        private Rectangle Body => new Rectangle(0, 0, Math.Max(0, ClientSize.Width - vScroll.Width), Math.Max(0, ClientSize.Height - hScroll.Height));
        private int VisibleDays => Math.Max(1, (Body.Width - CaptionWidth) / intervalSize);
        private int VisibleRows => Math.Max(1, (Body.Height - HeaderHeight) / RowHeight);
        internal int ShownDays => VisibleDays;
        internal DateTime ShownFirstDay => FirstDay;

        /// <summary>The day at the left edge; setting it scrolls, widening the scroll range when needed.</summary>
        private DateTime FirstDay
        {
            get { return baseDate.AddDays(hScroll.Value); }
            set
            {
                value = value.Date;
                if (value < baseDate)
                    baseDate = new DateTime(value.Year - 1, 1, 1);
                if (value.AddYears(1) > endDate)
                    endDate = value.AddYears(2);
                UpdateScrollBars();
                hScroll.Value = Math.Max(0, Math.Min((value - baseDate).Days, hScroll.Maximum - hScroll.LargeChange + 1));
                Invalidate();
            }
        }

        public void EnsureVisible(DateTime date)
        {
            FirstDay = date;
        }

        public void BeginInit()
        {
            initializing = true;
        }

        public void EndInit()
        {
            initializing = false;
            Refetch();
        }

        #region Data

        private void Bind()
        {
            if (boundList != null)
                boundList.ListChanged -= OnListChanged;
            boundList = dataSource == null ? null : ListBindingHelper.GetList(dataSource, dataMember) as IBindingList;
            if (boundList != null)
                boundList.ListChanged += OnListChanged;
            lostItems.Clear();
            Refetch();
        }

        private void OnListChanged(object sender, ListChangedEventArgs e)
        {
            switch (e.ListChangedType)
            {
                case ListChangedType.ItemAdded:
                    if (initializing || e.NewIndex < 0 || e.NewIndex >= boundList.Count)
                        return;
                    DataRow row = RowOf(boundList[e.NewIndex]);
                    if (row != null && !rowItems.ContainsKey(row))
                    {
                        TimeLineItem item = ItemFor(row, Table);
                        Items.List.Add(item);
                        if (!groupIndex.ContainsKey(GroupKeyOf(item)))
                            RebuildGroups(false);
                    }
                    Invalidate();
                    break;
                case ListChangedType.ItemChanged:
                case ListChangedType.ItemMoved:
                    RebuildGroups(false);
                    Invalidate();
                    break;
                case ListChangedType.PropertyDescriptorAdded:
                case ListChangedType.PropertyDescriptorChanged:
                case ListChangedType.PropertyDescriptorDeleted:
                    break;
                default:
                    Rebuild(false);
                    break;
            }
        }

        private DataTable Table
        {
            get
            {
                object list = boundList;
                while (list is BindingSource)
                    list = ((BindingSource)list).List;
                return (list as DataView)?.Table;
            }
        }

        /// <summary>Rebuilds the items from the data. Items of rows still present keep their instance, their key and their selection.</summary>
        public void Refetch()
        {
            Rebuild(true);
        }

        private void Rebuild(bool formatGroups)
        {
            if (initializing)
                return;
            DataTable table = Table;
            // Items whose row left the table (a refill) wait here to find their new row by its primary key.
            foreach (TimeLineItem item in Items.List)
                if (item.Row.RowState == DataRowState.Detached && item.KeyValue != null)
                    lostItems[item.KeyValue] = item;
            Items.List = new List<TimeLineItem>();
            Dictionary<DataRow, TimeLineItem> old = new Dictionary<DataRow, TimeLineItem>(rowItems);
            rowItems.Clear();
            if (boundList != null)
            {
                foreach (object o in boundList)
                {
                    DataRow row = RowOf(o);
                    TimeLineItem item;
                    if (row != null && !rowItems.ContainsKey(row))
                        Items.List.Add(old.TryGetValue(row, out item) ? Register(item, row, table) : ItemFor(row, table));
                }
            }
            if (downItem != null && !Items.List.Contains(downItem))
                EndDrag();
            if (SelectedItems.Keep(Items.List))
                OnSelectionChanged();
            RebuildGroups(formatGroups);
            Invalidate();
        }

        private static DataRow RowOf(object o)
        {
            DataRow row = (o as DataRowView)?.Row ?? o as DataRow;
            return row == null || row.RowState == DataRowState.Deleted || row.RowState == DataRowState.Detached ? null : row;
        }

        /// <summary>The item of a row new to the list: the one being added, one that lost its row to a refill, or a new one.</summary>
        private TimeLineItem ItemFor(DataRow row, DataTable table)
        {
            TimeLineItem item;
            DataColumn key = table != null && table.PrimaryKey.Length == 1 ? table.PrimaryKey[0] : null;
            if (addingItem != null && addingItem.Row == row)
                item = addingItem;
            else if (key != null && lostItems.TryGetValue(row[key], out item))
                lostItems.Remove(row[key]);
            else
                item = new TimeLineItem(this, row);
            return Register(item, row, table);
        }

        private TimeLineItem Register(TimeLineItem item, DataRow row, DataTable table)
        {
            item.Row = row;
            item.KeyValue = table != null && table.PrimaryKey.Length == 1 ? row[table.PrimaryKey[0]] : null;
            rowItems[row] = item;
            return item;
        }

        internal void AddItem(TimeLineItem item)
        {
            DataTable table = Table;
            if (table == null)
                throw new InvalidOperationException("Το χρονοδιάγραμμα δεν είναι συνδεδεμένο με πίνακα δεδομένων.");
            DataRow row = table.NewRow();
            row[StartTimeMember] = item.StartTime;
            row[EndTimeMember] = item.EndTime;
            item.Owner = this;
            item.Row = row;
            addingItem = item;
            try
            {
                table.Rows.Add(row);
            }
            finally
            {
                addingItem = null;
            }
            if (!rowItems.ContainsKey(row))
                Items.List.Add(Register(item, row, table));
            Invalidate();
        }

        internal void RemoveItem(TimeLineItem item)
        {
            if (item?.Row != null && item.Row.RowState != DataRowState.Deleted && item.Row.RowState != DataRowState.Detached)
                item.Row.Delete();
            SelectedItems.Set(item, false);
        }

        /// <summary>The item of a DataRow or DataRowView, or null.</summary>
        public TimeLineItem GetItem(object row)
        {
            DataRow dataRow = (row as DataRowView)?.Row ?? row as DataRow;
            TimeLineItem item;
            return dataRow != null && rowItems.TryGetValue(dataRow, out item) ? item : null;
        }

        internal void OnSelectionChanged()
        {
            Invalidate();
            SelectedItemsChanged?.Invoke(this, EventArgs.Empty);
        }

        #endregion

        #region Groups

        private static string GroupKey(object value) => value == null || value is DBNull ? "" : value.ToString();

        private string GroupKeyOf(TimeLineItem item) => string.IsNullOrEmpty(groupMember) ? "" : GroupKey(item.GetValue(groupMember));

        /// <summary>
        /// A group row for every value of the group field's value list (every room) and every value in the data, sorted by caption.
        /// FormattingGroupRow is raised for each when the rows change or when forced.
        /// </summary>
        internal void RebuildGroups(bool force)
        {
            TimeLineField field = string.IsNullOrEmpty(groupMember) ? null : Fields[groupMember];
            List<object> values = new List<object>();
            HashSet<string> keys = new HashSet<string>();
            if (field != null && field.HasValueList)
                foreach (KeyValuePair<object, string> entry in field.ValueList.Entries)
                    if (keys.Add(GroupKey(entry.Key)))
                        values.Add(entry.Key);
            foreach (TimeLineItem item in Items.List)
            {
                object value = string.IsNullOrEmpty(groupMember) ? null : item.GetValue(groupMember);
                if (keys.Add(GroupKey(value)))
                    values.Add(value);
            }
            if (!force && keys.SetEquals(groupIndex.Keys))
                return;
            List<TimeLineGroupRow> groups = new List<TimeLineGroupRow>();
            foreach (object value in values)
            {
                string caption = field != null && field.HasValueList ? field.ValueList.GetText(value) : null;
                groups.Add(new TimeLineGroupRow(value, caption ?? (GroupKey(value) == "" && groupMember != null ? "(χωρίς τιμή)" : GroupKey(value))));
            }
            groups.Sort(CompareGroups);
            Groups.Clear();
            groupIndex.Clear();
            foreach (TimeLineGroupRow group in groups)
            {
                groupIndex[GroupKey(group.Value)] = Groups.Count;
                Groups.Add(group);
                FormattingGroupRow?.Invoke(this, new FormattingGroupRowEventArgs(group));
            }
            UpdateScrollBars();
            Invalidate();
        }

        /// <summary>Numeric captions first, in number order, then the others; the empty value last.</summary>
        private static int CompareGroups(TimeLineGroupRow a, TimeLineGroupRow b)
        {
            bool emptyA = GroupKey(a.Value) == "", emptyB = GroupKey(b.Value) == "";
            if (emptyA != emptyB)
                return emptyA ? 1 : -1;
            decimal x, y;
            bool numA = decimal.TryParse(a.GroupCaption, out x), numB = decimal.TryParse(b.GroupCaption, out y);
            if (numA && numB)
                return x.CompareTo(y);
            if (numA != numB)
                return numA ? -1 : 1;
            return string.Compare(a.GroupCaption, b.GroupCaption, StringComparison.CurrentCulture);
        }

        #endregion

        #region Drawing

        private void UpdateScrollBars()
        {
            hScroll.Maximum = Math.Max(1, (endDate - baseDate).Days);
            hScroll.LargeChange = Math.Max(1, VisibleDays - 1);
            vScroll.Maximum = Math.Max(0, Groups.Count - 1);
            vScroll.LargeChange = VisibleRows;
            vScroll.Enabled = Groups.Count > VisibleRows;
            vScroll.Value = Math.Max(0, Math.Min(vScroll.Value, Groups.Count - VisibleRows));
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            UpdateScrollBars();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Render(e.Graphics, Body, FirstDay, VisibleDays + 1, intervalSize, vScroll.Value, true);
        }

        /// <summary>The bar of an item in a plan drawn in r from the day first and the group row firstGroup; empty when not shown.</summary>
        private RectangleF ItemBounds(Rectangle r, DateTime first, float dayWidth, int firstGroup, DateTime start, DateTime end, int groupIndex)
        {
            int row = groupIndex - firstGroup, left = r.Left + CaptionWidth;
            int top = r.Top + HeaderHeight + row * RowHeight;
            if (row < 0 || top >= r.Bottom || start == DateTime.MinValue)
                return RectangleF.Empty;
            float x1 = (float)Math.Max(-1000, Math.Min(r.Right + 1000, left + (start - first).TotalDays * dayWidth));
            float x2 = (float)Math.Max(-1000, Math.Min(r.Right + 1000, left + (end - first).TotalDays * dayWidth));
            if (x2 < left || x1 > r.Right)
                return RectangleF.Empty;
            return new RectangleF(x1, top + 3, Math.Max(4, x2 - x1), RowHeight - 6);
        }

        private RectangleF ItemBounds(TimeLineItem item, Rectangle r, DateTime first, float dayWidth, int firstGroup)
        {
            int index;
            return groupIndex.TryGetValue(GroupKeyOf(item), out index)
                ? ItemBounds(r, first, dayWidth, firstGroup, item.StartTime, item.EndTime, index) : RectangleF.Empty;
        }

        private Color ItemColor(TimeLineItem item)
        {
            Color color = ItemsFormatStyle.BackColor.IsEmpty ? Color.LightSteelBlue : ItemsFormatStyle.BackColor;
            foreach (TimeLineFormatCondition condition in FormatConditions)
                if (!condition.FormatStyle.BackColor.IsEmpty && condition.Matches(item))
                    color = condition.FormatStyle.BackColor;
            return color;
        }

        /// <summary>Draws the plan: a header with the days, the room captions on the left, a bar for each item. Used for the screen and for printing.</summary>
        internal void Render(Graphics g, Rectangle r, DateTime first, int days, float dayWidth, int firstGroup, bool screen, bool outlineText = false)
        {
            int left = r.Left + CaptionWidth, top = r.Top + HeaderHeight, half = HeaderHeight / 2;
            int rows = Math.Max(0, Math.Min(Groups.Count - firstGroup, (r.Bottom - top + RowHeight - 1) / RowHeight));
            StringFormat center = new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center, FormatFlags = StringFormatFlags.NoWrap };
            StringFormat near = new StringFormat { LineAlignment = StringAlignment.Center, FormatFlags = StringFormatFlags.NoWrap, Trimming = StringTrimming.EllipsisCharacter };
            using (Font bold = new Font(Font, FontStyle.Bold))
            using (SolidBrush frame = new SolidBrush(BackColor))
            using (SolidBrush weekend = new SolidBrush(Color.FromArgb(240, 240, 240)))
            using (SolidBrush today = new SolidBrush(Color.FromArgb(255, 250, 215)))
            using (Pen grid = new Pen(Color.FromArgb(215, 215, 215)))
            {
                g.FillRectangle(Brushes.White, r);
                g.FillRectangle(frame, r.Left, r.Top, r.Width, HeaderHeight);
                g.FillRectangle(frame, r.Left, r.Top, CaptionWidth, r.Height);
                GraphicsState state = g.Save();
                g.IntersectClip(new Rectangle(left, r.Top, Math.Max(0, r.Right - left), r.Height));
                for (int d = 0; d <= days; d++)
                {
                    DateTime day = first.AddDays(d);
                    float x = left + d * dayWidth;
                    if (day.DayOfWeek == DayOfWeek.Saturday || day.DayOfWeek == DayOfWeek.Sunday || (screen && day == DateTime.Today))
                        g.FillRectangle(screen && day == DateTime.Today ? today : weekend, x, top, dayWidth, r.Bottom - top);
                    g.DrawLine(day.Day == 1 ? Pens.Gray : grid, x, day.Day == 1 ? r.Top : r.Top + half, x, r.Bottom);
                    DrawText(g, day.Day + (dayWidth < 45 ? "" : " " + Greek.DateTimeFormat.GetAbbreviatedDayName(day.DayOfWeek)), Font,
                        new RectangleF(x, r.Top + half, dayWidth, half), center, outlineText);
                    if (day.Day == 1 || d == 0)
                        DrawText(g, Greek.DateTimeFormat.GetMonthName(day.Month) + " " + day.Year, bold, new RectangleF(x + 3, r.Top, 30 * dayWidth, half), near, outlineText);
                }
                for (int i = 0; i <= rows; i++)
                    g.DrawLine(grid, left, top + i * RowHeight, r.Right, top + i * RowHeight);
                foreach (TimeLineItem item in Items.List)
                {
                    RectangleF bar = ItemBounds(item, r, first, dayWidth, firstGroup);
                    if (bar.IsEmpty)
                        continue;
                    bool selected = screen && item.Selected;
                    using (SolidBrush fill = new SolidBrush(ItemColor(item)))
                        g.FillRectangle(fill, bar);
                    using (Pen border = new Pen(selected ? SystemColors.Highlight : Color.DimGray, selected ? 2 : 1))
                        g.DrawRectangle(border, bar.X, bar.Y, bar.Width, bar.Height);
                    float textLeft = Math.Max(bar.Left, left) + 2;
                    DrawText(g, Convert.ToString(item.GetValue(TextMember)), Font,
                        new RectangleF(textLeft, bar.Top, Math.Max(0, bar.Right - textLeft - 1), bar.Height), near, outlineText);
                }
                if (screen && dragging && dragGroup != null)
                {
                    RectangleF ghost = ItemBounds(r, first, dayWidth, firstGroup, dragStart, dragEnd, dragGroupIndex);
                    using (Pen pen = new Pen(Color.Black, 2) { DashStyle = DashStyle.Dash })
                        if (!ghost.IsEmpty)
                            g.DrawRectangle(pen, ghost.X, ghost.Y, ghost.Width, ghost.Height);
                }
                g.Restore(state);
                g.DrawLine(Pens.Gray, r.Left, top, r.Right, top);
                g.DrawLine(Pens.Gray, left, r.Top, left, r.Bottom);
                DrawText(g, "Δωμάτια", bold, new RectangleF(r.Left + 4, r.Top, CaptionWidth - 8, HeaderHeight), near, outlineText);
                for (int i = 0; i < rows; i++)
                {
                    int y = top + i * RowHeight;
                    g.DrawLine(Pens.Gray, r.Left, y + RowHeight, left, y + RowHeight);
                    DrawText(g, Groups[firstGroup + i].GroupCaption, Font, new RectangleF(r.Left + 4, y, CaptionWidth - 8, RowHeight), near, outlineText);
                }
            }
        }

        /// <summary>Text, or its filled outline for a printer (Mono's printing places DrawString text wrongly).</summary>
        internal static void DrawText(Graphics g, string text, Font font, RectangleF rect, StringFormat format, bool outline)
        {
            if (!outline)
            {
                g.DrawString(text, font, Brushes.Black, rect, format);
                return;
            }
            using (GraphicsPath path = new GraphicsPath())
            {
                path.AddString(text ?? "", font.FontFamily, (int)font.Style, font.SizeInPoints * 100 / 72, rect, format);
                GraphicsState state = g.Save();
                g.IntersectClip(rect);
                g.SmoothingMode = SmoothingMode.AntiAlias;
                g.FillPath(Brushes.Black, path);
                g.Restore(state);
            }
        }

        #endregion

        #region Mouse

        private Point MousePoint => PointToClient(MousePosition);

        private TimeLineItem ItemAt(Point p)
        {
            Rectangle body = Body;
            if (p.X < CaptionWidth || p.Y < HeaderHeight || !body.Contains(p))
                return null;
            for (int i = Items.List.Count - 1; i >= 0; i--)
                if (ItemBounds(Items.List[i], body, FirstDay, intervalSize, vScroll.Value).Contains(p))
                    return Items.List[i];
            return null;
        }

        private int GroupIndexAt(int y)
        {
            if (Groups.Count == 0)
                return -1;
            int row = y < HeaderHeight ? 0 : (y - HeaderHeight) / RowHeight;
            return Math.Max(0, Math.Min(Groups.Count - 1, vScroll.Value + row));
        }

        /// <summary>The item under the mouse, or null.</summary>
        public TimeLineItem GetItemAt()
        {
            return ItemAt(MousePoint);
        }

        /// <summary>The area under the mouse.</summary>
        public TimeLineArea HitTest()
        {
            Point p = MousePoint;
            if (!Body.Contains(p))
                return TimeLineArea.None;
            if (p.Y < HeaderHeight)
                return TimeLineArea.Header;
            if (p.X < CaptionWidth)
                return (p.Y - HeaderHeight) / RowHeight + vScroll.Value < Groups.Count ? TimeLineArea.GroupRow : TimeLineArea.None;
            return ItemAt(p) != null ? TimeLineArea.Item : TimeLineArea.Surface;
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            Focus();
            dragged = false;
            TimeLineItem item = ItemAt(e.Location);
            if (item != null)
            {
                if (e.Button == MouseButtons.Left && (ModifierKeys & Keys.Control) != 0)
                    item.Selected = !item.Selected;
                else if (!item.Selected)
                {
                    SelectedItems.Clear();
                    item.Selected = true;
                }
                if (e.Button == MouseButtons.Left)
                {
                    downItem = item;
                    downPoint = e.Location;
                }
            }
            base.OnMouseDown(e);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (downItem != null && e.Button == MouseButtons.Left)
            {
                if (!dragging && Math.Abs(e.X - downPoint.X) + Math.Abs(e.Y - downPoint.Y) > 4)
                {
                    dragging = dragged = true;
                    HideTip();
                }
                if (dragging)
                    DragTo(e.Location);
                return;
            }
            TimeLineItem item = ItemAt(e.Location);
            if (item != hoverItem)
            {
                hoverItem = item;
                HideTip();
                if (item != null && !string.IsNullOrEmpty(ToolTipMember))
                    tipTimer.Start();
            }
        }

        /// <summary>Proposes whole-day moves of the dragged item and the room under the mouse, asking DraggingItem first.</summary>
        private void DragTo(Point p)
        {
            int days = (int)Math.Round((p.X - downPoint.X) / (double)intervalSize), index = GroupIndexAt(p.Y);
            if (index < 0 || (days == dragDays && index == dragGroupIndex))
                return;
            DateTime start = downItem.StartTime.AddDays(days), end = downItem.EndTime.AddDays(days);
            DraggingItemEventArgs args = new DraggingItemEventArgs(downItem, start, end, Groups[index]);
            DraggingItem?.Invoke(this, args);
            if (downItem == null || args.Cancel)
                return;
            dragDays = days;
            dragGroupIndex = index;
            dragGroup = Groups[index];
            dragStart = start;
            dragEnd = end;
            Invalidate();
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            TimeLineItem item = downItem;
            bool drop = dragging && dragGroup != null;
            TimeLineGroupRow group = dragGroup;
            DateTime start = dragStart, end = dragEnd;
            EndDrag();
            if (drop)
                Drop(item, group, start, end);
            base.OnMouseUp(e);
        }

        private void EndDrag()
        {
            downItem = null;
            dragging = false;
            dragGroup = null;
            dragDays = int.MinValue;
            dragGroupIndex = -1;
            Invalidate();
        }

        /// <summary>
        /// Applies a drop. It asks DroppingItem first, then writes the room, start and end, and raises ItemDropped and
        /// ItemChanged.
        /// </summary>
        private void Drop(TimeLineItem item, TimeLineGroupRow group, DateTime start, DateTime end)
        {
            bool newGroup = !string.IsNullOrEmpty(groupMember) && GroupKeyOf(item) != GroupKey(group.Value);
            if (!newGroup && start == item.StartTime && end == item.EndTime || newGroup && GroupKey(group.Value) == "")
                return;
            DroppingItemEventArgs args = new DroppingItemEventArgs(item, group, start, end);
            DroppingItem?.Invoke(this, args);
            if (args.Cancel)
                return;
            if (newGroup)
                item.SetValue(groupMember, group.Value);
            item.Move(start, end);
            ItemDropped?.Invoke(this, new ItemEventArgs(item));
            ItemChanged?.Invoke(this, new ItemChangeEventArgs(item));
        }

        // A drag ends without a click.
        protected override void OnClick(EventArgs e)
        {
            if (!dragged)
                base.OnClick(e);
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            if (!dragged)
                base.OnMouseClick(e);
        }

        protected override void OnMouseCaptureChanged(EventArgs e)
        {
            if (!Capture && downItem != null && MouseButtons == MouseButtons.None)
                EndDrag();
            base.OnMouseCaptureChanged(e);
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            hoverItem = null;
            HideTip();
            base.OnMouseLeave(e);
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            base.OnMouseWheel(e);
            int step = e.Delta > 0 ? -3 : 3;
            if (vScroll.Enabled && (ModifierKeys & Keys.Shift) == 0)
                vScroll.Value = Math.Max(0, Math.Min(vScroll.Value + step, Groups.Count - VisibleRows));
            else
                FirstDay = FirstDay.AddDays(step);
        }

        private void ShowTip()
        {
            tipTimer.Stop();
            if (hoverItem != null && !dragging)
            {
                Point p = MousePoint;
                toolTip.Show(Convert.ToString(hoverItem.GetValue(ToolTipMember)), this, p.X + 12, p.Y + 18, 8000);
            }
        }

        private void HideTip()
        {
            tipTimer.Stop();
            toolTip.Hide(this);
        }

        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (boundList != null)
                    boundList.ListChanged -= OnListChanged;
                tipTimer.Dispose();
                toolTip.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
