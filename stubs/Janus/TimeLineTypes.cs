// Stand-in for the Janus Systems TimeLine types (Janus.Windows.TimeLine): items, fields, value lists, format conditions, event arguments.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace Janus.Windows.TimeLine
{
    public enum TimeLineArea { None, Surface, Item, GroupRow, Header }

    /// <summary>One bar on the timeline, bound to one row of the data source once it belongs to a TimeLine.</summary>
    public class TimeLineItem
    {
        internal TimeLine Owner;
        internal DataRow Row;
        internal object KeyValue; // the row's primary key, to find the row again after the table is refilled
        private DateTime start, end;

        public TimeLineItem(DateTime start, DateTime end)
        {
            this.start = start;
            this.end = end;
        }

        internal TimeLineItem(TimeLine owner, DataRow row)
        {
            Owner = owner;
            Row = row;
        }

        public string Key { get; set; }

        public bool Selected
        {
            get { return Owner != null && Owner.SelectedItems.Contains(this); }
            set { Owner?.SelectedItems.Set(this, value); }
        }

        public DateTime StartTime
        {
            get { return Row == null ? start : AsDate(GetValue(Owner.StartTimeMember)); }
            set { if (Row == null) start = value; else SetValue(Owner.StartTimeMember, value); }
        }

        public DateTime EndTime
        {
            get { return Row == null ? end : AsDate(GetValue(Owner.EndTimeMember)); }
            set { if (Row == null) end = value; else SetValue(Owner.EndTimeMember, value); }
        }

        /// <summary>The row's value; DBNull.Value for an empty column.</summary>
        public object GetValue(string field)
        {
            return Row == null || string.IsNullOrEmpty(field) ? DBNull.Value : Row[field];
        }

        /// <summary>Writes the row's column; an unchanged value is not written again.</summary>
        public void SetValue(string field, object value)
        {
            if (Row == null)
                throw new InvalidOperationException("Το στοιχείο δεν ανήκει σε χρονοδιάγραμμα.");
            if (value == null)
                value = DBNull.Value;
            if (!Equals(Row[field], value))
                Row[field] = value;
        }

        public void Move(DateTime start, DateTime end)
        {
            StartTime = start;
            EndTime = end;
        }

        private static DateTime AsDate(object value)
        {
            return value is DateTime ? (DateTime)value : DateTime.MinValue;
        }
    }

    public class TimeLineItemCollection : IEnumerable<TimeLineItem>
    {
        private readonly TimeLine owner;
        internal List<TimeLineItem> List = new List<TimeLineItem>();

        internal TimeLineItemCollection(TimeLine owner) { this.owner = owner; }

        public int Count => List.Count;
        public TimeLineItem this[int index] => List[index];
        public TimeLineItem this[string key] => List.Find(i => i.Key != null && i.Key == key);

        /// <summary>Adds a new row to the bound table and binds this same item to it.</summary>
        public void Add(TimeLineItem item) => owner.AddItem(item);

        /// <summary>Deletes the item's row.</summary>
        public void Remove(TimeLineItem item) => owner.RemoveItem(item);

        public IEnumerator<TimeLineItem> GetEnumerator() => List.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => List.GetEnumerator();
    }

    public class TimeLineSelectedItem
    {
        internal TimeLineSelectedItem(TimeLineItem item) { Item = item; }
        public TimeLineItem Item { get; }
    }

    public class TimeLineSelectedItemCollection
    {
        private readonly TimeLine owner;
        private readonly List<TimeLineItem> list = new List<TimeLineItem>();

        internal TimeLineSelectedItemCollection(TimeLine owner) { this.owner = owner; }

        public int Count => list.Count;
        public TimeLineSelectedItem this[int index] => new TimeLineSelectedItem(list[index]);

        public void Clear()
        {
            if (list.Count == 0)
                return;
            list.Clear();
            owner.OnSelectionChanged();
        }

        internal bool Contains(TimeLineItem item) => list.Contains(item);

        internal void Set(TimeLineItem item, bool selected)
        {
            if (selected == list.Contains(item))
                return;
            if (selected)
                list.Add(item);
            else
                list.Remove(item);
            owner.OnSelectionChanged();
        }

        /// <summary>Drops the items no longer shown; true when that changed the selection.</summary>
        internal bool Keep(ICollection<TimeLineItem> shown) => list.RemoveAll(i => !shown.Contains(i)) > 0;
    }

    public class TimeLineField
    {
        internal TimeLine Owner;
        private bool hasValueList;

        public TimeLineField(string key)
        {
            Key = key;
            ValueList = new TimeLineValueList(this);
        }

        public string Key { get; }
        public TimeLineValueList ValueList { get; }

        public bool HasValueList
        {
            get { return hasValueList; }
            set { hasValueList = value; Owner?.RebuildGroups(true); }
        }
    }

    public class TimeLineFieldCollection : IEnumerable<TimeLineField>
    {
        private readonly TimeLine owner;
        private readonly List<TimeLineField> list = new List<TimeLineField>();

        internal TimeLineFieldCollection(TimeLine owner) { this.owner = owner; }

        public TimeLineField this[string key] => list.Find(f => f.Key == key);

        /// <summary>Adds the field unless one with its key exists already.</summary>
        public void Add(TimeLineField field)
        {
            if (this[field.Key] != null)
                return;
            field.Owner = owner;
            list.Add(field);
        }

        public IEnumerator<TimeLineField> GetEnumerator() => list.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => list.GetEnumerator();
    }

    /// <summary>Maps a field's values to the texts shown for them (for the group field: RoomID to RoomNumber).</summary>
    public class TimeLineValueList
    {
        private readonly TimeLineField field;
        internal readonly List<KeyValuePair<object, string>> Entries = new List<KeyValuePair<object, string>>();

        internal TimeLineValueList(TimeLineField field) { this.field = field; }

        public int Count => Entries.Count;

        public void Clear()
        {
            Entries.Clear();
            field.Owner?.RebuildGroups(true);
        }

        public void PopulateValueList(object dataSource, string valueMember, string displayMember)
        {
            IList list = ListBindingHelper.GetList(dataSource) as IList;
            if (list != null)
            {
                PropertyDescriptorCollection props = ListBindingHelper.GetListItemProperties(list);
                PropertyDescriptor value = props.Find(valueMember, true), display = props.Find(displayMember, true);
                foreach (object row in list)
                    Entries.Add(new KeyValuePair<object, string>(value.GetValue(row), Convert.ToString(display.GetValue(row))));
            }
            field.Owner?.RebuildGroups(true);
        }

        internal string GetText(object value)
        {
            foreach (KeyValuePair<object, string> entry in Entries)
                if (Equals(entry.Key, value) || Convert.ToString(entry.Key) == Convert.ToString(value))
                    return entry.Value;
            return null;
        }
    }

    public class TimeLineFormatStyle
    {
        public Color BackColor { get; set; }
    }

    /// <summary>Gives its FormatStyle to the items whose column equals the value.</summary>
    public class TimeLineFormatCondition
    {
        public TimeLineFormatCondition(string key, string column, object value)
        {
            Key = key;
            Column = column;
            Value = value;
        }

        public string Key { get; }
        public string Column { get; set; }
        public object Value { get; set; }
        public TimeLineFormatStyle FormatStyle { get; } = new TimeLineFormatStyle();

        internal bool Matches(TimeLineItem item)
        {
            object v = item.GetValue(Column);
            return Equals(v, Value) || (v != DBNull.Value && Value != null && v.ToString() == Value.ToString());
        }
    }

    public class TimeLineFormatConditionCollection : IEnumerable<TimeLineFormatCondition>
    {
        private readonly List<TimeLineFormatCondition> list = new List<TimeLineFormatCondition>();

        public TimeLineFormatCondition this[string key] => list.Find(c => c.Key == key);
        public void Add(TimeLineFormatCondition condition) => list.Add(condition);

        public IEnumerator<TimeLineFormatCondition> GetEnumerator() => list.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => list.GetEnumerator();
    }

    /// <summary>A row of the timeline: one value of the group field (a room).</summary>
    public class TimeLineGroupRow
    {
        internal TimeLineGroupRow(object value, string caption)
        {
            Value = value;
            GroupCaption = caption;
        }

        public object Value { get; }
        public string GroupCaption { get; set; }
    }

    public class ItemEventArgs : EventArgs
    {
        public ItemEventArgs(TimeLineItem item) { Item = item; }
        public TimeLineItem Item { get; }
    }

    public class ItemChangeEventArgs : ItemEventArgs
    {
        public ItemChangeEventArgs(TimeLineItem item) : base(item) { }
    }

    public class DraggingItemEventArgs : CancelEventArgs
    {
        public DraggingItemEventArgs(TimeLineItem item, DateTime startTime, DateTime endTime, TimeLineGroupRow groupRow)
        {
            Item = item;
            StartTime = startTime;
            EndTime = endTime;
            GroupRow = groupRow;
        }

        public TimeLineItem Item { get; }
        public DateTime StartTime { get; }
        public DateTime EndTime { get; }
        public TimeLineGroupRow GroupRow { get; }
    }

    public class DroppingItemEventArgs : CancelEventArgs
    {
        public DroppingItemEventArgs(TimeLineItem item, TimeLineGroupRow proposedGroupRow, DateTime proposedStartTime, DateTime proposedEndTime)
        {
            Item = item;
            ProposedGroupRow = proposedGroupRow;
            ProposedStartTime = proposedStartTime;
            ProposedEndTime = proposedEndTime;
        }

        public TimeLineItem Item { get; }
        public TimeLineGroupRow ProposedGroupRow { get; }
        public DateTime ProposedStartTime { get; }
        public DateTime ProposedEndTime { get; }
    }

    public class FormattingGroupRowEventArgs : EventArgs
    {
        public FormattingGroupRowEventArgs(TimeLineGroupRow groupRow) { GroupRow = groupRow; }
        public TimeLineGroupRow GroupRow { get; }
    }

    public delegate void ItemEventHandler(object sender, ItemEventArgs e);
    public delegate void ItemChangeEventHandler(object sender, ItemChangeEventArgs e);
    public delegate void DraggingItemEventHandler(object sender, DraggingItemEventArgs e);
    public delegate void DroppingItemEventHandler(object sender, DroppingItemEventArgs e);
    public delegate void FormattingGroupRowEventHandler(object sender, FormattingGroupRowEventArgs e);
}
