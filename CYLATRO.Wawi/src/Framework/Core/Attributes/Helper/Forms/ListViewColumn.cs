using System;

namespace CYLATRO.Framework.Core.Attributes.Helper.Forms
{
    /// <summary>
    /// A column of a list view that is not a marked property of the rows (a virtual column): its values come from a
    /// getter on the row object, an editable one writes them back through its setter.
    /// </summary>
    public class ListViewColumn : IListViewColumn
    {
        private readonly Func<object, object> _getter;
        private readonly Action<object, object> _setter;

        private ListViewColumn(string text, Func<object, object> getter, Action<object, object> setter)
        {
            Text = text;
            Identifier = text;
            _getter = getter;
            _setter = setter;
        }

        /// <summary>
        /// A virtual column headed <paramref name="text"/> whose values <paramref name="getter"/> reads from each row;
        /// <paramref name="setter"/> writes an edited value back, <paramref name="valueToString"/> gives a value's text.
        /// </summary>
        public static ListViewColumn CreateVirtual<T>(string text, Func<object, T> getter, Action<object, T> setter = null, Func<T, string> valueToString = null)
        {
            var column = new ListViewColumn(
                text,
                row => getter(row),
                setter == null ? null : new Action<object, object>((row, value) => setter(row, (T)value)));
            if (valueToString != null)
            {
                column.ValueToStringConverter = value => valueToString((T)value);
            }

            return column;
        }

        /// <summary>The name under which the column is known (its header text unless set).</summary>
        public string Identifier { get; set; }

        /// <summary>Empty: a virtual column shows no property of the rows.</summary>
        public string PropertyName => string.Empty;

        /// <summary>The header text.</summary>
        public string Text { get; set; }

        /// <summary>The width in pixels; -1 fits it to its content.</summary>
        public int Width { get; set; }

        public int MinimumWidth { get; set; }

        /// <summary>The position of the column; -1 puts it after the others.</summary>
        public int DisplayIndex { get; set; } = -1;

        /// <summary>The column takes the width that the other columns leave free.</summary>
        public bool FillsFreeSpace { get; set; }

        public bool IsEditable { get; set; }

        public bool Sortable { get; set; }

        /// <summary>The order the list is sorted in by the column at first.</summary>
        public System.Windows.Forms.SortOrder SortOrder { get; set; }

        public ListViewColumnVisibility Visibility { get; set; }

        public HorizontalAlignment TextAlign { get; set; }

        public ListViewValueType ValueType { get; set; }

        /// <summary>Gives the text of a value; without one the value's own text is shown.</summary>
        public Func<object, string> ValueToStringConverter { get; set; }

        /// <summary>The column's value of <paramref name="row"/>.</summary>
        public object GetValue(object row)
        {
            return _getter(row);
        }

        /// <summary>The text the column shows for <paramref name="row"/>.</summary>
        public string GetText(object row)
        {
            var value = GetValue(row);
            return ValueToStringConverter != null && value != null ? ValueToStringConverter(value) : Convert.ToString(value);
        }

        /// <summary>Writes an edited value back into <paramref name="row"/>; a column without setter keeps the row as it is.</summary>
        public void SetValue(object row, object value)
        {
            _setter?.Invoke(row, value);
        }
    }
}
