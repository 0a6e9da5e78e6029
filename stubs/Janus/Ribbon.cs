// Stand-in for the Janus Systems Ribbon control (Janus.Windows.Ribbon): tabs, groups, commands, context menus and status bar.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Janus.Windows.Ribbon
{
    public enum Office2007ColorScheme { Blue, Silver, Black, Default, Custom }

    public delegate void CommandEventHandler(object sender, CommandEventArgs e);

    public class CommandEventArgs : EventArgs
    {
        public CommandEventArgs(CommandBase command)
        {
            Command = command;
        }

        public CommandBase Command { get; }
    }

    /// <summary>
    /// A list that tells its owner of every entry added.
    /// </summary>
    public class RibbonCollection<T> : Collection<T>
    {
        private readonly Action<T> added;

        internal RibbonCollection(Action<T> added)
        {
            this.added = added;
        }

        public void AddRange(T[] items)
        {
            foreach (T item in items)
                Add(item);
        }

        protected override void InsertItem(int index, T item)
        {
            base.InsertItem(index, item);
            added(item);
        }
    }

    internal enum CommandPlace { Group, Menu, StatusBar }

    /// <summary>
    /// What every ribbon command shares. A command shows as one ToolStripItem per place it is put in;
    /// its Text, Enabled and Visible are copied to those items at once.
    /// </summary>
    public abstract class CommandBase : Component
    {
        private readonly List<ToolStripItem> items = new List<ToolStripItem>();
        private string text = "";
        private bool enabled = true;
        private bool visible = true;

        public string Key { get; set; } = "";

        public string Text
        {
            get { return text; }
            set { text = value ?? ""; Sync(); }
        }

        public bool Enabled
        {
            get { return enabled; }
            set { enabled = value; Sync(); }
        }

        public bool Visible
        {
            get { return visible; }
            set { visible = value; Sync(); }
        }

        internal ToolStripItem CreateItem(CommandPlace place, Func<Ribbon> ribbon)
        {
            ToolStripItem item = Make(place);
            if (this is ButtonCommand)
                item.Click += (s, e) => ribbon()?.RaiseCommandClick(this);
            items.Add(item);
            SyncItem(item);
            return item;
        }

        internal abstract ToolStripItem Make(CommandPlace place);

        protected void Sync()
        {
            foreach (ToolStripItem item in items)
            {
                SyncItem(item);
                (item.Owner?.Parent as RibbonGroupPanel)?.FitWidth();
            }
        }

        internal virtual void SyncItem(ToolStripItem item)
        {
            if (!(item is ToolStripControlHost))
                item.Text = text;
            item.Enabled = enabled;
            item.Available = visible;
        }
    }

    public class ButtonCommand : CommandBase
    {
        private Image image;

        public Image Image
        {
            get { return image; }
            set { image = value; Sync(); }
        }

        internal override ToolStripItem Make(CommandPlace place)
        {
            if (place == CommandPlace.Menu)
                return new ToolStripMenuItem();
            // Large ribbon buttons: the image (if any) above the text, which breaks into two lines.
            return new ToolStripButton { TextImageRelation = TextImageRelation.ImageAboveText, Tag = place, Margin = new Padding(0, 1, 0, 1) };
        }

        internal override void SyncItem(ToolStripItem item)
        {
            base.SyncItem(item);
            int space = Text.IndexOf(' ');
            if (CommandPlace.Group.Equals(item.Tag) && space > 0)
                item.Text = Text.Substring(0, space) + "\n" + Text.Substring(space + 1);
            item.Image = image;
            item.DisplayStyle = image == null ? ToolStripItemDisplayStyle.Text : ToolStripItemDisplayStyle.ImageAndText;
        }
    }

    public class LabelCommand : CommandBase
    {
        internal override ToolStripItem Make(CommandPlace place)
        {
            return place == CommandPlace.StatusBar ? new ToolStripStatusLabel() : new ToolStripLabel();
        }
    }

    public class SeparatorCommand : CommandBase
    {
        internal override ToolStripItem Make(CommandPlace place)
        {
            return new ToolStripSeparator();
        }
    }

    /// <summary>
    /// Hosts any Control (e.g. a TrackBar) among the commands. The control may be given after the command
    /// has been placed.
    /// </summary>
    public class ContainerControlCommand : CommandBase
    {
        private readonly Panel holder = new Panel { Size = new Size(100, 42) };
        private ToolStripControlHost host;
        private Control control;

        public Control Control
        {
            get { return control; }
            set
            {
                holder.Controls.Clear();
                control = value;
                if (value != null)
                {
                    holder.Controls.Add(value);
                    holder.Size = new Size(Math.Max(value.Right, 20), Math.Max(value.Bottom, 20));
                }
                if (host != null)
                {
                    host.Size = holder.Size;
                    host.Owner?.PerformLayout();
                }
            }
        }

        internal override ToolStripItem Make(CommandPlace place)
        {
            host = new ToolStripControlHost(holder) { Size = holder.Size };
            return host;
        }
    }

    /// <summary>
    /// Paints ribbon strips flat in their BackColor; hot and checked buttons are lighter.
    /// </summary>
    internal sealed class FlatRenderer : ToolStripSystemRenderer
    {
        internal Color CheckedColor = Color.White;

        protected override void OnRenderToolStripBackground(ToolStripRenderEventArgs e)
        {
            using (SolidBrush brush = new SolidBrush(e.ToolStrip.BackColor))
                e.Graphics.FillRectangle(brush, e.AffectedBounds);
        }

        protected override void OnRenderToolStripBorder(ToolStripRenderEventArgs e)
        {
        }

        protected override void OnRenderButtonBackground(ToolStripItemRenderEventArgs e)
        {
            ToolStripButton button = e.Item as ToolStripButton;
            if (button == null || !button.Enabled || !(button.Checked || button.Selected || button.Pressed))
                return;
            Rectangle r = new Rectangle(Point.Empty, e.Item.Size);
            Color color = button.Checked ? CheckedColor : Color.FromArgb(button.Pressed ? 150 : 90, Color.White);
            using (SolidBrush brush = new SolidBrush(color))
                e.Graphics.FillRectangle(brush, r);
            using (Pen pen = new Pen(Color.FromArgb(90, Color.Black)))
                e.Graphics.DrawRectangle(pen, 0, 0, r.Width - 1, r.Height - 1);
        }
    }

    internal static class RibbonColors
    {
        /// <summary>
        /// Each scheme comes down to one flat base colour here, which the tab strip, tints and text
        /// colours all derive from. The Janus ribbon instead draws its own Office 2007 styled
        /// surfaces for the chosen scheme.
        /// </summary>
        internal static Color Base(Office2007ColorScheme scheme, Color custom)
        {
            switch (scheme)
            {
                case Office2007ColorScheme.Silver: return Color.FromArgb(208, 212, 221);
                case Office2007ColorScheme.Black: return Color.FromArgb(83, 83, 83);
                case Office2007ColorScheme.Default: return SystemColors.ControlDark;
                case Office2007ColorScheme.Custom: return custom.IsEmpty ? Color.SteelBlue : custom;
                default: return Color.FromArgb(141, 178, 227);
            }
        }

        /// <summary>A light tone of the colour, readable behind black text.</summary>
        internal static Color Tint(Color c)
        {
            return Color.FromArgb(c.R + (255 - c.R) * 7 / 10, c.G + (255 - c.G) * 7 / 10, c.B + (255 - c.B) * 7 / 10);
        }

        internal static Color TextOn(Color c)
        {
            return c.R * 299 + c.G * 587 + c.B * 114 < 140000 ? Color.White : Color.Black;
        }
    }

    /// <summary>
    /// The ribbon: a strip of tab buttons over the selected tab's groups. Clicking any of its ButtonCommands,
    /// including those of the RibbonContextMenus given with SetContextMenu, raises CommandClick once.
    /// </summary>
    public class Ribbon : Control
    {
        private readonly FlatRenderer tabRenderer = new FlatRenderer();
        private readonly ToolStrip tabStrip;
        private readonly Panel body = new Panel { Dock = DockStyle.Fill };
        private RibbonTab selectedTab;
        private Office2007ColorScheme colorScheme = Office2007ColorScheme.Blue;
        private Color customColor = Color.Empty;

        public Ribbon()
        {
            tabStrip = new ToolStrip { Dock = DockStyle.Top, GripStyle = ToolStripGripStyle.Hidden, CanOverflow = false, Renderer = tabRenderer, Padding = new Padding(6, 2, 0, 0), ShowItemToolTips = false };
            Tabs = new RibbonCollection<RibbonTab>(AddTab);
            Controls.Add(body);
            Controls.Add(tabStrip);
            Dock = DockStyle.Top;
            Height = 112;
            ApplyColors();
        }

        public RibbonCollection<RibbonTab> Tabs { get; }

        public event CommandEventHandler CommandClick;

        public RibbonTab SelectedTab
        {
            get { return selectedTab; }
            set
            {
                if (value == null || !Tabs.Contains(value))
                    return;
                selectedTab = value;
                foreach (RibbonTab tab in Tabs)
                    tab.Page.Visible = tab == value;
                ApplyColors();
            }
        }

        public Office2007ColorScheme Office2007ColorScheme
        {
            get { return colorScheme; }
            set { colorScheme = value; ApplyColors(); }
        }

        public Color Office2007CustomColor
        {
            get { return customColor; }
            set { customColor = value; ApplyColors(); }
        }

        /// <summary>
        /// Opens the menu on a right-click over the control or any control inside it; its commands then
        /// raise this ribbon's CommandClick.
        /// </summary>
        public void SetContextMenu(Control control, RibbonContextMenu menu)
        {
            menu.Ribbon = this;
            menu.AttachTo(control);
        }

        internal void RaiseCommandClick(CommandBase command)
        {
            CommandClick?.Invoke(this, new CommandEventArgs(command));
        }

        private void AddTab(RibbonTab tab)
        {
            tab.Ribbon = this;
            tab.Page.Visible = false;
            body.Controls.Add(tab.Page);
            tabStrip.Items.Add(tab.Button);
            tab.Button.Click += (s, e) => SelectedTab = tab;
            if (selectedTab == null)
                SelectedTab = tab;
            ApplyColors();
        }

        internal void ApplyColors()
        {
            Color baseColor = RibbonColors.Base(colorScheme, customColor);
            Color tint = RibbonColors.Tint(baseColor);
            tabStrip.BackColor = baseColor;
            tabRenderer.CheckedColor = tint;
            body.BackColor = tint;
            foreach (RibbonTab tab in Tabs)
            {
                tab.Button.Checked = tab == selectedTab;
                tab.Button.ForeColor = tab == selectedTab ? Color.Black : RibbonColors.TextOn(baseColor);
                foreach (RibbonGroup group in tab.Groups)
                    group.Panel.SetColors(tint, baseColor);
            }
            Invalidate(true);
        }
    }

    public class RibbonTab : Component
    {
        internal readonly FlowLayoutPanel Page = new FlowLayoutPanel { Dock = DockStyle.Fill, WrapContents = false, Padding = new Padding(2) };
        internal readonly ToolStripButton Button = new ToolStripButton { Padding = new Padding(8, 0, 8, 0) };
        private bool enabled = true;

        public RibbonTab()
        {
            Groups = new RibbonCollection<RibbonGroup>(group =>
            {
                group.Tab = this;
                Page.Controls.Add(group.Panel);
                Ribbon?.ApplyColors();
            });
        }

        internal Ribbon Ribbon { get; set; }

        public RibbonCollection<RibbonGroup> Groups { get; }

        public string Key { get; set; } = "";

        public string Text
        {
            get { return Button.Text; }
            set { Button.Text = value; }
        }

        public bool Enabled
        {
            get { return enabled; }
            set { enabled = value; Button.Enabled = value; }
        }

        public bool Selected
        {
            get { return Ribbon != null && Ribbon.SelectedTab == this; }
            set
            {
                if (value && Ribbon != null)
                    Ribbon.SelectedTab = this;
            }
        }
    }

    /// <summary>
    /// A group box on a tab: its commands in a row with the group's caption beneath.
    /// </summary>
    internal sealed class RibbonGroupPanel : Panel
    {
        private readonly FlatRenderer renderer = new FlatRenderer();
        internal readonly ToolStrip Strip;
        internal readonly Label Caption = new Label { Dock = DockStyle.Bottom, Height = 17, TextAlign = ContentAlignment.MiddleCenter };

        internal RibbonGroupPanel()
        {
            Strip = new ToolStrip { GripStyle = ToolStripGripStyle.Hidden, Dock = DockStyle.None, AutoSize = false, CanOverflow = false, Location = new Point(2, 2), Height = 54, Renderer = renderer, ShowItemToolTips = false, Font = DefaultFont };
            Controls.Add(Strip);
            Controls.Add(Caption);
            Height = 76;
            Margin = new Padding(2, 0, 2, 0);
            Strip.ItemAdded += (s, e) => FitWidth();
            Strip.LayoutCompleted += (s, e) => FitWidth();
            Caption.TextChanged += (s, e) => FitWidth();
        }

        internal void SetColors(Color back, Color baseColor)
        {
            BackColor = back;
            Strip.BackColor = back;
            renderer.CheckedColor = back;
            Caption.BackColor = Color.FromArgb(baseColor.R + (255 - baseColor.R) * 4 / 10, baseColor.G + (255 - baseColor.G) * 4 / 10, baseColor.B + (255 - baseColor.B) * 4 / 10);
            Caption.ForeColor = RibbonColors.TextOn(Caption.BackColor);
        }

        internal void FitWidth()
        {
            int width = Strip.Padding.Horizontal + 4;
            foreach (ToolStripItem item in Strip.Items)
                if (item.Available)
                    width += item.GetPreferredSize(Size.Empty).Width + item.Margin.Horizontal;
            Width = Math.Max(width, TextRenderer.MeasureText(Caption.Text, Caption.Font).Width + 8) + 4;
            if (Strip.Width != width)
            {
                // Items shown after the last layout get their place only in a layout at the new width.
                Strip.Width = width;
                Strip.PerformLayout();
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            using (Pen pen = new Pen(Color.FromArgb(100, Color.Black)))
                e.Graphics.DrawRectangle(pen, 0, 0, Width - 1, Height - 1);
        }
    }

    public class RibbonGroup : Component
    {
        internal readonly RibbonGroupPanel Panel = new RibbonGroupPanel();
        private bool visible = true;

        public RibbonGroup()
        {
            Commands = new RibbonCollection<CommandBase>(command => Panel.Strip.Items.Add(command.CreateItem(CommandPlace.Group, () => Tab?.Ribbon)));
        }

        internal RibbonTab Tab { get; set; }

        public RibbonCollection<CommandBase> Commands { get; }

        public string Key { get; set; } = "";

        public string Text
        {
            get { return Panel.Caption.Text; }
            set { Panel.Caption.Text = value; }
        }

        public bool Visible
        {
            get { return visible; }
            set { visible = value; Panel.Visible = value; }
        }
    }

    /// <summary>
    /// A pop-up menu of commands, shown on a right-click over the controls given to Ribbon.SetContextMenu.
    /// </summary>
    public class RibbonContextMenu : Component
    {
        private readonly ContextMenuStrip strip = new ContextMenuStrip();

        public RibbonContextMenu()
        {
            Commands = new RibbonCollection<CommandBase>(command => strip.Items.Add(command.CreateItem(CommandPlace.Menu, () => Ribbon)));
        }

        public RibbonContextMenu(IContainer container) : this()
        {
            container?.Add(this);
        }

        internal Ribbon Ribbon { get; set; }

        public RibbonCollection<CommandBase> Commands { get; }

        internal void AttachTo(Control control)
        {
            // A composite control may pass its child's MouseUp on as its own: the menu opens once.
            control.MouseUp += (s, e) =>
            {
                if (e.Button == MouseButtons.Right && !strip.Visible)
                    strip.Show(Cursor.Position);
            };
            control.ControlAdded += (s, e) => AttachTo(e.Control);
            foreach (Control child in control.Controls)
                AttachTo(child);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                strip.Dispose();
            base.Dispose(disposing);
        }
    }

    /// <summary>
    /// The bar at the bottom of the window: LeftPanelCommands on the left, RightPanelCommands on the right.
    /// </summary>
    public class RibbonStatusBar : Control
    {
        private readonly StatusStrip strip = new StatusStrip { Dock = DockStyle.Fill, SizingGrip = false, RenderMode = ToolStripRenderMode.System };
        private readonly ToolStripStatusLabel spring = new ToolStripStatusLabel { Spring = true };
        private Office2007ColorScheme colorScheme = Office2007ColorScheme.Blue;
        private Color customColor = Color.Empty;

        public RibbonStatusBar()
        {
            strip.Renderer = new FlatRenderer();
            strip.Items.Add(spring);
            LeftPanelCommands = new RibbonCollection<CommandBase>(command => strip.Items.Insert(strip.Items.IndexOf(spring), command.CreateItem(CommandPlace.StatusBar, () => null)));
            RightPanelCommands = new RibbonCollection<CommandBase>(command => strip.Items.Add(command.CreateItem(CommandPlace.StatusBar, () => null)));
            Controls.Add(strip);
            Dock = DockStyle.Bottom;
            Height = 24;
            ApplyColors();
        }

        public RibbonCollection<CommandBase> LeftPanelCommands { get; }

        public RibbonCollection<CommandBase> RightPanelCommands { get; }

        public Office2007ColorScheme Office2007ColorScheme
        {
            get { return colorScheme; }
            set { colorScheme = value; ApplyColors(); }
        }

        public Color Office2007CustomColor
        {
            get { return customColor; }
            set { customColor = value; ApplyColors(); }
        }

        private void ApplyColors()
        {
            Color baseColor = RibbonColors.Base(colorScheme, customColor);
            strip.BackColor = baseColor;
            strip.ForeColor = RibbonColors.TextOn(baseColor);
            strip.Invalidate();
        }
    }
}
