// Stand-in for the Janus Systems ExplorerBar control (Janus.Windows.ExplorerBar): groups of clickable item links.
using System;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Windows.Forms;
using Janus.Windows.Common;

namespace Janus.Windows.ExplorerBar
{
    public delegate void ItemEventHandler(object sender, ItemEventArgs e);

    public class ItemEventArgs : EventArgs
    {
        public ItemEventArgs(ExplorerBarItem item)
        {
            Item = item;
        }

        public ExplorerBarItem Item { get; }
    }

    /// <summary>
    /// A group or an item: a key, a caption, and the bar that shows it.
    /// </summary>
    public abstract class ExplorerBarNode
    {
        private string text = "";

        public string Key { get; set; } = "";

        public string Text
        {
            get { return text; }
            set { text = value ?? ""; Refresh(); }
        }

        internal abstract ExplorerBar Bar { get; }

        internal void Refresh()
        {
            Bar?.UpdateLayout();
        }
    }

    public class ExplorerBarCollection<T> : Collection<T> where T : ExplorerBarNode
    {
        private readonly Action<T> added;

        internal ExplorerBarCollection(Action<T> added)
        {
            this.added = added;
        }

        /// <summary>
        /// The entry with that key, or null.
        /// </summary>
        public T this[string key]
        {
            get
            {
                foreach (T node in this)
                    if (node.Key == key)
                        return node;
                return null;
            }
        }

        public void AddRange(T[] nodes)
        {
            foreach (T node in nodes)
                Add(node);
        }

        protected override void InsertItem(int index, T item)
        {
            base.InsertItem(index, item);
            added(item);
        }
    }

    public class ExplorerBarGroup : ExplorerBarNode
    {
        public ExplorerBarGroup()
        {
            Items = new ExplorerBarCollection<ExplorerBarItem>(item =>
            {
                item.Group = this;
                Refresh();
            });
        }

        internal ExplorerBar Owner { get; set; }

        internal override ExplorerBar Bar => Owner;

        public ExplorerBarCollection<ExplorerBarItem> Items { get; }

        internal Rectangle Bounds { get; set; }
    }

    public class ExplorerBarItem : ExplorerBarNode
    {
        private bool enabled = true;

        internal ExplorerBarGroup Group { get; set; }

        internal override ExplorerBar Bar => Group?.Owner;

        /// <summary>
        /// A disabled item is greyed and cannot be clicked.
        /// </summary>
        public bool Enabled
        {
            get { return enabled; }
            set
            {
                if (enabled == value)
                    return;
                enabled = value;
                Bar?.Invalidate();
            }
        }

        internal Rectangle Bounds { get; set; }
    }

    /// <summary>
    /// Groups under a coloured header, each listing its items as links; clicking an enabled item raises
    /// ItemClick.
    /// </summary>
    public class ExplorerBar : ScrollableControl, IColorSchemeClient
    {
        private const int HeaderHeight = 24;
        private const int ItemHeight = 22;
        private Color headerColor = Color.SteelBlue;
        private ExplorerBarItem hotItem;
        private VisualStyleManager visualStyleManager;

        public ExplorerBar()
        {
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint, true);
            AutoScroll = true;
            BackColor = Color.FromArgb(221, 232, 241);
            Groups = new ExplorerBarCollection<ExplorerBarGroup>(group =>
            {
                group.Owner = this;
                UpdateLayout();
            });
        }

        public ExplorerBarCollection<ExplorerBarGroup> Groups { get; }

        public VisualStyleManager VisualStyleManager
        {
            get { return visualStyleManager; }
            set
            {
                visualStyleManager = value;
                value?.Attach(this);
            }
        }

        public event ItemEventHandler ItemClick;

        void IColorSchemeClient.ApplyColorScheme(Color baseColor, Color tint)
        {
            headerColor = baseColor;
            BackColor = tint;
            Invalidate();
        }

        internal void UpdateLayout()
        {
            int y = 8;
            int width = Math.Max(40, ClientSize.Width - 16);
            foreach (ExplorerBarGroup group in Groups)
            {
                group.Bounds = new Rectangle(8, y, width, HeaderHeight);
                y += HeaderHeight + 4;
                foreach (ExplorerBarItem item in group.Items)
                {
                    item.Bounds = new Rectangle(20, y, width - 12, ItemHeight);
                    y += ItemHeight;
                }
                y += 10;
            }
            AutoScrollMinSize = new Size(0, y);
            Invalidate();
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            UpdateLayout();
        }

        private ExplorerBarItem ItemAt(Point location)
        {
            location.Offset(-AutoScrollPosition.X, -AutoScrollPosition.Y);
            foreach (ExplorerBarGroup group in Groups)
                foreach (ExplorerBarItem item in group.Items)
                    if (item.Bounds.Contains(location))
                        return item;
            return null;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            g.TranslateTransform(AutoScrollPosition.X, AutoScrollPosition.Y);
            Color headerText = headerColor.R * 299 + headerColor.G * 587 + headerColor.B * 114 < 140000 ? Color.White : Color.Black;
            using (Font bold = new Font(Font, FontStyle.Bold))
            using (Font underline = new Font(Font, FontStyle.Underline))
            using (SolidBrush header = new SolidBrush(headerColor))
            {
                foreach (ExplorerBarGroup group in Groups)
                {
                    g.FillRectangle(header, group.Bounds);
                    TextRenderer.DrawText(g, group.Text, bold, new Rectangle(group.Bounds.X + 8, group.Bounds.Y, group.Bounds.Width - 8, group.Bounds.Height), headerText, TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
                    foreach (ExplorerBarItem item in group.Items)
                    {
                        Color color = !item.Enabled ? SystemColors.GrayText : item == hotItem ? Color.FromArgb(0, 51, 204) : Color.FromArgb(0, 32, 128);
                        TextRenderer.DrawText(g, item.Text, item.Enabled && item == hotItem ? underline : Font, item.Bounds, color, TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
                    }
                }
            }
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            ExplorerBarItem item = ItemAt(e.Location);
            if (item != null && !item.Enabled)
                item = null;
            if (item != hotItem)
            {
                hotItem = item;
                Cursor = item != null ? Cursors.Hand : Cursors.Default;
                Invalidate();
            }
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            hotItem = null;
            Invalidate();
        }

        /// <summary>
        /// A click on a group header does nothing in this stub, because ItemAt tests only item
        /// bounds. In Janus, a header click expands or collapses the group.
        /// </summary>
        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            ExplorerBarItem item = ItemAt(e.Location);
            if (e.Button == MouseButtons.Left && item != null && item.Enabled)
                ItemClick?.Invoke(this, new ItemEventArgs(item));
        }
    }
}
