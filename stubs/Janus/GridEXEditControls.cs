// Stand-in for the Janus Systems GridEX edit controls (Janus.Windows.GridEX.EditControls): MultiColumnCombo and NumericEditBox.
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;

namespace Janus.Windows.GridEX.EditControls
{
    /// <summary>
    /// A drop-down list of the rows of its data source. The edit part shows DisplayMember, the
    /// list shows the columns of DesignTimeLayout, and Value is the ValueMember of the selection.
    /// </summary>
    public class MultiColumnCombo : UserControl, ISupportInitialize
    {
        private readonly ComboBox combo = new ComboBox();
        private object dataSource;
        private IList list;
        private GridEXLayout designTimeLayout;
        private object lastValue;
        private bool dirty, posted, filling;

        public MultiColumnCombo()
        {
            combo.DropDownStyle = ComboBoxStyle.DropDownList;
            combo.Dock = DockStyle.Top;
            combo.DrawMode = DrawMode.OwnerDrawFixed;
            combo.DrawItem += Combo_DrawItem;
            combo.DropDown += (s, e) => EnsureItems();
            combo.SelectedIndexChanged += (s, e) =>
            {
                if (!filling)
                    RaiseIfChanged();
            };
            Controls.Add(combo);
            Height = combo.Height;
        }

        public event EventHandler ValueChanged;

        public string DisplayMember
        {
            get { return combo.DisplayMember; }
            set { combo.DisplayMember = value; }
        }

        public string ValueMember { get; set; }
        /// <summary>
        /// ComboStyle is stored but never read in this stub, so the inner combo stays a
        /// DropDownList and its text can't be typed into even with ComboStyle.Combo, unlike Janus,
        /// where the Combo style lets the user type in the edit part.
        /// </summary>
        public ComboStyle ComboStyle { get; set; }
        public bool SelectInDataSource { get; set; }

        public GridEXLayout DesignTimeLayout
        {
            get { return designTimeLayout; }
            set
            {
                designTimeLayout = value;
                int width = value?.Columns.Sum(c => c.Width) ?? 0;
                combo.DropDownWidth = Math.Max(width + SystemInformation.VerticalScrollBarWidth + 4, Math.Max(combo.Width, 1));
            }
        }

        public object DataSource
        {
            get { return dataSource; }
            set { SetDataBinding(value, ""); }
        }

        /// <summary>A member equal to the table's own name means the table itself.</summary>
        public void SetDataBinding(object dataSource, string dataMember)
        {
            if (list is IBindingList oldList)
                oldList.ListChanged -= List_ListChanged;
            this.dataSource = dataSource;
            if (dataSource is DataTable table && dataMember == table.TableName)
                dataMember = "";
            list = GridEX.ResolveList(dataSource, dataMember);
            if (list is IBindingList newList)
                newList.ListChanged += List_ListChanged;
            dirty = true;
            EnsureItems();
        }

        /// <summary>The ValueMember value of the selected row, or null when none is selected.</summary>
        public object Value
        {
            get
            {
                EnsureItems();
                return combo.SelectedIndex >= 0 ? ValueOf(combo.SelectedItem) : null;
            }
            set
            {
                EnsureItems();
                Select(value);
                RaiseIfChanged();
            }
        }

        public int SelectedIndex
        {
            get
            {
                EnsureItems();
                return combo.SelectedIndex;
            }
            set
            {
                EnsureItems();
                combo.SelectedIndex = value >= -1 && value < combo.Items.Count ? value : -1;
                RaiseIfChanged();
            }
        }

        /// <summary>The selected list item (a DataRowView for DataTable and DataSet sources).</summary>
        public object SelectedItem
        {
            get
            {
                EnsureItems();
                return combo.SelectedItem;
            }
            set { SelectedIndex = value == null ? -1 : combo.Items.IndexOf(value); }
        }

        public new bool Focus() => combo.Focus();

        public void BeginInit()
        {
        }

        public void EndInit()
        {
            EnsureItems();
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            if (Height != combo.Height)
                Height = combo.Height;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && list is IBindingList bindingList)
                bindingList.ListChanged -= List_ListChanged;
            base.Dispose(disposing);
        }

        /// <summary>The items are refilled soon after the list changes, or at once when read.</summary>
        private void List_ListChanged(object sender, ListChangedEventArgs e)
        {
            dirty = true;
            if (!posted && IsHandleCreated)
            {
                posted = true;
                BeginInvoke((Action)(() =>
                {
                    posted = false;
                    EnsureItems();
                }));
            }
        }

