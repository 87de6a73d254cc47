using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Windows.Input;
using CYLATRO.Common.Forms.ListView.Common;
using CYLATRO.Framework.Core.Attributes.Helper.Forms;

namespace CYLATRO.Common.Forms.ListView
{
    /// <summary>
    /// A list view bound to a <see cref="DataSource"/>: one row per element, one column per property marked with a
    /// <see cref="ListViewColumnAttribute"/>, in the order of <see cref="ListViewColumnAttribute.DisplayIndex"/>. An enum
    /// value shows the text of its <see cref="DescriptionAttribute"/>.
    /// </summary>
    public class DataListView : UserControl
    {
        private static readonly ListViewColumnVisibility[] VerborgeneSpalten =
        {
            ListViewColumnVisibility.Hidden, ListViewColumnVisibility.Hide, ListViewColumnVisibility.HideAlways,
            ListViewColumnVisibility.Invisible, ListViewColumnVisibility.NotVisible
        };

        private readonly System.Windows.Forms.ListView _listView;
        private readonly List<PropertyInfo> _spalten = new List<PropertyInfo>();
        private object _dataSource;

        public DataListView()
        {
            _listView = new System.Windows.Forms.ListView
            {
                Dock = DockStyle.Fill,
                View = View.Details,
                FullRowSelect = true,
                HideSelection = false
            };
            _listView.SelectedIndexChanged += (sender, e) => OnSelectionChanged(EventArgs.Empty);
            _listView.DoubleClick += (sender, e) => FuehreAus(EditCommand);
            _listView.KeyDown += HandleKeyDown;
            Controls.Add(_listView);
        }

        public event EventHandler SelectionChanged;

        public bool AllowRearrangingDragAndDrop { get; set; }

        public bool AllowSerialization { get; set; }

        public bool AutoSelectAddedItem { get; set; }

        public bool AutoSelectFirstItem { get; set; }

        public bool AutoSelectNextItemAfterRemoval { get; set; }

        public bool IsLoading { get; set; }

        public string DataMember { get; set; }

        public string EmptyListMessage { get; set; }

        public string InfoText { get; set; }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public ICommand EditCommand { get; set; }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public ICommand RemoveCommand { get; set; }

        public ListViewColumnGeneration ColumnGeneration { get; set; }

        public bool CheckBoxes
        {
            get => _listView.CheckBoxes;
            set => _listView.CheckBoxes = value;
        }

        public bool MultiSelect
        {
            get => _listView.MultiSelect;
            set => _listView.MultiSelect = value;
        }

        public ColumnHeaderStyle ColumnHeaderStyle
        {
            get => _listView.HeaderStyle;
            set => _listView.HeaderStyle = value;
        }

        /// <summary>
        /// Only the elements it accepts are shown; null shows all.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Predicate<object> Filter { get; set; }

