// Stand-in for the Janus Systems command bars (Janus.Windows.UI.CommandBars): menus and context menus built on WinForms ToolStrips.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Janus.Windows.Common;
using Janus.Windows.UI;

namespace Janus.Windows.UI.CommandBars
{
    public enum CommandBarType { ToolBar, Menu }

    public enum CommandStyle { Default, Image, Text, TextImage }

    public enum CommandType { Command, Separator }

    public delegate void CommandEventHandler(object sender, CommandEventArgs e);

    public class CommandEventArgs : EventArgs
    {
        public CommandEventArgs(UICommand command)
        {
            Command = command;
        }

        public UICommand Command { get; }
    }

    /// <summary>
    /// A list with AddRange that reports every change to its owner.
    /// </summary>
    public class CommandCollection<T> : Collection<T>
    {
        internal event Action Changed;

        public void AddRange(T[] items)
        {
            foreach (T item in items)
                Items.Add(item);
            Changed?.Invoke();
        }

        protected override void InsertItem(int index, T item)
        {
            base.InsertItem(index, item);
            Changed?.Invoke();
        }

        protected override void SetItem(int index, T item)
        {
            base.SetItem(index, item);
            Changed?.Invoke();
        }

        protected override void RemoveItem(int index)
        {
            base.RemoveItem(index);
            Changed?.Invoke();
        }

        protected override void ClearItems()
        {
            base.ClearItems();
            Changed?.Invoke();
        }
    }

    public class UICommandCollection : CommandCollection<UICommand>
    {
        /// <summary>
        /// The command with that key, or null.
        /// </summary>
        public UICommand this[string key]
        {
            get
            {
                foreach (UICommand command in this)
                    if (command.Key == key)
                        return command;
                return null;
            }
        }
    }

    /// <summary>
    /// A command. Those in the manager's Commands are the masters; the commands placed in bars and
    /// context menus are links with the same Key, shown with their master's Text, Icon, Enabled and Visible.
    /// </summary>
    public class UICommand : Component
    {
        private string text;
        private Icon icon;
        private InheritableBoolean enabled;
        private InheritableBoolean visible;

        public UICommand()
        {
            Commands.Changed += OnChanged;
        }

        public UICommand(string key) : this()
        {
            Key = key;
        }

        internal event Action Changed;

        public string Key { get; set; }
        public string Name { get; set; }
        public string ToolTipText { get; set; }
        /// <summary>
        /// ImageIndex is only stored in this stub, and a command's picture comes only from Icon.
        /// Janus instead takes the image from the manager's image list by this index.
        /// </summary>
        public int ImageIndex { get; set; }
        public Shortcut Shortcut { get; set; }
        /// <summary>
        /// CommandStyle, and the manager's CommandsStyle, are only stored. BuildItems always shows
        /// the text and, when there is an Icon, the image. Janus uses this setting to choose
        /// between text, image or both.
        /// </summary>
        public CommandStyle CommandStyle { get; set; }
        public CommandType CommandType { get; set; }
        public UICommandCollection Commands { get; } = new UICommandCollection();

        public string Text
        {
            get { return text; }
            set { text = value; OnChanged(); }
        }

        public Icon Icon
        {
            get { return icon; }
            set { icon = value; OnChanged(); }
        }

        public InheritableBoolean Enabled
        {
            get { return enabled; }
            set { enabled = value; OnChanged(); }
        }

        public InheritableBoolean Visible
        {
            get { return visible; }
            set { visible = value; OnChanged(); }
        }

        private void OnChanged()
        {
            Changed?.Invoke();
        }
    }

    /// <summary>
    /// Owns the master commands and raises CommandClick, once per click, for every command clicked in
    /// its bars and context menus, and for a master's Shortcut pressed in the ContainerControl form.
    /// </summary>
    public class UICommandManager : Component, ISupportInitialize
    {
        private System.Windows.Forms.ContainerControl containerControl;
        private VisualStyleManager visualStyleManager;

        public UICommandManager()
        {
            Commands.Changed += () =>
            {
                foreach (UICommand command in Commands)
                {
                    command.Changed -= OnCommandsChanged;
                    command.Changed += OnCommandsChanged;
                }
                OnCommandsChanged();
            };
            CommandBars.Changed += AttachBars;
        }

        public UICommandManager(IContainer container) : this()
        {
            container?.Add(this);
        }

        public event CommandEventHandler CommandClick;

        /// <summary>
        /// Raised when a master command or the list of masters changes, so that bars and menus refresh.
        /// </summary>
        internal event Action CommandsChanged;

