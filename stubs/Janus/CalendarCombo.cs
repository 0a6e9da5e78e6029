// Stand-in for the Janus Systems date picker (Janus.Windows.CalendarCombo), built on a WinForms DateTimePicker.
using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace Janus.Windows.CalendarCombo
{
    public enum DateFormat { Short, Long, Custom }

    public enum OfficeColorScheme { Blue, Silver, Black, Custom }

    public enum VisualStyle { Standard, VS2005, Office2003, Office2007 }

    /// <summary>
    /// Settings of the drop-down calendar (stored only).
    /// </summary>
    public class DropDownCalendar
    {
        public DateTime FirstMonth { get; set; }
        public OfficeColorScheme OfficeColorScheme { get; set; }
        public bool Visible { get; set; }
        public VisualStyle VisualStyle { get; set; }
    }

    /// <summary>
    /// Date (or, with ShowUpDown and a custom format, time) picker. Value keeps the full DateTime,
    /// seconds included, whatever the format shows. A Value below MinDate, or a MinDate above the
    /// Value, moves the Value up to MinDate instead of throwing; the inner picker keeps its full
    /// range, because Mono's picker throws when a date typed into it falls below its own MinDate,
    /// so a typed date below MinDate is raised the same way. IsNullDate shows an empty box while
    /// Value keeps the last date. With ShowNullButton the box's check box clears and restores the date.
    /// </summary>
    public class CalendarCombo : Control
    {
        private readonly DateTimePicker picker = new DateTimePicker { Dock = DockStyle.Fill, Format = DateTimePickerFormat.Custom };
        private DateTime value = DateTime.Today;
        private DateTime minDate = DateTimePicker.MinimumDateTime;
        private DateFormat dateFormat = DateFormat.Short;
        private string customFormat;
        private bool isNullDate;
        private bool showNullButton;
        private bool readOnly;
        private bool syncing;

        public CalendarCombo()
        {
            Size = new Size(120, 20);
            Controls.Add(picker);
            picker.ValueChanged += (s, e) => TakePickerState(true);
            // Mono does not report the check box through ValueChanged, so clicks and keys look at it
            // too; using an empty picker also brings its date back. This runs after the event so
            // that the picker is not restyled while handling it.
            picker.MouseUp += (s, e) => TakePickerStateLater();
            picker.KeyUp += (s, e) => TakePickerStateLater();
            Sync();
        }

        public event EventHandler ValueChanged;

        public DropDownCalendar DropDownCalendar { get; } = new DropDownCalendar();

        public DateTime Value
        {
            get { return value; }
            set
            {
                if (value < minDate)
                    value = minDate;
                bool changed = value != this.value || isNullDate;
                this.value = value;
                isNullDate = false;
                Sync();
                if (changed)
                    ValueChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        public DateTime MinDate
        {
            get { return minDate; }
            set
            {
                minDate = value;
                if (this.value < minDate)
                    Value = minDate;
                else
                    Sync();
            }
        }

        public bool IsNullDate
        {
            get { return isNullDate; }
            set
            {
                if (isNullDate == value)
                    return;
                isNullDate = value;
                Sync();
                ValueChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        public bool ReadOnly
        {
            get { return readOnly; }
            set
            {
                readOnly = value;
                picker.Enabled = !value;
            }
        }

        public DateFormat DateFormat
        {
            get { return dateFormat; }
            set { dateFormat = value; Sync(); }
        }

        public string CustomFormat
        {
            get { return customFormat; }
            set { customFormat = value; Sync(); }
        }

        public bool ShowUpDown
        {
            get { return picker.ShowUpDown; }
            set { picker.ShowUpDown = value; }
        }

        public bool ShowNullButton
        {
            get { return showNullButton; }
            set { showNullButton = value; Sync(); }
        }

        public bool ShowDropDown { get; set; } = true;
        public string NullButtonText { get; set; }
        public string TodayButtonText { get; set; }
        public OfficeColorScheme OfficeColorScheme { get; set; }

        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
            picker.Focus();
        }

        /// <summary>
        /// Shows the stored state in the inner picker without raising events.
        /// </summary>
        private void Sync()
        {
            syncing = true;
            try
            {
                if (picker.ShowCheckBox != showNullButton)
                    picker.ShowCheckBox = showNullButton;
                if (showNullButton && picker.Checked == isNullDate)
                    picker.Checked = !isNullDate;
                if (picker.Value != Clamp(value))
                    picker.Value = Clamp(value);
                // The picker keeps the Custom format, because changing Format under Mono loses the
                // keyboard focus; the shown pattern goes through CustomFormat instead.
                DateTimeFormatInfo info = CultureInfo.CurrentCulture.DateTimeFormat;
                string pattern = isNullDate ? " " : dateFormat == DateFormat.Custom ? customFormat : dateFormat == DateFormat.Long ? info.LongDatePattern : info.ShortDatePattern;
                if (picker.CustomFormat != pattern)
                    picker.CustomFormat = pattern;
            }
            finally
            {
                syncing = false;
            }
        }

        private static DateTime Clamp(DateTime date)
        {
            if (date < DateTimePicker.MinimumDateTime)
                return DateTimePicker.MinimumDateTime;
            return date > DateTimePicker.MaximumDateTime ? DateTimePicker.MaximumDateTime : date;
        }

        private void TakePickerStateLater()
        {
            if (IsHandleCreated && !IsDisposed)
                BeginInvoke(new Action(() => TakePickerState(false)));
        }

        private void TakePickerState(bool valueChanged)
        {
            if (syncing || readOnly)
                return;
            if (showNullButton && !picker.Checked)
                IsNullDate = true;
            else if (valueChanged || isNullDate)
                Value = picker.Value;
        }
    }
}
