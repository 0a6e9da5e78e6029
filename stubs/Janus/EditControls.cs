// Stand-in for the Janus Systems edit controls (Janus.Windows.EditControls): group box, combo box and button, built on WinForms controls.
using System;
using System.Collections;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Janus.Windows.UI.CommandBars;

namespace Janus.Windows.EditControls
{
    public enum FrameStyle { Full, Top, None }

    public enum ComboStyle { Combo, DropDownList }

    public enum ButtonStyle { Normal, DropDownButton }

    /// <summary>
    /// A scrollable container with its caption in a frame: a full box, or only a line along the top.
    /// </summary>
    public class UIGroupBox : Panel, ISupportInitialize
    {
        private FrameStyle frameStyle;

        public UIGroupBox()
        {
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer, true);
        }

        public FrameStyle FrameStyle
        {
            get { return frameStyle; }
            set { frameStyle = value; Invalidate(); }
        }

        /// <summary>
        /// This stub stores OfficeColorScheme but never reads it, so the frame and caption are
        /// always painted in system colours. In Janus, the property chooses the Office palette the
        /// control is drawn with.
        /// </summary>
        public Janus.Windows.UI.OfficeColorScheme OfficeColorScheme { get; set; }

        [Browsable(true)]
        public override string Text
        {
            get { return base.Text; }
            set { base.Text = value; Invalidate(); }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (frameStyle == FrameStyle.None)
                return;
            Size textSize = string.IsNullOrEmpty(Text) ? Size.Empty : TextRenderer.MeasureText(e.Graphics, Text, Font);
            int middle = Math.Max(textSize.Height, Font.Height) / 2;
            using (Pen pen = new Pen(SystemColors.ControlDark))
            {
                int textEnd = textSize.IsEmpty ? 0 : 6 + textSize.Width;
                if (frameStyle == FrameStyle.Top)
                    e.Graphics.DrawLine(pen, textEnd + 2, middle, Width - 1, middle);
                else
                {
                    e.Graphics.DrawLines(pen, new[] { new Point(textEnd + 2, middle), new Point(Width - 1, middle), new Point(Width - 1, Height - 1), new Point(0, Height - 1), new Point(0, middle), new Point(Math.Min(4, textEnd), middle) });
                }
            }
            if (!textSize.IsEmpty)
                TextRenderer.DrawText(e.Graphics, Text, Font, new Point(frameStyle == FrameStyle.Top ? 0 : 6, 0), ForeColor);
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }

    public class ItemFormatStyle
    {
        public int Alpha { get; set; }
    }

    public class UIComboBoxItem
    {
        public string Text { get; set; }
        public object Value { get; set; }
        public bool IsSeparator { get; set; }
        public ItemFormatStyle FormatStyle { get; } = new ItemFormatStyle();

        public override string ToString()
        {
            return Text ?? "";
        }
    }

    public class UIComboBoxItemCollection : Collection<UIComboBoxItem>
    {
        private readonly UIComboBox owner;

        internal UIComboBoxItemCollection(UIComboBox owner)
        {
            this.owner = owner;
        }

        public void AddRange(UIComboBoxItem[] items)
        {
            foreach (UIComboBoxItem item in items)
                Items.Add(item);
            owner.Reload();
        }

        protected override void InsertItem(int index, UIComboBoxItem item)
        {
            base.InsertItem(index, item);
            owner.Reload();
        }

        protected override void RemoveItem(int index)
        {
            base.RemoveItem(index);
            owner.Reload();
        }

        protected override void ClearItems()
        {
            base.ClearItems();
            owner.Reload();
        }
    }

    /// <summary>
    /// A combo box filled either with Items (Text and Value) or from a bound list (DataSource with
    /// DisplayMember and ValueMember; it follows the list's changes). SelectedValue matches values
    /// numerically across types (a short 2 equals an int 2); null, DBNull or no match clear the
    /// selection, and it reads null while nothing is selected.
    /// </summary>
    public class UIComboBox : Control
    {
        private readonly ComboBox box = new ComboBox { Dock = DockStyle.Fill, DropDownStyle = ComboBoxStyle.DropDown };
        private object dataSource;
        private IList boundList;
        private string displayMember = "";
        private string valueMember = "";
        private ComboStyle comboStyle;
        private bool loading;

        /// <summary>
        /// One row of the inner combo: the shown text, its value and the source item.
        /// </summary>
        private class Entry
        {
            public string Text;
            public object Value;
            public object Item;

            public override string ToString()
            {
                return Text;
            }
        }

        public UIComboBox()
        {
            Items = new UIComboBoxItemCollection(this);
            Size = new Size(120, 20);
            Controls.Add(box);
            box.SelectedIndexChanged += (s, e) =>
            {
                if (loading)
                    return;
                SelectedValueChanged?.Invoke(this, EventArgs.Empty);
                ValueChanged?.Invoke(this, EventArgs.Empty);
            };
            // In the editable style, typed text picks the item with that text, or nothing.
            box.Validated += (s, e) =>
            {
                if (comboStyle == ComboStyle.Combo)
                    box.SelectedIndex = box.FindStringExact(box.Text);
            };
        }

        public event EventHandler SelectedValueChanged;
        public event EventHandler ValueChanged;

        public UIComboBoxItemCollection Items { get; }

