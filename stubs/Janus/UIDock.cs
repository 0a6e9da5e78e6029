// Stand-in for the Janus Systems docking panels (Janus.Windows.UI.Dock): panel manager, panel groups, panels.
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Janus.Windows.Common;

namespace Janus.Windows.UI.Dock
{
    /// <summary>
    /// VerticalTiles shows the group's open panels one above the other; OutlookNavigator shows the selected
    /// panel with a button per panel at the bottom, and the user's pick raises GroupSelectedPanelChanged.
    /// </summary>
    public enum PanelGroupStyle { VerticalTiles, OutlookNavigator }

    public delegate void GroupSelectedPanelChangedEventHandler(object sender, GroupSelectedPanelChangedEventArgs e);

    public class GroupSelectedPanelChangedEventArgs : EventArgs
    {
        public GroupSelectedPanelChangedEventArgs(UIPanelBase selectedPanel)
        {
            SelectedPanel = selectedPanel;
        }

        public UIPanelBase SelectedPanel { get; }
    }

    public class UIPanelCollection<T> : Collection<T>
    {
        private readonly Action<T> added;

        internal UIPanelCollection(Action<T> added)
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

    /// <summary>
    /// A panel or panel group. Closed hides it (Visible false) until it is opened again.
    /// </summary>
    public abstract class UIPanelBase : Control
    {
        internal const int CaptionHeight = 24;
        private bool closed;

        protected UIPanelBase()
        {
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint, true);
        }

        public bool Closed
        {
            get { return closed; }
            set
            {
                closed = value;
                Visible = !value;
                Parent?.PerformLayout();
            }
        }

        internal Color CaptionColor { get; set; } = Color.SteelBlue;

        internal Color PaneColor { get; set; } = Color.FromArgb(197, 217, 232);

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            Invalidate();
            Parent?.Invalidate();
        }

        internal void DrawCaption(Graphics g, string text, Rectangle r)
        {
            using (SolidBrush brush = new SolidBrush(CaptionColor))
                g.FillRectangle(brush, r);
            using (Font font = new Font(Font, FontStyle.Bold))
                TextRenderer.DrawText(g, text, font, new Rectangle(r.X + 6, r.Y, r.Width - 6, r.Height), TextOn(CaptionColor), TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
        }

        internal static Color TextOn(Color c)
        {
            return c.R * 299 + c.G * 587 + c.B * 114 < 140000 ? Color.White : Color.Black;
        }
    }

    /// <summary>
    /// A panel; its content is its InnerContainer, which fills it (below a caption when its group tiles
    /// several panels).
    /// </summary>
    public class UIPanel : UIPanelBase
    {
        private UIPanelInnerContainer innerContainer;
        private bool showCaption;

        public UIPanelInnerContainer InnerContainer
        {
            get { return innerContainer; }
            set
            {
                if (innerContainer != null)
                    Controls.Remove(innerContainer);
                innerContainer = value;
                if (value != null)
                    Controls.Add(value);
                PerformLayout();
            }
        }

        internal bool ShowCaption
        {
            get { return showCaption; }
            set
            {
                showCaption = value;
                PerformLayout();
                Invalidate();
            }
        }

        protected override void OnLayout(LayoutEventArgs e)
        {
            base.OnLayout(e);
            int top = showCaption ? CaptionHeight - 4 : 0;
            if (innerContainer != null)
                innerContainer.Bounds = new Rectangle(0, top, Width, Math.Max(0, Height - top));
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (showCaption)
                DrawCaption(e.Graphics, Text, new Rectangle(0, 0, Width, CaptionHeight - 4));
        }
    }

    public class UIPanelInnerContainer : Panel
    {
    }

    /// <summary>
    /// A group of panels under a caption (the group's Text; the selected panel's Text for a navigator).
    /// </summary>
    public class UIPanelGroup : UIPanelBase, IColorSchemeClient
    {
        private const int ButtonHeight = 30;
        private PanelGroupStyle groupStyle;
        private UIPanelBase selectedPanel;

        public UIPanelGroup()
        {
            Panels = new UIPanelCollection<UIPanelBase>(AddPanel);
        }

        internal UIPanelManager Manager { get; set; }

        public UIPanelCollection<UIPanelBase> Panels { get; }

        public PanelGroupStyle GroupStyle
        {
            get { return groupStyle; }
            set { groupStyle = value; UpdatePanels(); }
        }

        /// <summary>
        /// Selects one of the group's own panels (other values are ignored). Setting it raises no event.
        /// </summary>
        public UIPanelBase SelectedPanel
        {
            get { return selectedPanel; }
            set
            {
                if (value != null && Panels.Contains(value))
                {
                    selectedPanel = value;
                    UpdatePanels();
                }
            }
        }