        public UICommandCollection Commands { get; } = new UICommandCollection();
        public CommandCollection<UICommandBar> CommandBars { get; } = new CommandCollection<UICommandBar>();
        public CommandCollection<UIContextMenu> ContextMenus { get; } = new CommandCollection<UIContextMenu>();
        public UIContextMenu EditContextMenu { get; } = new UIContextMenu();

        public UIRebar TopRebar { get; set; }
        public UIRebar BottomRebar { get; set; }
        public UIRebar LeftRebar { get; set; }
        public UIRebar RightRebar { get; set; }

        /// <summary>
        /// AllowCustomize, ShowCustomizeButton, AlwaysShowFullMenus, LockCommandBars and
        /// ShowQuickCustomizeMenu are only stored here. Nothing in this stub reads them, and it has
        /// no customizing or bar moving. Janus uses these settings for those features.
        /// </summary>
        public InheritableBoolean AllowCustomize { get; set; }
        public InheritableBoolean ShowCustomizeButton { get; set; }
        public bool AlwaysShowFullMenus { get; set; }
        public bool LockCommandBars { get; set; }
        public bool ShowQuickCustomizeMenu { get; set; }
        public CommandStyle CommandsStyle { get; set; }
        public Guid Id { get; set; }
        public OfficeColorScheme OfficeColorScheme { get; set; }

        public VisualStyleManager VisualStyleManager
        {
            get { return visualStyleManager; }
            set { visualStyleManager = value; AttachBars(); }
        }

        /// <summary>
        /// The form whose keys are watched for the commands' shortcuts.
        /// </summary>
        public System.Windows.Forms.ContainerControl ContainerControl
        {
            get { return containerControl; }
            set
            {
                if (containerControl != null)
                    containerControl.KeyDown -= ContainerKeyDown;
                containerControl = value;
                if (containerControl == null)
                    return;
                if (containerControl is Form form)
                    form.KeyPreview = true;
                containerControl.KeyDown += ContainerKeyDown;
            }
        }

        private void AttachBars()
        {
            foreach (UICommandBar bar in CommandBars)
                visualStyleManager?.Attach(bar);
        }

        private void OnCommandsChanged()
        {
            CommandsChanged?.Invoke();
        }

