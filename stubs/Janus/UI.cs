// Stand-in for the Janus Systems UI controls: the shared enums of Janus.Windows.UI and the tab control of Janus.Windows.UI.Tab.
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Windows.Forms;

namespace Janus.Windows.UI
{
    public enum InheritableBoolean { Default, True, False }

    public enum OfficeColorScheme { Blue, Silver, Black, Custom }

    public enum VisualStyle { Standard, VS2005, Office2003, Office2007 }

    public enum Appearance { Normal, Flat, FlatBorderless }
}

namespace Janus.Windows.UI.Tab
{
    public enum PageBorder { Full, None }

    /// <summary>
    /// A page of a UITab: a plain container, shown only while it is the selected page.
    /// </summary>
    public class UITabPage : Panel
    {
        public string Key { get; set; }
    }

    public class UITabPageCollection : Collection<UITabPage>
    {
        private readonly UITab owner;

        internal UITabPageCollection(UITab owner)
        {
            this.owner = owner;
        }

        public void AddRange(UITabPage[] pages)
        {
            foreach (UITabPage page in pages)
                Add(page);
        }

        protected override void InsertItem(int index, UITabPage item)
        {
            base.InsertItem(index, item);
            owner.PageAdded(item);
        }

        protected override void RemoveItem(int index)
        {
            UITabPage page = this[index];
            base.RemoveItem(index);
            owner.PageRemoved(page);
        }
    }

    /// <summary>
    /// Tab control: a row of tab headers (hidden with ShowTabs = false) over the selected page.
    /// The first page is selected by default.
    /// </summary>
    public class UITab : Control, ISupportInitialize
    {
        private readonly ToolStrip headers = new ToolStrip { Dock = DockStyle.Top, GripStyle = ToolStripGripStyle.Hidden, CanOverflow = false };
        private UITabPage selectedTab;
        private bool showTabs = true;

        public UITab()
        {
            TabPages = new UITabPageCollection(this);
            Controls.Add(headers);
        }

        public UITabPageCollection TabPages { get; }

        public int FirstTabOffset { get; set; }
        public PageBorder PageBorder { get; set; }
        public bool UseThemes { get; set; }

        public bool ShowTabs
        {
            get { return showTabs; }
            set { showTabs = headers.Visible = value; }
        }

        public UITabPage SelectedTab
        {
            get { return selectedTab; }
            set
            {
                if (value == null || !TabPages.Contains(value))
                    return;
                selectedTab = value;
                foreach (UITabPage page in TabPages)
                    page.Visible = page == value;
                foreach (ToolStripButton button in headers.Items)
                    button.Checked = button.Tag == value;
                value.BringToFront();
            }
        }

        internal void PageAdded(UITabPage page)
        {
            page.Dock = DockStyle.Fill;
            Controls.Add(page);
            page.BringToFront();
            ToolStripButton button = new ToolStripButton(page.Text) { Tag = page };
            button.Click += (s, e) => SelectedTab = page;
            page.TextChanged += (s, e) => button.Text = page.Text;
            headers.Items.Add(button);
            if (selectedTab == null)
                SelectedTab = page;
            else
                page.Visible = false;
        }

        internal void PageRemoved(UITabPage page)
        {
            Controls.Remove(page);
            foreach (ToolStripItem button in headers.Items)
                if (button.Tag == page)
                {
                    headers.Items.Remove(button);
                    break;
                }
            if (selectedTab == page)
            {
                selectedTab = null;
                if (TabPages.Count > 0)
                    SelectedTab = TabPages[0];
            }
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }
}
