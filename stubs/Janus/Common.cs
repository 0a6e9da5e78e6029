// Stand-in for the Janus Systems common components (Janus.Windows.Common): colour schemes, the style manager and super tips.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Janus.Windows.Common
{
    public enum OfficeColorScheme { Blue, Silver, Black, Custom }

    public enum VisualStyle { Standard, VS2005, Office2003, Office2007 }

    /// <summary>
    /// A control that applies a colour scheme itself; other attached controls get a tinted BackColor.
    /// </summary>
    internal interface IColorSchemeClient
    {
        void ApplyColorScheme(Color baseColor, Color tint);
    }

    /// <summary>
    /// A named set of colours. Office2007CustomColor and OfficeCustomColor are the same value.
    /// </summary>
    public class JanusColorScheme
    {
        public string Name { get; set; }
        public OfficeColorScheme OfficeColorScheme { get; set; }
        public VisualStyle VisualStyle { get; set; }
        public bool UseThemes { get; set; }
        public Color OfficeCustomColor { get; set; }

        public Color Office2007CustomColor
        {
            get { return OfficeCustomColor; }
            set { OfficeCustomColor = value; }
        }

        public Color ActiveCaptionColor { get; set; }
        public Color ActiveCaptionTextColor { get; set; }
        public Color ControlColor { get; set; }
        public Color ControlDarkColor { get; set; }
        public Color ControlTextColor { get; set; }
        public Color DisabledColor { get; set; }
        public Color GrayTextColor { get; set; }
        public Color HighlightColor { get; set; }
        public Color HighlightTextColor { get; set; }
        public Color InfoColor { get; set; }
        public Color InfoTextColor { get; set; }
        public Color MenuColor { get; set; }
        public Color MenuTextColor { get; set; }
        public Color WindowColor { get; set; }
        public Color WindowTextColor { get; set; }

        /// <summary>
        /// The scheme's main colour: its custom colour for Custom schemes, else the Office tone.
        /// </summary>
        internal Color BaseColor
        {
            get
            {
                switch (OfficeColorScheme)
                {
                    case OfficeColorScheme.Custom: return OfficeCustomColor;
                    case OfficeColorScheme.Silver: return Color.FromArgb(208, 212, 221);
                    case OfficeColorScheme.Black: return Color.FromArgb(83, 83, 83);
                    default: return Color.FromArgb(191, 219, 255);
                }
            }
        }
    }

    public class JanusColorSchemeCollection : Collection<JanusColorScheme>
    {
        /// <summary>
        /// The scheme with that name, or null.
        /// </summary>
        public JanusColorScheme this[string name]
        {
            get
            {
                foreach (JanusColorScheme scheme in this)
                    if (string.Equals(scheme.Name, name, StringComparison.OrdinalIgnoreCase))
                        return scheme;
                return null;
            }
        }
    }

    /// <summary>
    /// Holds named colour schemes; setting DefaultColorScheme re-tints every attached control.
    /// An unknown name leaves the colours unchanged.
    /// </summary>
    public class VisualStyleManager : Component
    {
        private readonly List<Control> controls = new List<Control>();
        private string defaultColorScheme;

        public VisualStyleManager()
        {
        }

        public VisualStyleManager(IContainer container) : this()
        {
            container?.Add(this);
        }

        public JanusColorSchemeCollection ColorSchemes { get; } = new JanusColorSchemeCollection();

        public string DefaultColorScheme
        {
            get { return defaultColorScheme; }
            set
            {
                defaultColorScheme = value;
                foreach (Control control in controls)
                    Apply(control);
            }
        }

        /// <summary>
        /// Links a control to this manager and gives it the current scheme's colours.
        /// </summary>
        internal void Attach(Control control)
        {
            if (control == null)
                return;
            if (!controls.Contains(control))
            {
                controls.Add(control);
                control.Disposed += (s, e) => controls.Remove(control);
            }
            Apply(control);
        }

        private void Apply(Control control)
        {
            JanusColorScheme scheme = defaultColorScheme == null ? null : ColorSchemes[defaultColorScheme];
            if (scheme == null || scheme.BaseColor.IsEmpty)
                return;
            Color baseColor = scheme.BaseColor;
            // A light tone of the scheme colour, readable behind black text.
            Color tint = Color.FromArgb(baseColor.R + (255 - baseColor.R) * 7 / 10, baseColor.G + (255 - baseColor.G) * 7 / 10, baseColor.B + (255 - baseColor.B) * 7 / 10);
            if (control is IColorSchemeClient client)
                client.ApplyColorScheme(baseColor, tint);
            else
                control.BackColor = tint;
        }
    }

    public class SuperTipSettings
    {
        public string HeaderText { get; set; }
        public string Text { get; set; }
        public object ImageListProvider { get; set; }
    }

    /// <summary>
    /// Shows a tooltip with a bold header (HeaderText) over the text for each control given a tip.
    /// </summary>
    public class JanusSuperTip : Component
    {
        private readonly Dictionary<Control, ToolTip> tips = new Dictionary<Control, ToolTip>();
        private int autoPopDelay = 5000;
        private bool showAlways;

        public JanusSuperTip()
        {
        }

        public JanusSuperTip(IContainer container) : this()
        {
            container?.Add(this);
        }

        public ImageList ImageList { get; set; }

        public int AutoPopDelay
        {
            get { return autoPopDelay; }
            set
            {
                autoPopDelay = value;
                foreach (ToolTip tip in tips.Values)
                    tip.AutoPopDelay = value;
            }
        }

        public bool ShowAlways
        {
            get { return showAlways; }
            set
            {
                showAlways = value;
                foreach (ToolTip tip in tips.Values)
                    tip.ShowAlways = value;
            }
        }

        public void SetSuperTip(Control control, SuperTipSettings settings)
        {
            ToolTip tip;
            if (tips.TryGetValue(control, out tip))
            {
                tip.Dispose();
                tips.Remove(control);
            }
            if (settings == null)
                return;
            tip = new ToolTip { AutoPopDelay = autoPopDelay, ShowAlways = showAlways, ToolTipTitle = settings.HeaderText ?? "" };
            tip.SetToolTip(control, settings.Text);
            tips[control] = tip;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                foreach (ToolTip tip in tips.Values)
                    tip.Dispose();
                tips.Clear();
            }
            base.Dispose(disposing);
        }
    }
}
