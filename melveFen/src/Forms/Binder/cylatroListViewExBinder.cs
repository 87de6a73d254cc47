/*
 * Binds a BindingList<T> to a cylatroListViewEx and keeps the two in sync. HeadersCollection
 * builds one header per readable property of T. ColorsCollection turns value-to-colour lists into
 * expressions that the list evaluates per row. SelectHeaders pushes the chosen headers and the
 * colours to the list view, so headers must exist before colours are added, and colours before
 * SelectHeaders is called. RefreshDataObjectList copies the filtered data into the view and
 * restores the previous selection; DataSource changes, filter changes and ResumeRefresh all go
 * through it. SelectedItemsCollection reads the selection live from the view and raises a
 * debounced Changed event, which ActionBinder uses to hand the selection to registered actions.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using talteNor;
using talteNor.cylatroListViewEx;
using talteNor.Actions;
using prireTec;
using lanvaFen;
using lanvaFen.Attributes;

namespace melveFen.Forms.Binder
{
    public partial class cylatroListViewExBinder<T>
    {
        public partial class ColorsCollection : Dictionary<string, cylatroListViewExColor>
        {
            /// <summary>
            /// The owning binder; Add reads its AvailableHeaders and its list view's ID.
            /// </summary>
            private readonly cylatroListViewExBinder<T> _binder;

            public ColorsCollection(cylatroListViewExBinder<T> binder)
            {
                _binder = binder;
            }

            #region Add

            /// <summary>
            /// Colours column cHeaderName by its own value. The header must already be in
            /// AvailableHeaders, or the indexer throws KeyNotFoundException.
            /// </summary>
            public void Add(string cHeaderName, ColorInformation[] colorInformation_arr,
                            bool bColorizeWholeLine = false)
            {
                cylatroListViewExHeader oHeader = _binder.AvailableHeaders[cHeaderName];
                string cColorInformation = getColorInformation(0, cHeaderName, colorInformation_arr);
                // The colour's ID is the absolute hash of the header name. When bColorizeWholeLine
                // is set, 0 is passed in place of the header's ID.
                var oColor = new cylatroListViewExColor(Math.Abs(cHeaderName.GetHash32()),
                                                    (bColorizeWholeLine ? 0 : oHeader.HeaderID),
                                                    _binder._listView.ListViewID, oHeader.Name, "",
                                                    cColorInformation);

                // Sub colour i uses i as both its ID and its key string, matching the index that
                // the expression from getColorInformation yields for entry i.
                for (int i = 0; i < colorInformation_arr.Length; i++)
                    oColor.lSubColors.Add(new cylatroListViewExSubColorObject(i,
                                                                          colorInformation_arr[i]
                                                                              .Color,
                                                                          i.ToString(),
                                                                          colorInformation_arr[i]
                                                                              .Name));

                // This is the base Dictionary.Add, so a second colour for the same header name
                // throws ArgumentException.
                Add(cHeaderName, oColor);
            }

            /// <summary>
            /// Like the overload above, but the expression tests cDataHeaderName while the colour
            /// is attached to cHeaderName, so one column can be coloured by another column's value.
            /// With no entries the expression is just "-1".
            /// </summary>
            public void Add(string cHeaderName, string cDataHeaderName, params ColorInformation[] colorInformation_arr)
            {
                cylatroListViewExHeader oHeader = _binder.AvailableHeaders[cHeaderName];
                string cColorInformation = getColorInformation(0, cDataHeaderName, colorInformation_arr);
                var oColor = new cylatroListViewExColor(Math.Abs(cHeaderName.GetHash32()), oHeader.HeaderID,
                                                    _binder._listView.ListViewID, oHeader.Name, "", cColorInformation);

                for (int i = 0; i < colorInformation_arr.Length; i++)
                    oColor.lSubColors.Add(new cylatroListViewExSubColorObject(i,
                                                                          colorInformation_arr[i]
                                                                              .Color,
                                                                          i.ToString(),
                                                                          colorInformation_arr[i]
                                                                              .Name));

                Add(cHeaderName, oColor);
            }
            #endregion

            #region getColorInformation

            /// <summary>
            /// Builds the colour rule as the list evaluates it on each row: an IIF expression that gives the index of the
            /// first entry whose value the data column holds (its sub colour), or -1 when none matches.
            /// </summary>
            string getColorInformation(int nCounter, string cDataHeadername,
                                       ColorInformation[] colorInformation_arr)
            {
                // Recursion ends one past the last entry with the "no match" value, so the nesting
                // depth equals the number of entries. For example, values "A" and "B" on column X
                // give IIF(CONVERT([X], 'System.String') = 'A', 0, IIF(CONVERT([X],
                // 'System.String') = 'B', 1, -1)).
                if (nCounter >= colorInformation_arr.Length)
                    return "-1";

                ColorInformation colorInformation = colorInformation_arr[nCounter];

                // Single quotes in Wert are doubled so that O'Neil becomes 'O''Neil' inside the
                // literal. A null Wert throws NullReferenceException from Replace.
                return "IIF(CONVERT([" + cDataHeadername + "], 'System.String') = '" + colorInformation.Wert.Replace("'", "''") + "', " +
                       nCounter + ", " + getColorInformation(nCounter + 1, cDataHeadername, colorInformation_arr) + ")";
            }
            #endregion
        }

        /// <summary>
        /// When true, SelectHeaders creates a cylatroListViewExColumnResizer once and runs its
        /// Resize after each header change. When false, it sets AutoResizeLastColumn whenever more
        /// than one header is selected.
        /// </summary>
        public bool AutoResizeLastColumnExperimentalMode;

        /// <summary>
        /// Must be set before the list view first becomes visible. Only then does
        /// ListView_VisibleChanged derive and assign a ListViewID.
        /// </summary>
        public bool AssignListViewId;

        /// <summary>
        /// One entry of a colour rule: rows whose data column, converted to string, equals Wert get
        /// Color; Name labels the sub colour.
        /// </summary>
        public class ColorInformation
        {
            /// <summary>
            /// These are mutable statics. Changing them affects only later Success and Error calls,
            /// because Color is a struct copied into each instance.
            /// </summary>
            public static Color Color_Error = Color.Red;
            public static Color Color_Success = Color.Green;

            public Color Color;
            public string Name;

            /// <summary>
            /// Compared against the column value converted to string, so it must hold the string
            /// form of the value.
            /// </summary>
            public string Wert;

            #region Konstruktoren

            public ColorInformation(string Name, string Wert, Color Color)
            {
                this.Color = Color;
                this.Name = Name;
                this.Wert = Wert;
            }

            #endregion

            #region Success

            public static ColorInformation Success(string Name, string Wert)
            {
                return new ColorInformation(Name, Wert, Color_Success);
            }

            #endregion

            #region Error

            public static ColorInformation Error(string Name, string Wert)
            {
                return new ColorInformation(Name, Wert, Color_Error);
            }
            #endregion
        }

        /// <summary>
        /// Header set keyed by property name. It is filled by reflection when constructed, so it is
        /// complete before the binder uses it.
        /// </summary>
        public class HeadersCollection<K> : Dictionary<string, cylatroListViewExHeader>
        {
            const string iSort = "nSort";

            /// <summary>
            /// Offers a header for every readable property of K.
            /// </summary>
            public HeadersCollection()
            {
                checkForPropertiesOnInterfaces(typeof(K));
            }

            #region Add

            /// <summary>
            /// Throws ArgumentException when cName is already present. The display name falls back
            /// to cName when null or empty.
            /// </summary>
            public void Add(string cName, string cDisplayName, Type propertyType)
            {
                if (ContainsKey(cName))
                    throw new ArgumentException();

                // The header ID is the absolute hash of the name; the list view identifies columns
                // by it.
                var oHeader = new cylatroListViewExHeader(Math.Abs(cName.GetHash32()), 0,
                                                      string.IsNullOrEmpty(cDisplayName)
                                                          ? cName
                                                          : cDisplayName, cName);
                oHeader.SQLDbType = getSQLDbType(propertyType);
                oHeader.InitializeFilterComboBox += mInitializeFilterComboBox;
                Add(cName, oHeader);
            }

            #region getSQLDbType

            /// <summary>
            /// Exact type match only: int? or an enum is not typeof(int), so those and any other
            /// unlisted type map to VarChar.
            /// </summary>
            static SqlDbType getSQLDbType(Type type)
            {
                if (type == typeof (long))
                    return SqlDbType.BigInt;
                if (type == typeof (byte[]))
                    return SqlDbType.VarBinary;
                if (type == typeof (bool))
                    return SqlDbType.Bit;
                if (type == typeof (string))
                    return SqlDbType.VarChar;
                if (type == typeof (DateTime))
                    return SqlDbType.DateTime;
                if (type == typeof (decimal))
                    return SqlDbType.Decimal;
                if (type == typeof (double))
                    return SqlDbType.Float;
                if (type == typeof (int))
                    return SqlDbType.Int;
                if (type == typeof (float))
                    return SqlDbType.Real;
                if (type == typeof (Guid))
                    return SqlDbType.UniqueIdentifier;
                if (type == typeof (short))
                    return SqlDbType.SmallInt;
                if (type == typeof (byte))
                    return SqlDbType.TinyInt;

                return SqlDbType.VarChar;
            }
            #endregion

            /// <summary>
            /// Fills a header's filter drop-down from its value mappings, one item per mapping,
            /// passing Value before Key. e.Control must be a ComboBox or the cast throws. A header
            /// without mappings leaves the box unchanged.
            /// </summary>
            void mInitializeFilterComboBox(object sender, InitializeFilterComboBoxEventArgs e)
            {
                var oHeader = (cylatroListViewExHeader)sender;

                if (oHeader.ValueMappings.Any())
                {
                    ((ComboBox)e.Control).Items.AddRange(oHeader.ValueMappings.Select(
                        kvpValueMapping =>
                        new cylatroComboBoxFilterItem(kvpValueMapping.Value, kvpValueMapping.Key, null,
                                                  null)).Cast<object>().ToArray());
                }
            }

            #region checkForPropertiesOnInterfaces

            /// <summary>
            /// Collects public properties of type. For an interface, the properties of every
            /// inherited interface are added, since GetProperties on an interface type omits them.
            /// </summary>
            void checkForPropertiesOnInterfaces(Type type)
            {
                IEnumerable<PropertyInfo> target;

                if (type.IsInterface)
                {
                    // type is an interface so no need to recurse over interfaces here.
                    PropertyInfo[] propertyInfos = type.GetProperties();
                    Type[] interfaceTypes = type.GetInterfaces();

                    target = propertyInfos.Concat(interfaceTypes.SelectMany(t => t.GetProperties()));
                }
                else
                {
                    // not an interface
                    target = type.GetProperties();
                }

                // Indexers and write-only properties are skipped. Distinct removes only the same
                // PropertyInfo seen twice; two interfaces declaring a property of the same name
                // yield two entries, and Add then throws ArgumentException.
                foreach (
                    PropertyInfo propertyInfo in
                        target.Where(
                            pi =>
                            pi.GetIndexParameters().Length == 0 &&
                            pi.CanRead).Distinct())
                {
                    string cName = propertyInfo.Name;
                    // DisplayName is an extension on PropertyInfo; a null result falls back to the
                    // property name.
                    string cDisplayName = propertyInfo.DisplayName() ?? cName;
                    Type propertyType = propertyInfo.PropertyType;

                    Add(cName, cDisplayName, propertyType);
                }

                cylatroListViewExHeader iHeader;
                // A property named nSort gets a default descending order and is visible with size
                // 0.
                if (TryGetValue("nSort", out iHeader))
                {
                    iHeader.StdOrderBy = OrderBy.SortierungAbsteigend;
                    iHeader.StdVisible = true;
                    iHeader.Size = 0;
                }
            }
            #endregion

            #endregion
        }

        /// <summary>
        /// Read-only live view of the list view's selection, in the order of its SelectedIndices.
        /// Every read queries the view again; only _selectedIndices is kept, for change detection.
        /// All mutators throw ReadOnlyException.
        /// </summary>
        public class SelectedItemsCollection : IList<T>, ICollection, IList
        {
            public readonly cylatroListViewExBinder<T> Binder;

            System.Windows.Forms.Timer _oTimer;
            /// <summary>
            /// Indices of the selection last reported by Changed. OnChanged compares against it to
            /// suppress duplicate events.
            /// </summary>
            IEnumerable<int> _selectedIndices = Enumerable.Empty<int>();

            EventHandler<EventArgs> _oEvent;

            #region Konstruktoren

            /// <summary>
            /// Reads Binder._listView here, so the binder must assign _listView before creating
            /// this collection.
            /// </summary>
            public SelectedItemsCollection(cylatroListViewExBinder<T> binder)
            {
                Binder = binder;

                cylatroListViewEx oListView = BoundListView;
                oListView.SelectedIndexChanged += ListView_SelectedIndexChanged;
            }
            #endregion

            #region Count

            public int Count
            {
                get
                {
                    cylatroListViewEx oListView = BoundListView;
                    return oListView.SelectedIndices.Count;
                }
            }
            #endregion

            #region BoundListView

            cylatroListViewEx BoundListView
            {
                get
                {
                    return Binder._listView;
                }
            }
            #endregion

            #region NonGeneric

            IEnumerator IEnumerable.GetEnumerator()
            {
                return GetEnumerator();
            }

            /// <summary>
            /// Copies the selection starting at index. Too small an array makes SetValue throw
            /// after the earlier items have already been written.
            /// </summary>
            public void CopyTo(Array array, int index)
            {
                foreach (T item in this)
                {
                    array.SetValue(item, index);
                    index++;
                }
            }

            int ICollection.Count
            {
                get
                {
                    cylatroListViewEx oListView = BoundListView;
                    return oListView.SelectedIndices.Count;
                }
            }

            public object SyncRoot
            {
                get
                {
                    return null;
                }
            }

            public bool IsSynchronized
            {
                get
                {
                    return false;
                }
            }

            public int Add(object value)
            {
                throw new ReadOnlyException();
            }

            public bool Contains(object value)
            {
                return IndexOf(value) != -1;
            }

            void IList.Clear()
            {
                throw new ReadOnlyException();
            }

            /// <summary>
            /// Compares by reference, so an equal but distinct object is not found. For a value
            /// type T, the boxed values never match and the result is always -1.
            /// </summary>
            public int IndexOf(object value)
            {
                int nIndex = 0;
                foreach (T item in this)
                {
                    if ((object)item == value)
                        return nIndex;

                    nIndex++;
                }

                return -1;
            }

            public void Insert(int index, object value)
            {
                throw new ReadOnlyException();
            }

            public void Remove(object value)
            {
                throw new ReadOnlyException();
            }

            void IList.RemoveAt(int index)
            {
                throw new ReadOnlyException();
            }

            object IList.this[int index]
            {
                get
                {
                    cylatroListViewEx oListView = BoundListView;
                    // Maps a position within the selection to the view's row index, then returns
                    // that row's Tag, which holds the bound object.
                    return oListView.getLVI(oListView.SelectedIndices[index]).Tag;
                }
                set
                {
                    throw new ReadOnlyException();
                }
            }

            bool IList.IsReadOnly
            {
                get
                {
                    return true;
                }
            }


            public bool IsFixedSize
            {
                get
                {
                    return false;
                }
            }

            /// <summary>
            /// Deferred: rows are read only while enumerating, so the result reflects the selection
            /// at that moment.
            /// </summary>
            public IEnumerator<T> GetEnumerator()
            {
                cylatroListViewEx oListView = BoundListView;
                return
                    oListView.SelectedIndices.Cast<int>().Select(
                        iSelectedIndex => GetSelectedItem(iSelectedIndex))
                               .GetEnumerator();
            }
            #endregion

            #region Generic

            public bool Remove(T item)
            {
                throw new ReadOnlyException();
            }

            int ICollection<T>.Count
            {
                get
                {
                    cylatroListViewEx oListView = BoundListView;
                    return oListView.SelectedIndices.Count;
                }
            }

            bool ICollection<T>.IsReadOnly
            {
                get
                {
                    return true;
                }
            }

            public void Add(T item)
            {
                throw new ReadOnlyException();
            }

            void ICollection<T>.Clear()
            {
                throw new ReadOnlyException();
            }

            public bool Contains(T item)
            {
                return Contains((object)item);
            }

            public void CopyTo(T[] array, int arrayIndex)
            {
                foreach (T item in this)
                {
                    array.SetValue(item, arrayIndex);
                    arrayIndex++;
                }
            }

            public int IndexOf(T item)
            {
                return IndexOf((object)item);
            }

            public void Insert(int index, T item)
            {
                throw new ReadOnlyException();
            }

            void IList<T>.RemoveAt(int index)
            {
                throw new ReadOnlyException();
            }

            public T this[int index]
            {
                get
                {
                    cylatroListViewEx oListView = BoundListView;
                    return (T)oListView.getLVI(oListView.SelectedIndices[index]).Tag;
                }
                set
                {
                    throw new ReadOnlyException();
                }
            }
            #endregion

            #region Changed

            /// <summary>
            /// Decides whether a selection change is reported. An empty selection is reported only
            /// after a 15 ms quiet period, and a non-empty selection equal to the last reported one
            /// is dropped unless the force flag is set.
            /// </summary>
            protected virtual void OnChanged()
            {
                var oEvent = _oEvent;

                cylatroListViewEx oListView = BoundListView;
                // Any empty selection forces the next report. For example, clicking the already
                // selected row 3 fires a deselect and then a select: the first starts the timer,
                // the second stops it, finds [3] equal to the stored [3], but reports it because
                // the flag was set.
                if (oListView.SelectedIndices.Count == 0)
                {
                    _forceChangedEvent = true;
                }

                if (oEvent != null)
                {
                    // dann habe ich einen Anwender, der zuhört - dann setze ich einen Timer in
                    // Betrieb um die Events zu verzögern, falls gleichzeitig mehrere Einträge selektiert sind.

                    if (_oTimer == null)
                    {
                        // This is a WinForms timer, so Tick runs on the UI thread like the rest of
                        // this handler. It is created only once a listener exists.
                        _oTimer = new System.Windows.Forms.Timer { Enabled = false, Interval = 15 };
                        _oTimer.Tick += Timer_Tick;
                    }

                    // First empty selection: start the timer and leave, so a quickly following new
                    // selection can cancel it. A second empty event while it runs stops it and
                    // reports immediately.
                    if (Count == 0)
                    {
                        if (_oTimer.Enabled)
                            _oTimer.Stop();
                        else
                        {
                            _oTimer.Start();
                            return;
                        }
                    }
                    else
                    {
                        // A non-empty selection cancels any pending empty report.
                        if (_oTimer.Enabled)
                            _oTimer.Stop();
                    }

                    // Snapshot of the row indices, compared element by element with the last
                    // reported ones.
                    int[] selectedIndices =
                        oListView.SelectedIndices.Cast<int>().ToArray();
                    if (selectedIndices.SequenceEqual(_selectedIndices))
                    {
                        if (!_forceChangedEvent)
                            return;

                        _forceChangedEvent = false;
                    }

                    // Stored only on this path. A timer-raised empty report leaves the previous
                    // indices in place, but the force flag still ensures the next selection is
                    // reported.
                    _selectedIndices = selectedIndices;

                    RaiseChanged();
                }
            }

            void RaiseChanged()
            {
                // Copying to a local keeps a concurrent unsubscribe from nulling the delegate
                // between the check and the call.
                var oEvent = _oEvent;
                if (oEvent != null)
                    oEvent(this, EventArgs.Empty);
            }

            /// <summary>
            /// Reports the empty selection once no other selection change arrived within the
            /// interval.
            /// </summary>
            void Timer_Tick(object sender, EventArgs e)
            {
                _oTimer.Stop();
                RaiseChanged();
            }
            #endregion

            public event EventHandler<EventArgs> Changed
            {
                add
                {
                    // Lock-free subscribe: it reads the current delegate, combines, and writes
                    // back only if no other thread replaced it in between, retrying otherwise.
                    // Remove below follows the same pattern.
                    EventHandler<EventArgs> oEvent = _oEvent;
                    EventHandler<EventArgs> oEvent2;
                    do
                    {
                        oEvent2 = oEvent;

                        var value2 = (EventHandler<EventArgs>)System.Delegate.Combine(oEvent2, value);

                        oEvent = System.Threading.Interlocked.CompareExchange(ref _oEvent, value2, oEvent2);
                    }
                    while (oEvent != oEvent2);
                }
                remove
                {
                    EventHandler<EventArgs> oEvent = _oEvent;
                    EventHandler<EventArgs> oEvent2;
                    do
                    {
                        oEvent2 = oEvent;

                        var value2 = (EventHandler<EventArgs>)System.Delegate.Remove(oEvent2, value);

                        oEvent = System.Threading.Interlocked.CompareExchange(ref _oEvent, value2, oEvent2);
                    }
                    while (oEvent != oEvent2);
                }
            }

            #region ListView_SelectedIndexChanged

            void ListView_SelectedIndexChanged(object sender, EventArgs e)
            {
                OnChanged();
            }
            #endregion

            #region GetSelectedItem

            /// <summary>
            /// Throws InvalidCastException if a row's Tag is not a T.
            /// </summary>
            T GetSelectedItem(int iSelectedIndex)
            {
                cylatroListViewEx oListView = BoundListView;
                return (T)oListView.getLVI(iSelectedIndex).Tag;
            }
            #endregion
        }

        /// <summary>
        /// Keeps the actions bound to this list and hands each the current selection. Nothing
        /// removes a registered action.
        /// </summary>
        class ActionBinder
        {
            readonly List<cylatroAction<T>> _actions;

            #region Register

            /// <summary>
            /// Registers an action once (List.Contains uses Equals) and gives it the selection
            /// right away. A repeat registration does nothing.
            /// </summary>
            public void Register(cylatroAction<T> oAction, IList<T> selectedItems)
            {
                if (!_actions.Contains(oAction))
                {
                    _actions.Add(oAction);
                    AssignSelectedItems(oAction, selectedItems);
                }
            }
            #endregion

            #region UpdateSelectedItems

            /// <summary>
            /// Called on every reported selection change; sets SelectedItems again on each
            /// registered action.
            /// </summary>
            public void UpdateSelectedItems(IList<T> selectedItems)
            {
                foreach (cylatroAction<T> oAction in _actions)
                {
                    AssignSelectedItems(oAction, selectedItems);
                }
            }
            #endregion

            #region AssignSelectedItems

            void AssignSelectedItems(cylatroAction<T> oAction, IList<T> selectedItems)
            {
                oAction.SelectedItems = selectedItems;
            }
            #endregion

            #region Konstruktoren

            public ActionBinder()
            {
                _actions = new List<cylatroAction<T>>();
            }
            #endregion
        }

        readonly ActionBinder _actionBinder;
        readonly ColorsCollection _colors;
        readonly HeadersCollection<T> _availableHeaders;
        readonly SelectedItemsCollection _selectedItems;
        readonly cylatroListViewEx _listView;
        BindingList<T> _dataSource;

        Func<T, bool> _filter;
        /// <summary>
        /// Guards DataSource_ListChanged against re-entry while a refresh it started is running.
        /// </summary>
        volatile bool _isHandlingListChanged;
        Func<IEnumerable<T>, IEnumerable<T>> _listFilter;
        /// <summary>
        /// Selected objects captured at ColumnClick and restored at cylatroAfterColumnClick; null
        /// outside that window.
        /// </summary>
        T[] _itemsBeforeColumnClick;
        /// <summary>
        /// Nesting depth of SuspendRefresh; RefreshDataObjectList does nothing while it is above
        /// zero.
        /// </summary>
        int _suspendRefreshCount;
        cylatroListViewExColumnResizer _columnResizer;
        /// <summary>
        /// Ensures the ListViewID is derived only on the first qualifying VisibleChanged.
        /// </summary>
        bool _listViewIdAssigned;

        /// <summary>
        /// Static in a generic class, so one flag is shared by all binders of the same T. Starting
        /// true means the first selection change is always reported.
        /// </summary>
        static bool _forceChangedEvent = true;

        bool _autoSelectNewInsertedItems;
        bool _autoSelectFirstItem;

        #region Konstruktoren

        public cylatroListViewExBinder(cylatroListViewEx oListView)
        {
            _actionBinder = new ActionBinder();
            AutoSelectNewInsertedItems = true;
            AutoSelectFirstItem = true;

            // Must come before the SelectedItemsCollection is created, since its constructor
            // subscribes to this view. The headers are reflected from T here as well.
            _listView = oListView;
            _selectedItems = new SelectedItemsCollection(this);
            _selectedItems.Changed += SelectedItems_Changed;
            _availableHeaders = new HeadersCollection<T>();
            _colors = new ColorsCollection(this);

            _listView.ColumnClick += ListView_ColumnClick;
            _listView.cylatroAfterColumnClick += ListView_AfterColumnClick;
            // erst bei Anzeige die ListViewId zuweisen, dann hat der Anwender des cylatroListView das Chance die Eigenscahften
            // zu übersteuern. Wird die ListeViewID NACH dem ersten refresh gesetzt ist das nicht mehr zu übermitteln das sist das Problem
            _listView.VisibleChanged += ListView_VisibleChanged;
        }
        #endregion

        #region Velocity

        public bool AutoSelectNewInsertedItems
        {
            get { return _autoSelectNewInsertedItems; }
            set { _autoSelectNewInsertedItems = value; }
        }

        public bool AutoSelectFirstItem
        {
            get { return _autoSelectFirstItem; }
            set { _autoSelectFirstItem = value; }
        }

        public HeadersCollection<T> AvailableHeaders
        {
            get { return _availableHeaders; }
        }

        public ColorsCollection Colors
        {
            get { return _colors; }
        }

        public Func<T, bool> Filter
        {
            get { return _filter; }
            set
            {
                // Delegate equality: assigning an equal delegate again triggers no refresh. Use
                // EvaluateFilter when the filter's captured state changes.
                if (_filter == value)
                    return;

                _filter = value;

                RefreshDataObjectList();
            }
        }

        public Func<IEnumerable<T>, IEnumerable<T>> ListFilter
        {
            get { return _listFilter; }
            set
            {
                if (_listFilter == value)
                    return;

                _listFilter = value;

                RefreshDataObjectList();
            }
        }

        /// <summary>
        /// Replacing the list moves the ListChanged subscription from the old list to the new one,
        /// so the old list no longer drives refreshes.
        /// </summary>
        public BindingList<T> DataSource
        {
            get
            {
                return _dataSource;
            }
            set
            {
                if (_dataSource == value)
                    return;

                if (_dataSource != null)
                    _dataSource.ListChanged -= DataSource_ListChanged;

                _dataSource = value;

                if (_dataSource != null)
                    _dataSource.ListChanged += DataSource_ListChanged;

                // A null list refreshes the view to empty rows.
                RefreshDataObjectList();

                // Selects the first item of the unfiltered list, whereas SelectFirstItem uses the
                // filtered one. An empty list yields default(T), so only the existing selection is
                // cleared.
                if (AutoSelectFirstItem && DataSource != null)
                    SelectOnlyItem(DataSource.FirstOrDefault());
            }
        }

        /// <summary>
        /// First object in selection order, or default(T) when nothing is selected.
        /// </summary>
        public T SelectedItem
        {
            get
            {
                return SelectedItems.FirstOrDefault();
            }
        }

        public SelectedItemsCollection SelectedItems
        {
            get { return _selectedItems; }
        }

        /// <summary>
        /// With rows 2 and 5 selected this returns SelectedIndices[0]; with none it returns -1.
        /// </summary>
        public int FirstSelectedIndex
        {
            get
            {
                if (_listView.SelectedIndices.Count > 0)
                    return _listView.SelectedIndices[0];

                return -1;
            }
        }

        /// <summary>
        /// Returns -1 unless exactly one row is selected; with rows 2 and 5 selected it gives -1.
        /// </summary>
        public int SelectedIndex
        {
            get
            {
                if (_listView.SelectedIndices.Count != 1)
                    return -1;

                return _listView.SelectedIndices[0];
            }
        }

        public ListView.SelectedIndexCollection SelectedIndices
        {
            get { return _listView.SelectedIndices; }
        }
        #endregion

        #region IsDesignMode

        /// <summary>
        /// True while a designer hosts the control; SelectHeaders then skips pushing headers and
        /// data to the view.
        /// </summary>
        bool IsDesignMode()
        {
            return LicenseManager.UsageMode == LicenseUsageMode.Designtime;
        }
        #endregion

        #region Velocity (read-only)

        /// <summary>
        /// Filter takes precedence: when it is set, ListFilter is ignored, not combined with it.
        /// The Where result is lazy and is re-evaluated on each enumeration.
        /// </summary>
        public IEnumerable<T> FilteredDataSource
        {
            get
            {
                if (DataSource == null)
                    return null;

                if (Filter != null)
                    return DataSource.Where(Filter);

                if (ListFilter != null)
                    return ListFilter(DataSource);

                return DataSource;
            }
        }
        #endregion

        #region BindAction

        /// <summary>
        /// Each action gets the live selection collection; SelectedItems_Changed later sets it
        /// again on every change.
        /// </summary>
        public void BindAction(params cylatroAction<T>[] oActions)
        {
            foreach (cylatroAction<T> oAction in oActions)
            {
                _actionBinder.Register(oAction, _selectedItems);
            }
        }
        #endregion

        #region BindDoubleClick

        /// <summary>
        /// Each call adds another handler that is never removed, so binding twice fires the action
        /// twice. The key bindings below behave the same.
        /// </summary>
        public void BindDoubleClick(cylatroAction<T> oAction)
        {
            _listView.MouseDoubleClick += (sender, args) => oAction.Fire();
        }

        public void BindKeyEnter(cylatroAction<T> oAction)
        {
            _listView.cylatroKeysPressedEvent += pressed => { if (pressed.Enter) oAction.Fire(); };
        }

        public void BindKeyDelete(cylatroAction<T> oAction)
        {
            _listView.cylatroKeysPressedEvent += pressed => { if (pressed.Delete) oAction.Fire(); };
        }

        #endregion
        #region SelectHeaders

        /// <summary>
        /// Shows the named headers in the given order by setting their Sort to 1, 2, 3 and so on.
        /// Headers not named keep their earlier Sort.
        /// </summary>
        public void SelectHeaders(params string[] cHeaderNames_arr)
        {
            int iSort = 1;

            var oHeaders = new List<cylatroListViewExHeader>();

            // With no names, all available headers are used.
            if (cHeaderNames_arr.Length == 0)
                cHeaderNames_arr = AvailableHeaders.Keys.ToArray();

            foreach (string cHeaderName in cHeaderNames_arr)
            {
                // An unknown name throws KeyNotFoundException before anything is pushed to the
                // view.
                cylatroListViewExHeader oHeader = AvailableHeaders[cHeaderName];

                oHeader.Sort = iSort;
                oHeaders.Add(oHeader);
                iSort++;
            }

            if (AutoResizeLastColumnExperimentalMode)
            {
                if (_columnResizer == null)
                    _columnResizer = new cylatroListViewExColumnResizer(_listView);
            }
            else if (oHeaders.Count > 1)
                _listView.AutoResizeLastColumn = true;

            if (!IsDesignMode())
            {
                _listView.setListViewHeader(oHeaders);
                // Colours are sent only here, so colours added after this call reach the view only
                // on a later SelectHeaders.
                _listView.setListViewColors(new List<cylatroListViewExColor>(Colors.Values));
                if (DataSource != null)
                    RefreshDataObjectList();
            }

            if (_columnResizer != null)
                _columnResizer.Resize();
        }
        #endregion

        #region SelectHeadersByHeaders

        /// <summary>
        /// The assertion is active only in debug builds; each header is then looked up again by its
        /// Member.
        /// </summary>
        public void SelectHeadersByHeaders(params cylatroListViewExHeader[] oHeaders_arr)
        {
            foreach (cylatroListViewExHeader oHeader in oHeaders_arr)
                Debug.Assert(AvailableHeaders.Values.Contains(oHeader));

            SelectHeaders(oHeaders_arr.Select(c => c.Member).ToArray());
        }
        #endregion

        #region Clear

        /// <summary>
        /// Assigning through the DataSource property detaches the old list, refreshes to an empty
        /// view, and clears the selection.
        /// </summary>
        public void Clear()
        {
            DataSource = new BindingList<T>();
        }
        #endregion

        #region GetItemFromSelectedIndex

        /// <summary>
        /// Indexes the view's current rows, which follow filtering and sorting, not DataSource
        /// order.
        /// </summary>
        public T GetItemFromSelectedIndex(int selectedIndex)
        {
            return (T)(object)_listView.DataObjectList[selectedIndex];
        }
        #endregion
        #region SelectFirstItem

        /// <summary>
        /// A missing data source is treated as empty, which just clears the selection.
        /// </summary>
        public void SelectFirstItem()
        {
            SelectOnlyItem((FilteredDataSource ?? Enumerable.Empty<T>()).FirstOrDefault());
        }
        #endregion
        #region SelectItem

        /// <summary>
        /// Clears the selection and then selects item if it is not null. item must be a
        /// cylatroObject or the cast throws.
        /// </summary>
        public void SelectOnlyItem(T item)
        {
            _listView.UnselectAll();

            if (item != null)
                _listView.Select((cylatroObject)(object)item);
        }
        #endregion

        #region SelectAll

        public void SelectAll()
        {
            _listView.SelectAll(true);
        }
        #endregion

        #region SelectItems

        /// <summary>
        /// Adds to the current selection without clearing it first.
        /// </summary>
        public void SelectItems(IEnumerable<T> oItems_enum)
        {
            foreach (T item in oItems_enum)
                _listView.Select((cylatroObject)(object)item);
        }
        #endregion

        #region SelectOnlyItems

        public void SelectOnlyItems(IEnumerable<T> oItems_enum)
        {
            _listView.UnselectAll();
            SelectItems(oItems_enum);
        }
        #endregion

        #region StartEditingOfSelectedItem

        /// <summary>
        /// Edits only when exactly one row is selected. The row is scrolled into view, and the
        /// editor opens in the column at oHeader.Sort, the position set by SelectHeaders.
        /// </summary>
        public void StartEditingOfSelectedItem(cylatroListViewExHeader oHeader)
        {
            Debug.Assert(oHeader.EditControl != null);

            int nIndex = SelectedIndex;
            if (nIndex == -1)
                return;

            ListViewItem lvi = _listView.getLVI(nIndex);
            lvi.Selected = true;
            _listView.EnsureVisible(nIndex);

            _listView.StartEditing(oHeader.EditControl, lvi, oHeader.Sort, true);
        }

        /// <summary>
        /// In release builds an unknown name throws KeyNotFoundException from the indexer.
        /// </summary>
        public void StartEditingOfSelectedItem(string cHeaderName)
        {
            Debug.Assert(AvailableHeaders.ContainsKey(cHeaderName));

            StartEditingOfSelectedItem(AvailableHeaders[cHeaderName]);
        }

        /// <summary>
        /// Edits the first header marked Editable, in the order the view lists its enabled headers;
        /// does nothing if none is editable.
        /// </summary>
        public void StartEditingOfSelectedItem()
        {
            List<cylatroListViewExHeader> enabledHeaders = _listView.getEnabledHeader();

            cylatroListViewExHeader editableHeader =
                enabledHeaders.FirstOrDefault(c => c.Editable);

            if (editableHeader != null)
                StartEditingOfSelectedItem(editableHeader);
        }
        #endregion
        #region SuspendRefresh

        public void SuspendRefresh()
        {
            System.Threading.Interlocked.Increment(ref _suspendRefreshCount);
        }
        #endregion

        #region ResumeRefresh

        /// <summary>
        /// Refreshes once when the outermost suspension ends. For example, two Suspend calls and
        /// then one Resume leave the count at 1, and the second Resume refreshes.
        /// </summary>
        public void ResumeRefresh()
        {
            System.Threading.Interlocked.Decrement(ref _suspendRefreshCount);

            if (_suspendRefreshCount == 0)
                RefreshDataObjectList();
        }
        #endregion

        #region EvaluateFilter

        /// <summary>
        /// Re-applies Filter or ListFilter for callers whose filter result changed without a new
        /// delegate.
        /// </summary>
        public void EvaluateFilter()
        {
            RefreshDataObjectList();
        }
        #endregion

        #region SelectedItems_Changed

        /// <summary>
        /// Passes the selection to every bound action after each reported change.
        /// </summary>
        void SelectedItems_Changed(object sender, EventArgs e)
        {
            if (_actionBinder != null)
                _actionBinder.UpdateSelectedItems(_selectedItems);
        }
        #endregion

        #region ListView_ColumnClick

        /// <summary>
        /// Remembers the selected objects before the view sorts on a header click.
        /// </summary>
        void ListView_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            _itemsBeforeColumnClick = SelectedItems.ToArray();
        }


        /// <summary>
        /// Restores the remembered objects as the selection after the click is handled, then clears
        /// the snapshot so it applies once.
        /// </summary>
        void ListView_AfterColumnClick(cylatroAfterColumnClick afterColumnClick)
        {
            // Heisst manuelle Sortierung
            if (_itemsBeforeColumnClick != null)
            {
                SelectOnlyItems(_itemsBeforeColumnClick);
                _itemsBeforeColumnClick = null;
            }
        }
        #endregion

        #region ListView_VisibleChanged

        void ListView_VisibleChanged(object sender, EventArgs e)
        {
            // The ID is derived only once, on the first time the view is visible with
            // AssignListViewId set.
            if (!_listViewIdAssigned && _listView.Visible && AssignListViewId)
            {
                // Without a top-level control, the root is the outermost parent, or the view
                // itself when it has no parent.
                Control rootForm = _listView.TopLevelControl;
                if (rootForm == null)
                {
                    rootForm = _listView;
                    while (rootForm.Parent != null)
                        rootForm = rootForm.Parent;
                }

                // For example, a form of type App.MainForm named MainForm holding view lvOrders
                // gives App.MainForm.MainForm.lvOrders.
                string cValueToTransform = rootForm == null
                                               ? _listView.Name
                                               : rootForm.GetType().FullName + "." + rootForm.Name;

                cValueToTransform += "." + _listView.Name;

                // The ID is the absolute hash of that path.
                _listView.ListViewID = Math.Abs(cValueToTransform.GetHash32());
                _listViewIdAssigned = true;
            }
        }
        #endregion

        #region mDataSource_ListChanged (item changed)

        void DataSource_ListChanged(object sender, ListChangedEventArgs listChangedEventArgs)
        {
            // Changes raised by the list while a refresh from this handler is running are ignored.
            if (_isHandlingListChanged)
                return;

            // A property change is ignored when no enabled header shows that property. For
            // example, editing a field that has no column causes no refresh. A change without a
            // PropertyDescriptor always refreshes.
            if (listChangedEventArgs.ListChangedType == ListChangedType.ItemChanged &&
                listChangedEventArgs.PropertyDescriptor != null)
            {
                var oHeaders =
                    _listView.getEnabledHeader();

                if (oHeaders.All(
                    header =>
                    header.Member !=
                    listChangedEventArgs.PropertyDescriptor.Name))
                {
                    return;
                }
            }

            // Off the UI thread, the same call is queued to the view's thread and all checks run
            // again there.
            if (_listView.InvokeRequired)
            {
                _listView.BeginInvoke(
                    (MethodInvoker)delegate{ DataSource_ListChanged(sender, listChangedEventArgs); });

                return;
            }

            _isHandlingListChanged = true;
            try
            {
                RefreshDataObjectList();

                // NewIndex indexes the unfiltered DataSource, so the new object is selected even
                // when the current filter hides it.
                if (AutoSelectNewInsertedItems && listChangedEventArgs.ListChangedType == ListChangedType.ItemAdded && _listView != null)
                    SelectOnlyItem(_dataSource[listChangedEventArgs.NewIndex]);
            }
            finally
            {
                _isHandlingListChanged = false;
            }
        }
        #endregion

        #region RefreshDataObjectList

        /// <summary>
        /// Re-renders the filtered data and keeps the selection on the same objects where possible.
        /// Every data, filter and resume change ends here.
        /// </summary>
        public void RefreshDataObjectList()
        {
            // A suspended refresh is not queued; ResumeRefresh performs it when the count returns
            // to zero.
            if (_suspendRefreshCount > 0)
                return;

            if (_listView.IsDisposed)
                return;

            // Queued to the UI thread when called from elsewhere, since the view may only be
            // touched there.
            if (_listView.InvokeRequired)
            {
                _listView.BeginInvoke((MethodInvoker)RefreshDataObjectList);

                return;
            }

            try
            {
                // Saves the selected objects and the highest selected row index before the rows
                // are replaced.
                cylatroObjectList<cylatroObject> cylatroObjectList = _listView.SelectedCYLATROObjects;
                // WorkAroung: index hochmerken um willkührliche Elemente zu selektieren (bitte verarb. den Fall dass
                // das letzte Element gelöscht wird)
                int nMaxIndex = cylatroObjectList.Count > 0 ? _listView.SelectedIndices.Cast<int>().Max() : 0;

                // The local shadows the property, so the property is read through this. A missing
                // source becomes an empty array.
                IEnumerable<T> FilteredDataSource = this.FilteredDataSource;
                if (FilteredDataSource == null)
                    FilteredDataSource = new T[0];

                // ToArray runs a lazy filter once. Each element must be a cylatroObject, or the
                // cast fails while the view reads the sequence.
                _listView.setDataObjectList(FilteredDataSource.ToArray().Cast<cylatroObject>(), true);

                // Each earlier object is selected again on its own, so one that cannot be selected
                // does not stop the rest.
                foreach (cylatroObject cylatroObject in cylatroObjectList)
                {
                    try
                    {
                        _listView.Select(cylatroObject);
                    }
                    catch { }
                }

                // und selektieren
                if (cylatroObjectList.Count > 0 && _listView.SelectedIndices.Count == 0)
                {
                    // If nothing could be reselected, the row at the old highest index is
                    // selected, clamped to the last row. For example, if row 9 alone was selected
                    // and deleted leaving 9 rows, row 8 is selected; an empty list gives -1, so
                    // nothing is selected.
                    nMaxIndex = Math.Min(nMaxIndex, _listView.DataObjectList.Count - 1);
                    if (nMaxIndex >= 0)
                        _listView.Select(_listView.DataObjectList[nMaxIndex]);
                }
            }
            catch (ObjectDisposedException)
            {
            }

        }
        #endregion
    }
}