        /// <summary>
        /// The elements to show; setting it builds the columns (where <see cref="ColumnGeneration"/> is
        /// <see cref="ListViewColumnGeneration.Automatic"/>) and the rows anew.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public object DataSource
        {
            get => _dataSource;
            set
            {
                _dataSource = value;
                if (ColumnGeneration == ListViewColumnGeneration.Automatic)
                {
                    RebuildColumns();
                }
                FillRows();
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public object SelectedItem
        {
            get => _listView.SelectedItems.Count > 0 ? _listView.SelectedItems[0].Tag : null;
            set
            {
                foreach (ListViewItem item in _listView.Items)
                {
                    item.Selected = Equals(item.Tag, value);
                }
            }
        }

        public IList SelectedItems => _listView.SelectedItems.Cast<ListViewItem>().Select(item => item.Tag).ToList();

        public IList CheckedItems => _listView.CheckedItems.Cast<ListViewItem>().Select(item => item.Tag).ToList();

        /// <summary>
        /// The elements in the order in which the rows show them.
        /// </summary>
        public IList OrderedItems => _listView.Items.Cast<ListViewItem>().Select(item => item.Tag).ToList();

        /// <summary>
        /// Builds one column per property of the listed type that carries a <see cref="ListViewColumnAttribute"/> and is
        /// not hidden.
        /// </summary>
        public void RebuildColumns()
        {
            _spalten.Clear();
            _listView.Columns.Clear();
            Type typ = ElementTyp(_dataSource);
            if (typ == null)
            {
                return;
            }

            var spalten = typ.GetProperties(BindingFlags.Public | BindingFlags.Instance)
                .Select((property, position) => new { property, position, attribut = property.GetCustomAttribute<ListViewColumnAttribute>(true) })
                .Where(spalte => spalte.attribut != null && !VerborgeneSpalten.Contains(spalte.attribut.Visibility))
                .OrderBy(spalte => spalte.attribut.DisplayIndex < 0 ? int.MaxValue : spalte.attribut.DisplayIndex)
                .ThenBy(spalte => spalte.position);
            foreach (var spalte in spalten)
            {
                _spalten.Add(spalte.property);
                _listView.Columns.Add(new ColumnHeader
                {
                    Text = spalte.attribut.DisplayName,
                    Width = spalte.attribut.Width == 0 ? 100 : spalte.attribut.Width,
                    TextAlign = spalte.attribut.TextAlign == Framework.Core.Attributes.Helper.Forms.HorizontalAlignment.Right ? System.Windows.Forms.HorizontalAlignment.Right
                        : spalte.attribut.TextAlign == Framework.Core.Attributes.Helper.Forms.HorizontalAlignment.Center ? System.Windows.Forms.HorizontalAlignment.Center
                        : System.Windows.Forms.HorizontalAlignment.Left,
                    Tag = spalte.attribut
                });
            }
        }

        protected virtual void OnSelectionChanged(EventArgs e)
        {
            SelectionChanged?.Invoke(this, e);
        }

        private void FillRows()
        {
            _listView.BeginUpdate();
            try
            {
                _listView.Items.Clear();
                if (_dataSource is IEnumerable elemente && !(_dataSource is string))
                {
                    foreach (object element in elemente)
                    {
                        if (element == null || (Filter != null && !Filter(element)))
                        {
                            continue;
                        }
                        var texte = _spalten.Select((property, index) => Formatiere(property.GetValue(element), (ListViewColumnAttribute)_listView.Columns[index].Tag)).ToArray();
                        _listView.Items.Add(new ListViewItem(texte.Length > 0 ? texte : new[] { element.ToString() }) { Tag = element });
                    }
                }
                if (AutoSelectFirstItem && _listView.Items.Count > 0 && _listView.SelectedItems.Count == 0)
                {
                    _listView.Items[0].Selected = true;
                }
            }
            finally
            {
                _listView.EndUpdate();
            }
        }

        private static string Formatiere(object wert, ListViewColumnAttribute attribut)
        {
            if (wert == null)
            {
                return string.Empty;
            }
            if (wert is Enum)
            {
                DescriptionAttribute beschreibung = wert.GetType().GetField(wert.ToString())?.GetCustomAttribute<DescriptionAttribute>();
                return beschreibung?.Description ?? wert.ToString();
            }
            if (!(wert is IFormattable formatierbar))
            {
                return wert.ToString();
            }
            switch (attribut?.ValueType)
            {
                case ListViewValueType.Date:
                case ListViewValueType.DateField:
                    return formatierbar.ToString("d", CultureInfo.CurrentCulture);
                case ListViewValueType.Currency:
                case ListViewValueType.Money:
                case ListViewValueType.Price:
                    return formatierbar.ToString("C2", CultureInfo.CurrentCulture);
                case ListViewValueType.Decimal:
                case ListViewValueType.Float:
                    return formatierbar.ToString("N2", CultureInfo.CurrentCulture);
                default:
                    return formatierbar.ToString(null, CultureInfo.CurrentCulture);
            }
        }

        private static Type ElementTyp(object dataSource)
        {
            if (dataSource == null)
            {
                return null;
            }
            Type aufzaehlung = dataSource.GetType().GetInterfaces().Concat(new[] { dataSource.GetType() })
                .FirstOrDefault(typ => typ.IsGenericType && typ.GetGenericTypeDefinition() == typeof(IEnumerable<>));
            if (aufzaehlung != null)
            {
                return aufzaehlung.GetGenericArguments()[0];
            }
            return (dataSource as IEnumerable)?.Cast<object>().FirstOrDefault(element => element != null)?.GetType();
        }

        private void HandleKeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == System.Windows.Forms.Keys.Enter)
            {
                FuehreAus(EditCommand);
            }
            else if (e.KeyCode == System.Windows.Forms.Keys.Delete)
            {
                FuehreAus(RemoveCommand);
            }
        }

        private void FuehreAus(ICommand command)
        {
            object element = SelectedItem;
            if (element != null && command != null && command.CanExecute(element))
            {
                command.Execute(element);
            }
        }
    }
}
