using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using CYLATRO.Common.Forms.ListView.Common;
using CYLATRO.Common.Forms.ListView.Common.Permission;
using CYLATRO.Common.Forms.ListView.Events;
using CYLATRO.Framework.Core.Attributes.Helper.Forms;
using talteNor.Actions;

namespace CYLATRO.Common.Forms.ListView
{
    /// <summary>
    /// List view that shows the objects of its data source, one row each and one column for each property marked with a
    /// <see cref="ListViewColumnAttribute"/> (for each public readable property where none is marked). It follows a data source that reports its changes, runs the edit command on a double click or Enter
    /// and the remove command on Delete, and reports the selected objects.
    /// </summary>
    public class DataListView : System.Windows.Forms.ListView
    {
        private object _dataSource;
        private PropertyInfo[] _properties = new PropertyInfo[0];
        private string[] _columnNames = new string[0];
        private List<ListViewColumn> _virtualColumns = new List<ListViewColumn>();
        private bool _overfillColumnsAdded;
        private bool _isLoading;
        private bool[] _editable = new bool[0];
        private Control _editor;
        private EventHandler<BrightIdeasSoftware.ToolTipShowingEventArgs> _cellToolTipShowing;
        private Collections.SelectedObjectCollection _selectedItems;

        public event EventHandler<EventArgs> SelectionChanged;

        /// <summary>The list is created, before it shows for the first time (as a user control's Load).</summary>
        public event EventHandler Load;

        /// <summary>The columns of the marked properties are made: the handlers may add virtual columns.</summary>
        public event EventHandler<ColumnsGeneratedEventArgs> ColumnsGenerated;

        /// <summary>A row's tool tip is about to show: the handlers may give its text.</summary>
        public event EventHandler<BrightIdeasSoftware.ToolTipShowingEventArgs> CellToolTipShowing
        {
            add
            {
                _cellToolTipShowing += value;
                ShowItemToolTips = true;
            }
            remove { _cellToolTipShowing -= value; }
        }

        public DataListView()
        {
            View = View.Details;
            FullRowSelect = true;
            HideSelection = false;
        }