        /// <summary>Refills the items, keeping the selected value.</summary>
        private void EnsureItems()
        {
            if (!dirty || filling)
                return;
            dirty = false;
            filling = true;
            object value = combo.SelectedIndex >= 0 ? ValueOf(combo.SelectedItem) : null;
            combo.BeginUpdate();
            combo.Items.Clear();
            if (list != null)
                combo.Items.AddRange(list.Cast<object>().ToArray());
            combo.EndUpdate();
            Select(value);
            filling = false;
            RaiseIfChanged();
        }

        private void Select(object value)
        {
            int index = -1;
            if (value != null && !(value is DBNull))
            {
                for (int i = 0; i < combo.Items.Count && index < 0; i++)
                {
                    object itemValue = ValueOf(combo.Items[i]);
                    if (Equals(itemValue, value) || (itemValue != null && itemValue.ToString() == value.ToString()))
                        index = i;
                }
            }
            combo.SelectedIndex = index;
        }

        private void RaiseIfChanged()
        {
            object value = Value;
            if (Equals(value, lastValue))
                return;
            lastValue = value;
            ValueChanged?.Invoke(this, EventArgs.Empty);
        }

        private object ValueOf(object item) => Member(item, ValueMember);

        private static object Member(object item, string member)
        {
            if (item == null || string.IsNullOrEmpty(member))
                return item;
            PropertyDescriptor property = TypeDescriptor.GetProperties(item).Find(member, false);
            return property?.GetValue(item);
        }

        /// <summary>The edit part shows DisplayMember; list items show the layout's columns side by side.</summary>
        private void Combo_DrawItem(object sender, DrawItemEventArgs e)
        {
            e.DrawBackground();
            if (e.Index < 0 || e.Index >= combo.Items.Count)
                return;
            object item = combo.Items[e.Index];
            Color color = (e.State & DrawItemState.Selected) != 0 ? SystemColors.HighlightText : ForeColor;
            TextFormatFlags flags = TextFormatFlags.Left | TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis | TextFormatFlags.NoPrefix;
            bool editPart = (e.State & DrawItemState.ComboBoxEdit) != 0 || designTimeLayout == null || designTimeLayout.Columns.Count == 0;
            if (editPart)
            {
                TextRenderer.DrawText(e.Graphics, GridEX.Format(Member(item, DisplayMember)), e.Font, e.Bounds, color, flags);
                return;
            }
            int x = e.Bounds.Left;
            foreach (GridEXColumn column in designTimeLayout.Columns)
            {
                Rectangle cell = new Rectangle(x + 2, e.Bounds.Top, column.Width - 4, e.Bounds.Height);
                TextRenderer.DrawText(e.Graphics, GridEX.Format(Member(item, column.Key)), e.Font, cell, color, flags);
                x += column.Width;
            }
        }
    }

    /// <summary>
    /// A decimal editor. With the Currency mask it shows the value as currency in the current
    /// culture and the plain number while it is being edited; ValueChanged follows typing too.
    /// </summary>
    public class NumericEditBox : TextBox
    {
        private decimal value;
        private bool formatting;

        public NumericEditBox()
        {
            TextAlign = HorizontalAlignment.Right;
        }

        public event EventHandler ValueChanged;

        public NumericEditFormatMask FormatMask { get; set; }

        public decimal Value
        {
            get { return value; }
            set
            {
                bool changed = this.value != value;
                this.value = value;
                ShowValue(Focused && !ReadOnly);
                if (changed)
                    ValueChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        protected override void OnEnter(EventArgs e)
        {
            base.OnEnter(e);
            if (!ReadOnly)
                ShowValue(true);
        }

        protected override void OnLeave(EventArgs e)
        {
            base.OnLeave(e);
            ShowValue(false);
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            decimal typed;
            if (!formatting && decimal.TryParse(Text, NumberStyles.Currency, CultureInfo.CurrentCulture, out typed) && typed != value)
            {
                value = typed;
                ValueChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        private void ShowValue(bool editing)
        {
            formatting = true;
            Text = editing ? value.ToString("0.##", CultureInfo.CurrentCulture)
                : value.ToString(FormatMask == NumericEditFormatMask.Currency ? "C2" : "N2", CultureInfo.CurrentCulture);
            formatting = false;
        }
    }
}