        private void ContainerKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Handled || e.KeyData == Keys.None)
                return;
            foreach (UICommand command in Commands)
            {
                if ((Keys)command.Shortcut == e.KeyData && command.CommandType != CommandType.Separator && IsEnabled(command) && command.Visible != InheritableBoolean.False)
                {
                    e.Handled = true;
                    OnCommandClick(command);
                    return;
                }
            }
        }

        /// <summary>
        /// The master command of a link, or the link itself when it has no master.
        /// </summary>
        internal UICommand Master(UICommand link)
        {
            return Commands[link.Key] ?? link;
        }

        internal static bool IsEnabled(UICommand command)
        {
            return command.Enabled != InheritableBoolean.False;
        }

        internal void OnCommandClick(UICommand link)
        {
            CommandClick?.Invoke(this, new CommandEventArgs(Master(link)));
        }

        /// <summary>
        /// Builds menu items for links: their masters' text and icon, disabled and hidden as their
        /// masters say, with sub-menus for commands that hold commands. Separators next to nothing
        /// visible are left out.
        /// </summary>
        internal static ToolStripItem[] BuildItems(UICommandManager manager, IEnumerable<UICommand> links)
        {
            List<ToolStripItem> items = new List<ToolStripItem>();
            bool lastWasSeparator = true;
            foreach (UICommand link in links)
            {
                UICommand master = manager != null ? manager.Master(link) : link;
                if (link.Visible == InheritableBoolean.False || master.Visible == InheritableBoolean.False)
                    continue;
                if (link.CommandType == CommandType.Separator || master.CommandType == CommandType.Separator)
                {
                    if (!lastWasSeparator)
                        items.Add(new ToolStripSeparator());
                    lastWasSeparator = true;
                    continue;
                }
                lastWasSeparator = false;
                ToolStripMenuItem item = new ToolStripMenuItem(string.IsNullOrEmpty(link.Text) ? master.Text : link.Text);
                item.ToolTipText = master.ToolTipText;
                item.Enabled = IsEnabled(link) && IsEnabled(master);
                if (master.Icon != null)
                    item.Image = master.Icon.ToBitmap();
                UICommandCollection children = link.Commands.Count > 0 ? link.Commands : master.Commands;
                if (children.Count > 0)
                {
                    item.DropDown.Font = Control.DefaultFont;
                    item.DropDownItems.AddRange(BuildItems(manager, children));
                }
                else
                    item.Click += (s, e) => manager?.OnCommandClick(master);
                items.Add(item);
            }
            if (items.Count > 0 && items[items.Count - 1] is ToolStripSeparator)
                items.RemoveAt(items.Count - 1);
            return items.ToArray();
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
            OnCommandsChanged();
            AttachBars();
        }
    }

    /// <summary>
    /// A command bar: its commands as a row of clickable menu items (wrapping when they don't fit).
    /// </summary>
    public class UICommandBar : MenuStrip, ISupportInitialize, IColorSchemeClient
    {
        private UICommandManager commandManager;

        public UICommandBar()
        {
            Dock = DockStyle.Top;
            Font = DefaultFont;
            Padding = new Padding(2, 1, 0, 1);
            LayoutStyle = ToolStripLayoutStyle.Flow;
            Commands.Changed += Rebuild;
        }

        /// <summary>
        /// CommandBarType is only stored. A ToolBar bar is built from menu items, just like a Menu
        /// bar, whereas Janus draws toolbars as buttons.
        /// </summary>
        public CommandBarType CommandBarType { get; set; }
        public UICommandCollection Commands { get; } = new UICommandCollection();
        public string Key { get; set; }
        public OfficeColorScheme OfficeColorScheme { get; set; }
        public int RowIndex { get; set; }

        public UICommandManager CommandManager
        {
            get { return commandManager; }
            set
            {
                if (commandManager != null)
                    commandManager.CommandsChanged -= Rebuild;
                commandManager = value;
                if (commandManager != null)
                    commandManager.CommandsChanged += Rebuild;
                Rebuild();
            }
        }

        private void Rebuild()
        {
            SuspendLayout();
            Items.Clear();
            Items.AddRange(UICommandManager.BuildItems(commandManager, Commands));
            ResumeLayout();
        }

        void IColorSchemeClient.ApplyColorScheme(Color baseColor, Color tint)
        {
            RenderMode = ToolStripRenderMode.System;
            BackColor = tint;
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
            Rebuild();
        }
    }

    /// <summary>
    /// A docked strip holding command bars; it is as tall (or wide) as its bars, and empty without them.
    /// </summary>
    public class UIRebar : Panel, ISupportInitialize
    {
        public UIRebar()
        {
            CommandBars.Changed += () =>
            {
                foreach (UICommandBar bar in CommandBars)
                    if (!Controls.Contains(bar))
                        Controls.Add(bar);
            };
        }

        public UICommandManager CommandManager { get; set; }
        public CommandCollection<UICommandBar> CommandBars { get; } = new CommandCollection<UICommandBar>();
        public OfficeColorScheme OfficeColorScheme { get; set; }

        protected override void OnLayout(LayoutEventArgs levent)
        {
            base.OnLayout(levent);
            int size = 0;
            bool vertical = Dock == DockStyle.Left || Dock == DockStyle.Right;
            foreach (Control control in Controls)
                if (control.Visible)
                    size += vertical ? control.Width : control.Height;
            if (vertical && Width != size)
                Width = size;
            else if (!vertical && Height != size)
                Height = size;
        }

        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            e.Control.Dock = Dock == DockStyle.Left || Dock == DockStyle.Right ? DockStyle.Left : DockStyle.Top;
            e.Control.SizeChanged += (s, a) => PerformLayout();
            PerformLayout();
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
            PerformLayout();
        }
    }

    /// <summary>
    /// A drop-down menu of commands; clicking one raises the manager's CommandClick.
    /// </summary>
    public class UIContextMenu : Component, ISupportInitialize
    {
        private readonly ContextMenuStrip strip = new ContextMenuStrip { Font = Control.DefaultFont };

        public UICommandManager CommandManager { get; set; }
        public UICommandCollection Commands { get; } = new UICommandCollection();
        public string Key { get; set; }
        public InheritableBoolean UseThemes { get; set; }
        public VisualStyle VisualStyle { get; set; }

        /// <summary>
        /// Drops the menu at a point of a control, built from the current state of the commands.
        /// </summary>
        internal void Show(Control control, Point point)
        {
            strip.Items.Clear();
            strip.Items.AddRange(UICommandManager.BuildItems(CommandManager, Commands));
            if (strip.Items.Count > 0)
                strip.Show(control, point);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                strip.Dispose();
            base.Dispose(disposing);
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }
}