        /// <summary>The list drawn by its owner's handlers, or (false) by the system.</summary>
        public DataListView(bool ownerDraw)
            : this()
        {
            OwnerDraw = ownerDraw;
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public object DataSource
        {
            get { return _dataSource; }
            set
            {
                if (_dataSource is IBindingList oldBindingList)
                    oldBindingList.ListChanged -= DataSource_ListChanged;
                else if (_dataSource is INotifyCollectionChanged oldCollection)
                    oldCollection.CollectionChanged -= DataSource_CollectionChanged;

                _dataSource = value;

                if (_dataSource is IBindingList newBindingList)
                    newBindingList.ListChanged += DataSource_ListChanged;
                else if (_dataSource is INotifyCollectionChanged newCollection)
                    newCollection.CollectionChanged += DataSource_CollectionChanged;

                RebuildRows();
            }
        }

        /// <summary>
        /// Name of the list of the data source that is shown; empty for the data source itself.
        /// </summary>
        [DefaultValue("")]
        public string DataMember { get; set; } = string.Empty;

        public ListViewColumnGeneration ColumnGeneration { get; set; }

        /// <summary>
        /// Shows only the objects it accepts; null shows all.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Predicate<object> Filter { get; set; }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public System.Windows.Input.ICommand EditCommand { get; set; }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public System.Windows.Input.ICommand RemoveCommand { get; set; }

        public string EmptyListMessage { get; set; }

        public string InfoText { get; set; }

        public bool IsLoading
        {
            get { return _isLoading; }
            set
            {
                _isLoading = value;
                UseWaitCursor = value;
            }
        }

        public bool AutoSelectFirstItem { get; set; }

        public bool AutoSelectAddedItem { get; set; }

        public bool AutoSelectNextItemAfterRemoval { get; set; }

        public bool AllowRearrangingDragAndDrop { get; set; }

        public bool AllowSerialization { get; set; }

        /// <summary>How the list grows where it sizes itself (the control's own auto-size mode).</summary>
        public System.Windows.Forms.AutoSizeMode AutoSizeMode
        {
            get => GetAutoSizeMode();
            set => SetAutoSizeMode(value);
        }

        /// <summary>Whether the list scrolls where its rows don't fit (the list view's own <see cref="System.Windows.Forms.ListView.Scrollable"/>).</summary>
        public bool AutoScroll
        {
            get => Scrollable;
            set => Scrollable = value;
        }

        public ColumnHeaderStyle ColumnHeaderStyle
        {
            get { return HeaderStyle; }
            set { HeaderStyle = value; }
        }

        /// <summary>
        /// The objects shown, in the order of the rows.
        /// </summary>
        [Browsable(false)]
        public IEnumerable<object> Objects
        {
            get { return Items.Cast<ListViewItem>().Select(item => item.Tag); }
        }

        /// <summary>
        /// The selected rows' objects, in the order of the rows; removing objects deselects their rows. WinForms' item
        /// collection stays reachable as the base list view's.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public new Collections.SelectedObjectCollection SelectedItems
        {
            get { return _selectedItems ?? (_selectedItems = new Collections.SelectedObjectCollection(this)); }
        }

        [Browsable(false)]
        public IList<object> SelectedObjects
        {
            get { return base.SelectedItems.Cast<ListViewItem>().Select(item => item.Tag).ToList(); }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public object SelectedItem
        {
            get { return base.SelectedItems.Count > 0 ? base.SelectedItems[0].Tag : null; }
            set
            {
                foreach (ListViewItem item in Items)
                    item.Selected = value != null && Equals(item.Tag, value);
            }
        }

        /// <summary>
        /// Selects every row.
        /// </summary>
        public void SelectAll()
        {
            BeginUpdate();
            try
            {
                foreach (ListViewItem item in Items)
                    item.Selected = true;
            }
            finally
            {
                EndUpdate();
            }
        }

        private IEnumerable ShownList
        {
            get
            {
                if (string.IsNullOrEmpty(DataMember) || _dataSource == null)
                    return _dataSource as IEnumerable;
                var member = _dataSource.GetType().GetProperty(DataMember);
                return member?.GetValue(_dataSource) as IEnumerable;
            }
        }

        private void RebuildRows()
        {
            var objects = ArrangeRows((ShownList ?? new object[0]).Cast<object>().Where(o => Filter == null || Filter(o)).ToList());
            var selected = SelectedObjects;
            var previousCount = Items.Count;
            var removed = objects.Count < previousCount;

            BeginUpdate();
            try
            {
                if (Columns.Count == 0 || _properties.Length == 0)
                    BuildColumns(objects.FirstOrDefault());
                if (!_overfillColumnsAdded && ColumnGeneration == ListViewColumnGeneration.Custom)
                    AddOverfillColumns(objects.FirstOrDefault());

                Items.Clear();
                foreach (var o in objects)
                {
                    var values = CellTexts(o);
                    var item = new ListViewItem(values.Length > 0 ? values : new[] { Convert.ToString(o) }) { Tag = o, IndentCount = IndentOf(o) };
                    item.Selected = selected.Contains(o);
                    Render(item);
                    Items.Add(item);
                }

                ZeilenfarbenSetzen();
            }
            finally
            {
                EndUpdate();
            }

            if (Items.Count > 0 && base.SelectedItems.Count == 0)
            {
                if (AutoSelectAddedItem && Items.Count > previousCount)
                    Items[Items.Count - 1].Selected = true;
                else if (AutoSelectNextItemAfterRemoval && removed && selected.Count > 0)
                    Items[Math.Min(previousCount - selected.Count, Items.Count - 1)].Selected = true;
                else if (AutoSelectFirstItem)
                    Items[0].Selected = true;
            }

            Invalidate();
            OnSelectionChanged();
        }

        /// <summary>The rows in the order the list shows them; a tree list puts each under its parent.</summary>
        protected virtual IList<object> ArrangeRows(IList<object> objects) => objects;

        /// <summary>How far a row is indented; a tree list indents each by its depth.</summary>
        protected virtual int IndentOf(object row) => 0;

        private void BuildColumns(object first)
        {
            var type = ElementType(ShownList) ?? first?.GetType();
            if (type == null)
                return;
            var properties = type
                .GetProperties(BindingFlags.Public | BindingFlags.Instance)
                .Where(p => p.CanRead && p.GetIndexParameters().Length == 0)
                .ToArray();
            // Where the type marks its columns, only those are shown (hidden ones left out), in their display order.
            // A column's settings (ListViewColumnSettingsAttribute) take the place of its own visibility, place and width.
            var columns = properties
                .Select((p, position) => new { Property = p, Position = position, Attribute = p.GetCustomAttribute<ListViewColumnAttribute>(true), Settings = p.GetCustomAttribute<ListViewColumnSettingsAttribute>(true) })
                .Where(c => c.Attribute != null && !HiddenColumns.Contains(c.Settings?.Visibility ?? c.Attribute.Visibility))
                .Select(c => new { c.Property, c.Position, c.Attribute, DisplayIndex = c.Settings != null && c.Settings.DisplayIndex >= 0 ? c.Settings.DisplayIndex : c.Attribute.DisplayIndex, Width = c.Settings != null && c.Settings.Width != 0 ? c.Settings.Width : c.Attribute.Width })
                .OrderBy(c => c.DisplayIndex < 0 ? int.MaxValue : c.DisplayIndex)
                .ThenBy(c => c.Position)
                .ToArray();
            _properties = columns.Length > 0 ? columns.Select(c => c.Property).ToArray() : properties;
            _columnNames = columns.Length > 0 ? columns.Select(c => c.Attribute.DisplayName).ToArray() : properties.Select(p => p.Name).ToArray();
            _editable = columns.Length > 0 ? columns.Select(c => c.Attribute.IsEditable && c.Property.CanWrite).ToArray() : new bool[_properties.Length];
            if (Columns.Count == 0)
            {
                for (var i = 0; i < _properties.Length; i++)
                {
                    var column = Columns.Add(_properties[i].Name, _columnNames[i]);
                    var width = columns.Length > 0 ? columns[i].Width : 0;
                    if (width != 0)
                        column.Width = width;
                }

                var generated = new ColumnsGeneratedEventArgs(new List<ListViewColumn>());
                ColumnsGenerated?.Invoke(this, generated);
                (DataSource as IListViewCollection)?.ColumnsGenerated(this, generated);
                AddVirtualColumns(generated.Columns);
                ZustandAnwenden();
            }
        }

        /// <summary>
        /// Drops the columns, which <see cref="RebuildColumns"/> then makes anew.
        /// </summary>
        public void ResetColumns()
        {
            Columns.Clear();
        }

        /// <summary>
        /// Makes the columns anew from the rows' type and the handlers of <see cref="ColumnsGenerated"/>.
        /// </summary>
        public void RebuildColumns()
        {
            Columns.Clear();
            _properties = new PropertyInfo[0];
            _columnNames = new string[0];
            _editable = new bool[0];
            _virtualColumns = new List<ListViewColumn>();
            _overfillColumnsAdded = false;
            RebuildRows();
        }

        private void AddVirtualColumns(IEnumerable<ListViewColumn> virtualColumns)
        {
            foreach (var virtualColumn in virtualColumns)
            {
                _virtualColumns.Add(virtualColumn);
                var column = Columns.Add(virtualColumn.Identifier, virtualColumn.Text);
                if (virtualColumn.Width != 0)
                    column.Width = virtualColumn.Width;
            }
        }

        /// <summary>
        /// A row that draws itself (<see cref="IListViewCustomRendering"/>) is asked for each of its cells, under the
        /// cell's column name, which colour the cell takes.
        /// </summary>
        private void Render(ListViewItem item)
        {
            if (!(item.Tag is IListViewCustomRendering row))
                return;
            item.UseItemStyleForSubItems = false;
            var names = _columnNames.Concat(_virtualColumns.Select(c => c.Identifier)).ToArray();
            for (var i = 0; i < names.Length && i < item.SubItems.Count; i++)
            {
                var args = new ListViewRenderArgs { ColumnName = names[i], BackgroundColor = BackColor };
                row.BeforeRender(args);
                item.SubItems[i].BackColor = args.BackgroundColor;
            }
        }

        /// <summary>
        /// The further columns of a user's own query follow the marked ones in a custom query's list; the first row that
        /// brings them names them.
        /// </summary>
        private void AddOverfillColumns(object first)
        {
            if (!(first is IListViewOverfillColumns row))
                return;
            _overfillColumnsAdded = true;
            AddVirtualColumns(row.GetOverfillColumns());
        }

        /// <summary>
        /// The texts of a row: its marked properties, then its virtual columns.
        /// </summary>
        private string[] CellTexts(object o)
        {
            return _properties.Select(p => Text(SafeGetValue(p, o)))
                .Concat(_virtualColumns.Select(c => c.GetText(o)))
                .ToArray();
        }

        private static readonly ListViewColumnVisibility[] HiddenColumns =
        {
            ListViewColumnVisibility.Hidden, ListViewColumnVisibility.Hide, ListViewColumnVisibility.HideAlways,
            ListViewColumnVisibility.Invisible, ListViewColumnVisibility.NotVisible
        };

        private static Type ElementType(IEnumerable list)
        {
            var enumerable = list?.GetType().GetInterfaces().Concat(new[] { list.GetType() })
                .FirstOrDefault(t => t.IsGenericType && t.GetGenericTypeDefinition() == typeof(IEnumerable<>));
            return enumerable?.GetGenericArguments()[0];
        }

        /// <summary>
        /// The text of a value: an enum value shows the text of its <see cref="DescriptionAttribute"/>.
        /// </summary>
        private static string Text(object value)
        {
            if (value is Enum)
                return value.GetType().GetField(value.ToString())?.GetCustomAttribute<DescriptionAttribute>()?.Description ?? value.ToString();
            return Convert.ToString(value);
        }

        private static object SafeGetValue(PropertyInfo property, object o)
        {
            try
            {
                return property.GetValue(o);
            }
            catch (TargetInvocationException)
            {
                return null;
            }
        }

        /// <summary>
        /// Asked when the user moves a column: a column stays where it is unless the check allows it (set at login by
        /// melveFen's ListViewInitializer; none allows it).
        /// </summary>
        public static IListViewPermissionChecker PermissionChecker { get; set; }

        protected override void OnColumnReordered(ColumnReorderedEventArgs e)
        {
            if (PermissionChecker != null && !PermissionChecker.CheckPermission())
            {
                e.Cancel = true;
            }

            base.OnColumnReordered(e);
        }

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            base.OnSelectedIndexChanged(e);
            OnSelectionChanged();
        }

        protected virtual void OnSelectionChanged()
        {
            SelectionChanged?.Invoke(this, EventArgs.Empty);
        }

        protected override void OnCreateControl()
        {
            base.OnCreateControl();
            Load?.Invoke(this, EventArgs.Empty);
        }

        protected override void OnDoubleClick(EventArgs e)
        {
            base.OnDoubleClick(e);
            // A cell of an editable column (ListViewColumnAttribute.IsEditable) is edited in place; elsewhere the edit
            // command runs.
            var hit = HitTest(PointToClient(Cursor.Position));
            if (hit.Item != null && hit.SubItem != null && EditCell(hit.Item.Index, hit.Item.SubItems.IndexOf(hit.SubItem)))
                return;
            if (EditCommand?.CanExecute(null) == true)
                EditCommand.Execute(null);
        }

        /// <summary>
        /// Edits the cell of the row and column in place, where its column is editable: Enter or leaving the cell writes
        /// the text into the row's property, Escape drops it. A row that edits its cells itself (IListViewCustomEditing) is
        /// asked first; where it restricts the values (RestrictedValuesEditMode), the cell offers them to choose from. False
        /// where the column is not editable.
        /// </summary>
        public bool EditCell(int row, int column)
        {
            if (row < 0 || row >= Items.Count || column < 0 || column >= _editable.Length || !_editable[column])
                return false;
            EndEdit(false);
            var item = Items[row];
            var property = _properties[column];
            var args = new ListViewBeforeEditArgs(_columnNames[column]);
            (item.Tag as IListViewCustomEditing)?.BeforeEdit(args);
            if (args.EditMode is Common.EditModes.RestrictedValuesEditMode restricted)
            {
                var choice = new ComboBox { Name = "cellEditor", Bounds = item.SubItems[column].Bounds, DropDownStyle = ComboBoxStyle.DropDownList };
                choice.Items.AddRange(restricted.Values.ToArray());
                choice.SelectedItem = property.GetValue(item.Tag);
                _editor = choice;
            }
            else
                _editor = new TextBox { Name = "cellEditor", Bounds = item.SubItems[column].Bounds, Text = item.SubItems[column].Text };
            var editor = _editor;
            editor.KeyDown += (sender, e) =>
            {
                if (e.KeyCode == System.Windows.Forms.Keys.Enter || e.KeyCode == System.Windows.Forms.Keys.Escape)
                {
                    EndEdit(e.KeyCode == System.Windows.Forms.Keys.Enter);
                    e.Handled = e.SuppressKeyPress = true;
                }
            };
            editor.Leave += (sender, e) => EndEdit(true);
            editor.Tag = new KeyValuePair<PropertyInfo, object>(property, item.Tag);
            Controls.Add(editor);
            editor.Focus();
            return true;
        }

        private void EndEdit(bool save)
        {
            var editor = _editor;
            if (editor == null)
                return;
            _editor = null;
            var target = (KeyValuePair<PropertyInfo, object>)editor.Tag;
            if (save)
            {
                try
                {
                    var type = Nullable.GetUnderlyingType(target.Key.PropertyType) ?? target.Key.PropertyType;
                    if (editor is ComboBox choice)
                    {
                        if (choice.SelectedItem != null)
                            target.Key.SetValue(target.Value, choice.SelectedItem);
                    }
                    else
                        target.Key.SetValue(target.Value, Convert.ChangeType(editor.Text, type, System.Globalization.CultureInfo.CurrentCulture));
                }
                catch (Exception ex) when (ex is FormatException || ex is InvalidCastException || ex is OverflowException || ex is TargetInvocationException)
                {
                    // A text that the property does not take leaves its value as it was.
                }

                foreach (ListViewItem item in Items)
                    if (ReferenceEquals(item.Tag, target.Value))
                    {
                        var texts = CellTexts(target.Value);
                        for (var i = 0; i < texts.Length && i < item.SubItems.Count; i++)
                            item.SubItems[i].Text = texts[i];
                        Render(item);
                    }
            }

            Controls.Remove(editor);
            editor.Dispose();
        }

        protected override void OnItemMouseHover(ListViewItemMouseHoverEventArgs e)
        {
            if (_cellToolTipShowing != null && e.Item != null)
            {
                var args = new BrightIdeasSoftware.ToolTipShowingEventArgs { Model = e.Item.Tag };
                _cellToolTipShowing(this, args);
                e.Item.ToolTipText = args.Text ?? string.Empty;
            }

            base.OnItemMouseHover(e);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (e.KeyCode == System.Windows.Forms.Keys.Enter && EditCommand != null)
            {
                if (EditCommand.CanExecute(null))
                    EditCommand.Execute(null);
                e.Handled = true;
            }
            else if (e.KeyCode == System.Windows.Forms.Keys.Delete && RemoveCommand != null)
            {
                if (RemoveCommand.CanExecute(null))
                    RemoveCommand.Execute(null);
                e.Handled = true;
            }
        }

        private void DataSource_ListChanged(object sender, ListChangedEventArgs e)
        {
            // A changed property of one row rewrites that row's texts only: the rows and the selection stay, so whoever
            // is changing the selected rows one after the other is not interrupted.
            if (e.ListChangedType == ListChangedType.ItemChanged && e.NewIndex >= 0 && e.NewIndex < ((IList)sender).Count)
            {
                var changed = ((IList)sender)[e.NewIndex];
                foreach (ListViewItem item in Items)
                    if (ReferenceEquals(item.Tag, changed))
                    {
                        var texts = CellTexts(changed);
                        for (var i = 0; i < texts.Length && i < item.SubItems.Count; i++)
                            item.SubItems[i].Text = texts[i];
                        Render(item);
                    }
                return;
            }
            RebuildRows();
        }

        private void DataSource_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            RebuildRows();
        }