        public Janus.Windows.UI.OfficeColorScheme OfficeColorScheme { get; set; }

        public ComboStyle ComboStyle
        {
            get { return comboStyle; }
            set
            {
                comboStyle = value;
                box.DropDownStyle = value == ComboStyle.DropDownList ? ComboBoxStyle.DropDownList : ComboBoxStyle.DropDown;
            }
        }

        public bool ReadOnly
        {
            get { return !box.Enabled; }
            set { box.Enabled = !value; }
        }

        public object DataSource
        {
            get { return dataSource; }
            set
            {
                if (boundList is IBindingList oldList)
                    oldList.ListChanged -= ListChanged;
                dataSource = value;
                boundList = value is IListSource source ? source.GetList() : value as IList;
                if (boundList is IBindingList newList)
                    newList.ListChanged += ListChanged;
                Reload();
            }
        }

        public string DisplayMember
        {
            get { return displayMember; }
            set { displayMember = value ?? ""; Reload(); }
        }

        public string ValueMember
        {
            get { return valueMember; }
            set { valueMember = value ?? ""; Reload(); }
        }

        public int SelectedIndex
        {
            get { return box.SelectedIndex; }
            set { box.SelectedIndex = value >= -1 && value < box.Items.Count ? value : -1; }
        }

        /// <summary>
        /// The selected UIComboBoxItem, or the selected item of the bound list (a DataRowView for tables).
        /// </summary>
        public object SelectedItem
        {
            get { return (box.SelectedItem as Entry)?.Item; }
        }

        public object SelectedValue
        {
            get { return (box.SelectedItem as Entry)?.Value; }
            set { SelectedIndex = IndexOf(value); }
        }

        public override string Text
        {
            get { return box.Text; }
            set { box.Text = value; }
        }

        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
            box.Focus();
        }

        private int IndexOf(object value)
        {
            if (value == null || value == DBNull.Value)
                return -1;
            for (int i = 0; i < box.Items.Count; i++)
                if (ValuesEqual(((Entry)box.Items[i]).Value, value))
                    return i;
            return -1;
        }

        private static bool ValuesEqual(object a, object b)
        {
            if (a == null || a == DBNull.Value)
                return false;
            if (IsNumber(a) && IsNumber(b))
                return Convert.ToDecimal(a) == Convert.ToDecimal(b);
            return a.Equals(b) || a.ToString() == b.ToString();
        }

        private static bool IsNumber(object o)
        {
            TypeCode code = Type.GetTypeCode(o.GetType());
            return code >= TypeCode.SByte && code <= TypeCode.Decimal;
        }

        private void ListChanged(object sender, ListChangedEventArgs e)
        {
            if (e.ListChangedType != ListChangedType.ItemMoved)
                Reload();
        }

        private static object Member(object item, string member)
        {
            if (string.IsNullOrEmpty(member))
                return item;
            PropertyDescriptor property = TypeDescriptor.GetProperties(item)[member];
            return property == null ? null : property.GetValue(item);
        }

        /// <summary>
        /// Refills the inner combo from the bound list or Items, keeping the selected value.
        /// </summary>
        internal void Reload()
        {
            object selected = SelectedValue;
            loading = true;
            try
            {
                box.BeginUpdate();
                box.Items.Clear();
                if (boundList != null)
                {
                    foreach (object item in boundList)
                        box.Items.Add(new Entry { Text = Convert.ToString(Member(item, displayMember)), Value = Member(item, valueMember), Item = item });
                }
                else
                {
                    // Separator items are left out of the inner list in this stub, so they take no
                    // row, and SelectedIndex counts only the items that are not separators. Janus
                    // shows them as divider lines in the drop-down.
                    foreach (UIComboBoxItem item in Items)
                        if (!item.IsSeparator)
                            box.Items.Add(new Entry { Text = item.Text ?? "", Value = item.Value, Item = item });
                }
                box.EndUpdate();
                box.SelectedIndex = IndexOf(selected);
            }
            finally
            {
                loading = false;
            }
            if (!Equals(selected, SelectedValue))
            {
                SelectedValueChanged?.Invoke(this, EventArgs.Empty);
                ValueChanged?.Invoke(this, EventArgs.Empty);
            }
        }
    }

    /// <summary>
    /// A push button; with ButtonStyle.DropDownButton a click drops its DropDownContextMenu below it,
    /// and the menu's commands raise their command manager's CommandClick.
    /// </summary>
    public class UIButton : Button
    {
        public Janus.Windows.UI.Appearance Appearance { get; set; }
        public ButtonStyle ButtonStyle { get; set; }
        public UIContextMenu DropDownContextMenu { get; set; }

        protected override void OnClick(EventArgs e)
        {
            if (ButtonStyle == ButtonStyle.DropDownButton && DropDownContextMenu != null)
                DropDownContextMenu.Show(this, new Point(0, Height));
            else
                base.OnClick(e);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (ButtonStyle != ButtonStyle.DropDownButton)
                return;
            int x = Width - 14, y = Height / 2 - 2;
            using (Brush brush = new SolidBrush(Enabled ? ForeColor : SystemColors.GrayText))
                e.Graphics.FillPolygon(brush, new[] { new Point(x, y), new Point(x + 7, y), new Point(x + 3, y + 4) });
        }
    }
}