        void IColorSchemeClient.ApplyColorScheme(Color baseColor, Color tint)
        {
            CaptionColor = baseColor;
            PaneColor = tint;
            foreach (UIPanelBase panel in Panels)
            {
                panel.CaptionColor = baseColor;
                panel.PaneColor = tint;
                panel.BackColor = tint;
                panel.Invalidate();
            }
            Invalidate();
        }

        private void AddPanel(UIPanelBase panel)
        {
            Controls.Add(panel);
            if (selectedPanel == null)
                selectedPanel = panel;
            UpdatePanels();
        }

        private void UpdatePanels()
        {
            foreach (UIPanelBase panel in Panels)
            {
                if (groupStyle == PanelGroupStyle.OutlookNavigator)
                    panel.Visible = panel == selectedPanel;
                else if (panel is UIPanel p)
                    p.ShowCaption = Panels.Count > 1;
            }
            PerformLayout();
            Invalidate();
        }

        protected override void OnLayout(LayoutEventArgs e)
        {
            Rectangle area = new Rectangle(0, CaptionHeight, Width, Math.Max(0, Height - CaptionHeight));
            if (groupStyle == PanelGroupStyle.OutlookNavigator)
            {
                area.Height = Math.Max(0, area.Height - ButtonHeight * Panels.Count);
                foreach (UIPanelBase panel in Panels)
                    panel.Bounds = area;
                return;
            }
            int open = 0;
            foreach (UIPanelBase panel in Panels)
                if (!panel.Closed)
                    open++;
            int y = area.Y, index = 0;
            foreach (UIPanelBase panel in Panels)
            {
                if (panel.Closed)
                    continue;
                int bottom = area.Y + area.Height * ++index / open;
                panel.Bounds = new Rectangle(0, y, Width, bottom - y);
                y = bottom;
            }
        }

        private Rectangle ButtonBounds(int index)
        {
            return new Rectangle(0, Height - ButtonHeight * (Panels.Count - index), Width, ButtonHeight);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            bool navigator = groupStyle == PanelGroupStyle.OutlookNavigator;
            DrawCaption(e.Graphics, navigator ? selectedPanel?.Text ?? Text : Text, new Rectangle(0, 0, Width, CaptionHeight));
            if (!navigator)
                return;
            for (int i = 0; i < Panels.Count; i++)
            {
                Rectangle r = ButtonBounds(i);
                bool selected = Panels[i] == selectedPanel;
                Color back = selected ? CaptionColor : PaneColor;
                using (SolidBrush brush = new SolidBrush(back))
                    e.Graphics.FillRectangle(brush, r);
                e.Graphics.DrawLine(SystemPens.ControlDark, r.Left, r.Top, r.Right, r.Top);
                using (Font font = new Font(Font, FontStyle.Bold))
                    TextRenderer.DrawText(e.Graphics, Panels[i].Text, font, new Rectangle(r.X + 12, r.Y, r.Width - 12, r.Height), TextOn(back), TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
            }
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            if (groupStyle != PanelGroupStyle.OutlookNavigator || e.Button != MouseButtons.Left)
                return;
            for (int i = 0; i < Panels.Count; i++)
            {
                if (ButtonBounds(i).Contains(e.Location) && Panels[i] != selectedPanel)
                {
                    SelectedPanel = Panels[i];
                    Manager?.RaiseGroupSelectedPanelChanged(this, Panels[i]);
                    return;
                }
            }
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            Cursor = groupStyle == PanelGroupStyle.OutlookNavigator && e.Y >= ButtonBounds(0).Top ? Cursors.Hand : Cursors.Default;
        }
    }

    /// <summary>
    /// Puts its panel groups on the ContainerControl, each docked as the group's Dock says; groups added
    /// later are docked after (inside) the earlier ones and the form's other docked controls.
    /// </summary>
    public class UIPanelManager : Component
    {
        private VisualStyleManager visualStyleManager;

        public UIPanelManager()
        {
            Panels = new UIPanelCollection<UIPanelGroup>(group =>
            {
                group.Manager = this;
                ContainerControl?.Controls.Add(group);
                group.BringToFront();
                visualStyleManager?.Attach(group);
            });
        }

        public UIPanelManager(IContainer container) : this()
        {
            container?.Add(this);
        }

        public ContainerControl ContainerControl { get; set; }

        public UIPanelCollection<UIPanelGroup> Panels { get; }

        public VisualStyleManager VisualStyleManager
        {
            get { return visualStyleManager; }
            set
            {
                visualStyleManager = value;
                foreach (UIPanelGroup group in Panels)
                    value?.Attach(group);
            }
        }

        public event GroupSelectedPanelChangedEventHandler GroupSelectedPanelChanged;

        internal void RaiseGroupSelectedPanelChanged(UIPanelGroup group, UIPanelBase panel)
        {
            GroupSelectedPanelChanged?.Invoke(group, new GroupSelectedPanelChangedEventArgs(panel));
        }
    }
}