        private string _zustand;
        private bool _alternierendeFarben;

        /// <summary>
        /// The user's arrangement of the columns (each column's width and place, by its name), as the layout serializers keep
        /// it (melveFen's ListViewLayoutSerializer).
        /// </summary>
        public byte[] SaveState()
        {
            return System.Text.Encoding.UTF8.GetBytes(string.Join("\n", Columns.Cast<ColumnHeader>()
                .Select(column => column.Name + "\t" + column.Width + "\t" + column.DisplayIndex)));
        }

        /// <summary>
        /// Takes the arrangement that <see cref="SaveState"/> gave (where the columns are not made yet, once they are; a column
        /// that is no longer there is passed over), and whether the rows are shaded alternately.
        /// </summary>
        public void RestoreState(byte[] state, bool alternatingColors)
        {
            _alternierendeFarben = alternatingColors;
            _zustand = state == null ? null : System.Text.Encoding.UTF8.GetString(state);
            ZustandAnwenden();
            ZeilenfarbenSetzen();
        }

        private void ZustandAnwenden()
        {
            if (string.IsNullOrEmpty(_zustand) || Columns.Count == 0)
                return;
            var spalten = _zustand.Split('\n').Select(zeile => zeile.Split('\t')).Where(teile => teile.Length == 3).ToList();
            _zustand = null;
            foreach (var teile in spalten)
            {
                var column = Columns[teile[0]];
                if (column != null && int.TryParse(teile[1], out var breite))
                    column.Width = breite;
            }
            foreach (var teile in spalten.OrderBy(teile => int.TryParse(teile[2], out var platz) ? platz : int.MaxValue))
            {
                var column = Columns[teile[0]];
                if (column != null && int.TryParse(teile[2], out var platz) && platz >= 0 && platz < Columns.Count)
                    column.DisplayIndex = platz;
            }
        }

        /// <summary>Shades every second row light grey where the user chose alternate colours (the global settings).</summary>
        private void ZeilenfarbenSetzen()
        {
            if (!_alternierendeFarben)
                return;
            for (var i = 0; i < Items.Count; i++)
                Items[i].BackColor = i % 2 == 1 ? System.Drawing.Color.WhiteSmoke : BackColor;
        }
    }
}
