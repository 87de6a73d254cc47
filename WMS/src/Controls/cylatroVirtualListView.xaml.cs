/*
 * Wraps a virtual data grid (gvMain, exposed as GridView) in a WPF control that adds a loading
 * overlay, a panel of filter controls, per-column editing and hiding, touch double-tap, and a
 * column layout stored per ConfigurationElementId. The constructor wires Loaded, Unloaded and
 * dispatcher shutdown. Loaded attaches the grid handlers, adds the reset button and loads the
 * stored layout on a background task, then applies it on the dispatcher. Unloaded or shutdown
 * detaches the handlers, saves the layout in the background and resets the filters. Grid events
 * such as BeginLoading, DataLoaded and SelectionChanged are turned into State changes and into
 * this control's own events.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Diagnostics;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Threading;
using melveFen.Classes.Configuration;
using melveFen.Classes.Configuration.ListViews;
using prireTec;
using static prireTec.classes.solsaTec.cylatroConfigurationBase;
using WMS.Controls.Base;
using WMS.Controls.Base.Classes;
using WMS.Core.Hilfsklassen;

namespace WMS.Controls
{
    /// <summary>
    ///     Interaktionslogik für cylatroVirtualListView.xaml
    /// </summary>
    public partial class cylatroVirtualListView : IConfigurableElement
    {
        #region Events

        /// <summary>
        /// Handlers get the edited item, the column's SortMemberPath as Key and the text box text
        /// as Value, and set Valid to keep or reject the commit.
        /// </summary>
        public delegate void MyEditEnd(object sender, EditEndChangedEventArgs e);

        /// <summary>
        /// Handlers receive a SearchItem with one key/value pair per child of the filter panel,
        /// built in Filter_Changed.
        /// </summary>
        public delegate void MyFilterChanged(object sender, FilterChangedEventArgs e);

        /// <summary>
        /// Raised on each click of the filter toggle, both when the filter area opens and when it
        /// closes.
        /// </summary>
        public delegate void MyOpenFilters(object sender, EventArgs e);

        #endregion

        #region DependencyProperties

        /// <summary>
        /// Changes are forwarded to the inner grid by OnItemTemplateChanged.
        /// </summary>
        public static readonly DependencyProperty ItemTemplateProperty = DependencyProperty.Register(
            "ItemTemplate",
            typeof(DataTemplate),
            typeof(cylatroVirtualListView),
            new FrameworkPropertyMetadata(OnItemTemplateChanged));

        /// <summary>
        /// Changes are forwarded to the inner grid; a value that is not an IEnumerable clears the
        /// grid's source.
        /// </summary>
        public static readonly DependencyProperty ItemsSourceProperty = DependencyProperty.Register(
            "ItemsSource",
            typeof(IEnumerable),
            typeof(cylatroVirtualListView),
            new FrameworkPropertyMetadata(OnItemsSourceChanged));

        /// <summary>
        /// Forwarded to the inner grid; row details toggle on click only while the grid has a
        /// details template.
        /// </summary>
        public static readonly DependencyProperty RowDetailsTemplateProperty = DependencyProperty.Register(
            "RowDetailsTemplate",
            typeof(DataTemplate),
            typeof(cylatroVirtualListView),
            new FrameworkPropertyMetadata(OnRowDetailsTemplateChanged));

        #endregion

        #region Delegates

        #region SelectionChanged

        /// <summary>
        /// The base RaiseSelectionChanged raises this with null event args, so handlers must read
        /// the selection from the control itself.
        /// </summary>
        public event SelectionChangedEventHandler SelectionChanged;

        #endregion

        #region DataLoaded

        /// <summary>
        /// Forwarded from the grid before State is updated, so handlers still see the previous
        /// State.
        /// </summary>
        public event VirtualListView.MyDataLoaded DataLoaded;

        #endregion

        #region LoadingRowDetails

        public event EventHandler<DataGridRowDetailsEventArgs> LoadingRowDetails;

        #endregion

        #region FilterChanged

        public event MyFilterChanged FilterChanged;

        #endregion

        #region EditEnd

        public event MyEditEnd EditEnd;

        #endregion

        #region OpenFilters

        public event MyOpenFilters OpenFilters;

        #endregion

        #endregion

        /// <summary>
        /// Reset button, created once and added to the filter panel on each Loaded and removed on
        /// each Unloaded. IsFilterEmpty counts it as one of the panel's children.
        /// </summary>
        private readonly Button oButton;

        /// <summary>
        /// Time since the previous touch-down. It stays stopped until the first Restart, so Elapsed
        /// is zero on the first tap ever.
        /// </summary>
        private readonly Stopwatch _doubleTapStopwatch = new Stopwatch();

        /// <summary>
        /// Holds the key of the latest PreviewKeyDown on the grid; Key.None until the first key
        /// press.
        /// </summary>
        protected Key LastKeyPressed;

        /// <summary>
        /// Backing field of State; writing it directly skips the overlay update in the State
        /// setter.
        /// </summary>
        protected LoadingState _State;
        /// <summary>
        /// Position of the previous touch-down relative to this control; (0,0) before the first
        /// tap.
        /// </summary>
        private Point _lastTapLocation;
        /// <summary>
        /// Re-entry guard for GridView_CellEditEnding: CancelEdit called inside that handler raises
        /// CellEditEnding again, and the flag makes the nested call return at once.
        /// </summary>
        protected bool bIsEditing;
        /// <summary>
        /// Keys that may be edited, compared in GridView_BeginningEdit against each column's
        /// SortMemberPath; edits in any other column are cancelled.
        /// </summary>
        protected List<string> lEditColumn;
        /// <summary>
        /// Keys compared against SortMemberPath in _HideHeader; matching columns are set to Hidden.
        /// </summary>
        protected List<string> lHideHeader;

        public cylatroVirtualListView()
        {
            InitializeComponent();

            // The overlay starts hidden until State sets NoData.
            HideLoader();

            Loaded += cylatroVirtualListView_Loaded;
            // Subscribed here and again in Loaded after a removal, so exactly one subscription
            // exists while the control is loaded.
            Dispatcher.ShutdownStarted += DispatcherOnShutdownStarted;
            Unloaded += cylatroVirtualListView_Unloaded;

            AlternationCount = 2;

            LastKeyPressed = Key.None;

            // Shows column headers only, with no row headers.
            GridView.HeadersVisibility = DataGridHeadersVisibility.Column;

            lHideHeader = new List<string>();
            lEditColumn = new List<string>();
            bIsEditing = false;

            // IsDefault lets Enter activate the button. While a filter text box has keyboard focus
            // its Click handler is detached by the focus handlers, so clicking it then does not
            // reset the filters.
            oButton = new Button
            {
                Content = "Filter zurücksetzen",
                Margin = new Thickness(5),
                IsDefault = true
            };
        }

        #region Properties

        /// <summary>
        /// Maps to the grid's IsReadOnly inverted. EditableColumn sets it to true, but single
        /// columns still need an entry in lEditColumn to be editable.
        /// </summary>
        public bool EditMode
        {
            get => GridView.IsReadOnly == false;
            set => GridView.IsReadOnly = value == false;
        }

        public IList SelectedItems => gvMain.SelectedItems;

        public bool Debug
        {
            get => gvMain.Debug;
            set => gvMain.Debug = value;
        }

        public int AlternationCount
        {
            get => GridView.AlternationCount;
            set => GridView.AlternationCount = value;
        }

        /// <summary>
        /// Alias for the XAML-named grid gvMain; the handlers from Loaded are attached to whichever
        /// instance is set at that time.
        /// </summary>
        public VirtualListView GridView
        {
            get => gvMain;
            set => gvMain = value;
        }

        public ItemCollection Items => GridView.Items;

        public object SelectedItem => GridView.SelectedItem;

        public int VirtualListSize => GridView.VirtualListSize;

        public cylatroObjectList<cylatroObject> cylatroObjects => GridView.cylatroObjects;

        public int SelectedIndex
        {
            get => GridView.SelectedIndex;
            set => GridView.SelectedIndex = value;
        }

        /// <summary>
        /// Set by the background task in LoadListViewConfigurationFromDatabase; null until that
        /// finishes or when nothing is stored. ReadConfiguration reuses and refills this object.
        /// </summary>
        public ListViewConfigurationItem CurrentConfiguration
        {
            get;
            private set;
        }

        public DataGridSelectionMode SelectionMode
        {
            get => GridView.SelectionMode;
            set => GridView.SelectionMode = value;
        }

        public bool MultiThreading
        {
            get => GridView.MultiThreading;
            set => GridView.MultiThreading = value;
        }

        /// <summary>
        /// Columns given the ListView way (a <see cref="System.Windows.Controls.GridView"/>, as the return dialogs' XAML
        /// gives them): each becomes a column of the grid, a bound one a text column, one with a cell template a template column.
        /// </summary>
        public ViewBase View
        {
            get => _oView;
            set
            {
                _oView = value;
                // The value must be a GridView or the cast throws. The columns are appended to the
                // grid's current ones; nothing is cleared first.
                foreach (GridViewColumn oSpalte in ((System.Windows.Controls.GridView)value).Columns)
                {
                    DataGridColumn oColumn = oSpalte.DisplayMemberBinding != null
                        ? new DataGridTextColumn { Binding = oSpalte.DisplayMemberBinding }
                        : (DataGridColumn)new DataGridTemplateColumn { CellTemplate = oSpalte.CellTemplate };
                    oColumn.Header = oSpalte.Header;
                    // A NaN width is the GridViewColumn's automatic width; in that case the
                    // DataGrid column keeps its default width.
                    if (!double.IsNaN(oSpalte.Width))
                        oColumn.Width = oSpalte.Width;
                    GridView.Columns.Add(oColumn);
                }
            }
        }

        private ViewBase _oView;

        /// <summary>
        /// The getter returns the grid's live collection; the setter clears it and copies each
        /// given column in.
        /// </summary>
        public ObservableCollection<DataGridColumn> Columns
        {
            get => GridView.Columns;
            set
            {
                GridView.Columns.Clear();
                foreach (var element in value)
                {
                    GridView.Columns.Add(element);
                }
            }
        }

        public bool HideHeaders
        {
            get => GridView.HeadersVisibility == DataGridHeadersVisibility.None;
            set => GridView.HeadersVisibility = value
                ? DataGridHeadersVisibility.None
                : DataGridHeadersVisibility.Column;
        }

        /// <summary>
        /// Only NoData and Loaded change the overlay; any other state, such as Loading from
        /// ListView_BeginLoading, only stores the value and leaves the overlay as it is.
        /// </summary>
        public LoadingState State
        {
            get => _State;
            set
            {
                _State = value;

                switch (value)
                {
                    case LoadingState.NoData:
                        ShowLoader("Keine Daten vorhanden");
                        break;
                    case LoadingState.Loaded:
                        HideLoader();
                        break;
                }
            }
        }

        public DataTemplate ItemTemplate
        {
            get => (DataTemplate)GetValue(ItemTemplateProperty);
            set => SetValue(ItemTemplateProperty, value);
        }

        public DataTemplate RowDetailsTemplate
        {
            get => (DataTemplate)GetValue(RowDetailsTemplateProperty);
            set => SetValue(RowDetailsTemplateProperty, value);
        }

        public IEnumerable ItemsSource
        {
            get => (IEnumerable)GetValue(ItemsSourceProperty);
            set => SetValue(ItemsSourceProperty, value);
        }

        /// <summary>
        /// Both filter registration methods set this to visible.
        /// </summary>
        public bool IsWithFilter
        {
            get => oFilterShow.Visibility == Visibility.Visible;
            set => oFilterShow.Visibility = value
                ? Visibility.Visible
                : Visibility.Collapsed;
        }

        /// <summary>
        /// The reset button counts as one child, so the filter area reads as empty when it holds
        /// just the button or nothing. Before Loaded adds the button, one registered filter alone
        /// also counts as empty.
        /// </summary>
        public bool IsFilterEmpty => oFilterPanel.Children.Count <= 1;
        #endregion

        /// <summary>
        /// A null or non-template value is ignored, so clearing the property leaves the grid's
        /// previous template in place.
        /// </summary>
        private static void OnItemTemplateChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var obj = (cylatroVirtualListView)d;

            if (e.NewValue is DataTemplate template)
            {
                obj.GridView.ItemTemplate = template;
            }
        }

        /// <summary>
        /// As with ItemTemplate, a null value leaves the grid's current details template unchanged.
        /// </summary>
        private static void OnRowDetailsTemplateChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var obj = (cylatroVirtualListView)d;

            if (e.NewValue is DataTemplate template)
            {
                obj.GridView.RowDetailsTemplate = template;
            }
        }

        /// <summary>
        /// Shows the overlay background, border and text together, with the given message.
        /// </summary>
        protected void ShowLoader(string cText)
        {
            oOverlayBackground.Visibility = Visibility.Visible;
            oOverlayBorder.Visibility = Visibility.Visible;
            oOverlayText.Visibility = Visibility.Visible;
            oOverlayText.Text = cText;
        }

        /// <summary>
        /// Hidden rather than Collapsed, so the overlay parts keep their layout space.
        /// </summary>
        protected void HideLoader()
        {
            oOverlayBackground.Visibility = Visibility.Hidden;
            oOverlayBorder.Visibility = Visibility.Hidden;
            oOverlayText.Visibility = Visibility.Hidden;
        }

        private static void OnItemsSourceChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var obj = (cylatroVirtualListView)d;

            if (e.NewValue is IEnumerable enumerable)
            {
                obj.GridView.ItemsSource = enumerable;
            }
            else
            {
                obj.GridView.ItemsSource = null;
            }
        }

        /// <summary>
        /// The index is not passed on; derived classes can override this to use it.
        /// </summary>
        protected virtual void RaiseSelectionChanged(int index)
        {
            SelectionChanged?.Invoke(this, null);
        }

        private void cylatroVirtualListView_Loaded(object sender, RoutedEventArgs e)
        {
            // Nothing is wired in the designer, so no handlers or database access run there.
            if (Wpf.IsDesignMode)
                return;

            // Removing before adding keeps a single subscription, since the constructor subscribed
            // as well.
            Dispatcher.ShutdownStarted -= DispatcherOnShutdownStarted;
            Dispatcher.ShutdownStarted += DispatcherOnShutdownStarted;

            oFilterShow.MouseDown += oFilterShow_MouseDown;
            oButton.Click += ClearButtonOnClick;

            // Paired with the Remove in the unload and shutdown handlers, so the button is in the
            // panel only once per load.
            oFilterPanel.Children.Add(oButton);

            GridView.SelectionChanged += ListView_SelectionChanged;
            GridView.DataLoaded += ListView_DataLoaded;
            GridView.BeginLoading += ListView_BeginLoading;
            GridView.PreviewKeyDown += GridView_PreviewKeyDown;
            GridView.SizeChanged += ListView_SizeChanged;
            GridView.LoadingRowDetails += GridView_LoadingRowDetails;
            GridView.Loaded += GridView_Loaded;
            GridView.BeginningEdit += GridView_BeginningEdit;
            GridView.RowEditEnding += GridView_RowEditEnding;
            GridView.CellEditEnding += GridView_CellEditEnding;
            GridView.MouseLeftButtonUp += GridView_MouseLeftButtonUp;
            GridView.Sorting += GridView_Sorting;

            // Runs after all handlers are attached; the layout is applied later on the dispatcher.
            LoadListViewConfigurationFromDatabase();
        }

        /// <summary>
        /// On unload the handlers are detached, the layout is saved, and the filters are reset.
        /// A control that is loaded again reattaches its handlers and reloads its configuration.
        /// </summary>
        private void cylatroVirtualListView_Unloaded(object sender, RoutedEventArgs e)
        {
            if (Wpf.IsDesignMode)
                return;

            oFilterShow.MouseDown -= oFilterShow_MouseDown;
            oButton.Click -= ClearButtonOnClick;

            oFilterPanel.Children.Remove(oButton);

            GridView.SelectionChanged -= ListView_SelectionChanged;
            GridView.DataLoaded -= ListView_DataLoaded;
            GridView.BeginLoading -= ListView_BeginLoading;
            GridView.PreviewKeyDown -= GridView_PreviewKeyDown;
            GridView.SizeChanged -= ListView_SizeChanged;
            GridView.LoadingRowDetails -= GridView_LoadingRowDetails;
            GridView.Loaded -= GridView_Loaded;
            GridView.BeginningEdit -= GridView_BeginningEdit;
            GridView.RowEditEnding -= GridView_RowEditEnding;
            GridView.CellEditEnding -= GridView_CellEditEnding;
            GridView.MouseLeftButtonUp -= GridView_MouseLeftButtonUp;
            GridView.Sorting -= GridView_Sorting;

            // The layout is read on the UI thread here and written on a background task.
            SaveListViewConfigurationToDatabase();

            // Clearing the filter controls raises their change events, so FilterChanged
            // subscribers may be called here with empty values.
            ResetFilter();

            // Loaded subscribes again, so a reloaded control is covered by shutdown once more.
            Dispatcher.ShutdownStarted -= DispatcherOnShutdownStarted;
        }

        /// <summary>
        /// On dispatcher shutdown the unload's teardown runs, and the filter panel is cleared and the
        /// Loaded and Unloaded handlers are removed too, so the layout is saved even when the window
        /// is never unloaded.
        /// </summary>
        private void DispatcherOnShutdownStarted(object sender, EventArgs eventArgs)
        {
            if (Wpf.IsDesignMode)
                return;

            oFilterShow.MouseDown -= oFilterShow_MouseDown;
            oButton.Click -= ClearButtonOnClick;

            oFilterPanel.Children.Remove(oButton);

            GridView.SelectionChanged -= ListView_SelectionChanged;
            GridView.DataLoaded -= ListView_DataLoaded;
            GridView.BeginLoading -= ListView_BeginLoading;
            GridView.PreviewKeyDown -= GridView_PreviewKeyDown;
            GridView.SizeChanged -= ListView_SizeChanged;
            GridView.LoadingRowDetails -= GridView_LoadingRowDetails;
            GridView.Loaded -= GridView_Loaded;
            GridView.BeginningEdit -= GridView_BeginningEdit;
            GridView.RowEditEnding -= GridView_RowEditEnding;
            GridView.CellEditEnding -= GridView_CellEditEnding;
            GridView.MouseLeftButtonUp -= GridView_MouseLeftButtonUp;
            GridView.Sorting -= GridView_Sorting;

            SaveListViewConfigurationToDatabase();
            ResetFilter();

            // Removes every filter control, not only the button, so registered filters are gone
            // after shutdown.
            oFilterPanel.Children.Clear();

            // With Loaded and Unloaded removed, nothing later reattaches handlers or saves the
            // layout a second time.
            Loaded -= cylatroVirtualListView_Loaded;
            Dispatcher.ShutdownStarted -= DispatcherOnShutdownStarted;
            Unloaded -= cylatroVirtualListView_Unloaded;
        }

        private void ClearButtonOnClick(object sender, RoutedEventArgs routedEventArgs)
        {
            ResetFilter();
        }

        /// <summary>
        /// Entries are applied in ascending SpaltenReihenfolge, so each DisplayIndex assignment
        /// moves a column into its final slot after the columns before it are placed. Entries that
        /// match no column are skipped. A negative order or width means the value is left
        /// unchanged.
        /// </summary>
        public void ApplyConfiguration(IConfigItem configuration)
        {
            var config = (ListViewConfigurationItem)configuration;

            // The cast throws for any IConfigItem that is not a ListViewConfigurationItem.
            var sortedConfigColumns = config.SpaltenConfiguration.OrderBy(u => u.SpaltenReihenfolge).ToList();

            sortedConfigColumns.ForEach(item =>
            {
                DataGridColumn dataGridColumn = null;

                // Columns are matched by BindingName against SortMemberPath and, when there is no
                // binding name, by header text; both comparisons ignore case.
                if (!string.IsNullOrWhiteSpace(item.BindingName))
                {
                    dataGridColumn =
                        Columns.FirstOrDefault(
                            c => c.SortMemberPath.Equals(item.BindingName, StringComparison.OrdinalIgnoreCase));
                }
                else
                {
                    dataGridColumn =
                        Columns.FirstOrDefault(
                            c => string.Equals(c.Header?.ToString(), item.HeaderName, StringComparison.OrdinalIgnoreCase));
                }

                if (dataGridColumn != null)
                {
                    if (item.SpaltenReihenfolge >= 0)
                    {
                        dataGridColumn.DisplayIndex = item.SpaltenReihenfolge;
                    }

                    // Worked cases: width 2 marked as percentage gives 2*, width 150 not marked
                    // gives 150 pixels, and width 0 gives Auto. This mirrors ReadConfiguration,
                    // which stores 0 for every width that is neither pixel nor star.
                    if (item.ColumnWidth >= 0)
                    {
                        dataGridColumn.Width = new DataGridLength(item.ColumnWidth,
                            item.IsColumnWidthPercentage
                                ? DataGridLengthUnitType.Star
                                : item.ColumnWidth > 0
                                    ? DataGridLengthUnitType.Pixel
                                    : DataGridLengthUnitType.Auto);
                    }
                }
            });
        }

        /// <summary>
        /// Columns are written in display order. A 1.5* column stores 1.5 with
        /// IsColumnWidthPercentage true; a 120-pixel column stores 120 with false; Auto and other
        /// size modes store 0, which ApplyConfiguration turns back into Auto.
        /// </summary>
        public IConfigItem ReadConfiguration()
        {
            // Reuses the loaded object when there is one, so CurrentConfiguration itself is
            // changed in place.
            var config = CurrentConfiguration ?? new ListViewConfigurationItem(ConfigurationElementId);

            config.ConfigurationElement = ConfigurationElementId;
            config.SpaltenConfiguration.Clear();

            foreach (var col in Columns.OrderBy(f => f.DisplayIndex))
            {
                var column = new ListViewColumnConfigurationItem
                {
                    SpaltenReihenfolge = col.DisplayIndex,
                    BindingName = col.SortMemberPath,
                    ColumnWidth = col.Width.IsAbsolute || col.Width.IsStar ? col.Width.Value : 0,
                    IsColumnWidthPercentage = col.Width.IsStar,
                    HeaderName = col.Header?.ToString() ?? string.Empty
                };
                config.SpaltenConfiguration.Add(column);
            }

            return config;
        }

        /// <summary>
        /// Key of the stored layout. Zero turns off loading in
        /// LoadListViewConfigurationFromDatabase; saving does not check it.
        /// </summary>
        public int ConfigurationElementId { get; set; }

        /// <summary>
        /// The background save is not awaited, so callers return before the write is done, and a
        /// failure in it is not reported here.
        /// </summary>
        public void SaveListViewConfigurationToDatabase()
        {
            var config = ReadConfiguration();

            Task.Factory.StartNew(() => { cylatroConfigurationService.SaveConfigurationToDatabase(config); });
        }

        /// <summary>
        /// The load runs on a pool thread and assigns CurrentConfiguration from there. The
        /// continuation runs whether or not the load succeeded and queues ApplyConfiguration on the
        /// dispatcher at Background priority, because the columns belong to the UI thread. If
        /// nothing was loaded, nothing is applied.
        /// </summary>
        public void LoadListViewConfigurationFromDatabase()
        {
            if (ConfigurationElementId != 0)
            {
                Task.Factory
                    .StartNew(() =>
                                  {
                                      CurrentConfiguration =
                                          cylatroConfigurationService
                                              .LoadConfigurationFromDatabase<ListViewConfigurationItem>(
                                                  ConfigurationElementType.ListView, ConfigurationElementId);
                                  })
                    .ContinueWith(s =>
                                      {
                                          Dispatcher.BeginInvoke(
                                              new Action(() =>
                                                             {
                                                                 if (CurrentConfiguration != null)
                                                                 {
                                                                     ApplyConfiguration(CurrentConfiguration);
                                                                 }
                                                             }), System.Windows.Threading.DispatcherPriority.Background);
                                      });
            }
            else
            {
                Trace.WriteLine(string.Format(
                    $"Eingesetzte ListView besitzt keine ConfigurationElementId. Aktuelle Darstellung kann daher nicht gespeichert werden!"));
            }
        }

        /// <summary>
        /// Turns on EditMode for the whole grid and adds the key once; a repeated key is ignored.
        /// </summary>
        public void EditableColumn(string cHeader)
        {
            EditMode = true;

            if (lEditColumn.Contains(cHeader) == false)
            {
                lEditColumn.Add(cHeader);
            }
        }

        /// <summary>
        /// Applies right away and again on each GridView Loaded, so columns present later are also
        /// hidden.
        /// </summary>
        public void HideHeader(string cHeader)
        {
            _AddHideHeader(cHeader);
            _HideHeader();
        }

        /// <summary>
        /// Text boxes are set to empty text and combo boxes to their first entry; other children
        /// such as the reset button are left alone. A change event fires only for controls whose
        /// value actually changes.
        /// </summary>
        public void ResetFilter()
        {
            foreach (var oControl in oFilterPanel.Children)
            {
                if (oControl is cylatroTextBox)
                {
                    ((cylatroTextBox)oControl).Text = "";
                }

                if (oControl is ComboBox)
                {
                    ((ComboBox)oControl).SelectedIndex = 0;
                }
            }
        }

        private void GridView_Sorting(object sender, DataGridSortingEventArgs e)
        {
        }

        /// <summary>
        /// Toggles row details on a left click inside a cell, only when a details template exists.
        /// Trace: a collapsed row opens on the first click. An open row with a null Tag only gets
        /// Tag set to true, and the next click collapses it and clears the Tag. An opened row thus
        /// needs two more clicks to close.
        /// </summary>
        private void GridView_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            if (GridView.RowDetailsTemplate == null)
            {
                return;
            }

            // Walks up the visual tree from the clicked element to the nearest cell or column
            // header; a header click ends the walk without any toggle.
            var oParent = (DependencyObject)e.OriginalSource;

            while ((oParent != null) && (oParent is DataGridCell == false) && (oParent is DataGridColumnHeader == false))
            {
                oParent = VisualTreeHelper.GetParent(oParent);
            }

            if (oParent == null)
            {
                return;
            }

            if (oParent is DataGridCell)
            {
                // From the cell, continues up to the row that holds it.
                while ((oParent != null) && (oParent is DataGridRow == false))
                {
                    oParent = VisualTreeHelper.GetParent(oParent);
                }

                if (oParent is DataGridRow row)
                {
                    if (row.DetailsVisibility == Visibility.Visible)
                    {
                        if (row.Tag == null)
                        {
                            row.Tag = true;
                        }
                        else
                        {
                            var o = (bool)row.Tag;

                            row.DetailsVisibility = Visibility.Collapsed;
                            row.Tag = null;
                        }
                    }
                    else
                    {
                        row.DetailsVisibility = Visibility.Visible;
                    }
                }
            }
        }

        /// <summary>
        /// Every row-level edit ending is cancelled, so the grid never ends a row edit through this
        /// path; value checks are done per cell in GridView_CellEditEnding.
        /// </summary>
        private void GridView_RowEditEnding(object sender, DataGridRowEditEndingEventArgs e)
        {
            e.Cancel = true;
        }

        /// <summary>
        /// Runs only while EditEnd has subscribers. Cancel starts as true, so a cancel action or a
        /// non-TextBox editor is always rolled back through CancelEdit. A TextBox commit goes to
        /// EditEnd: Valid true keeps the commit, Valid false rolls the cell back. If a handler
        /// throws, the finally block still cancels and clears the guard before the exception moves
        /// on.
        /// </summary>
        private void GridView_CellEditEnding(object sender, DataGridCellEditEndingEventArgs e)
        {
            if (bIsEditing)
            {
                return;
            }

            if (EditEnd != null)
            {
                try
                {
                    e.Cancel = true;
                    bIsEditing = true;

                    if (e.EditAction == DataGridEditAction.Commit)
                    {
                        if (e.EditingElement is TextBox)
                        {
                            var cKey = e.Column.SortMemberPath;
                            var cValue = ((TextBox)e.EditingElement).Text;
                            var oArgs = new EditEndChangedEventArgs
                            {

                                Item = e.Row.Item,
                                Key = cKey,
                                Value = cValue
                            };

                            EditEnd(GridView, oArgs);
                            // Example: a handler that sets Valid to false on an empty Value makes
                            // Cancel true, and the finally block then reverts the cell.
                            e.Cancel = oArgs.Valid == false;
                        }
                    }
                }
                finally
                {
                    if (e.Cancel)
                    {
                        ((DataGrid)sender).CancelEdit(DataGridEditingUnit.Cell);
                    }

                    bIsEditing = false;
                }
            }
        }

        /// <summary>
        /// A column whose SortMemberPath is not in lEditColumn can never be edited, even with
        /// EditMode on.
        /// </summary>
        private void GridView_BeginningEdit(object sender, DataGridBeginningEditEventArgs e)
        {
            e.Cancel = lEditColumn.Contains(e.Column.SortMemberPath) == false;
        }

        private void _AddHideHeader(string cHeader)
        {
            if (lHideHeader.Contains(cHeader) == false)
            {
                lHideHeader.Add(cHeader);
            }
        }

        /// <summary>
        /// Columns are only ever set to Hidden here; nothing in this class makes them visible
        /// again.
        /// </summary>
        private void _HideHeader()
        {
            foreach (var oColumn in Columns)
            {
                if (lHideHeader.Contains(oColumn.SortMemberPath))
                {
                    oColumn.Visibility = Visibility.Hidden;
                }
            }
        }

        /// <summary>
        /// Registers each VirtualDataGridTextColumn flagged Editable; if any is found,
        /// EditableColumn also turns on EditMode.
        /// </summary>
        private void _EditableColumn()
        {
            foreach (var oColumn in Columns)
            {
                if (oColumn is VirtualDataGridTextColumn && ((VirtualDataGridTextColumn)oColumn).Editable)
                {
                    EditableColumn(oColumn.SortMemberPath);
                }
            }
        }

        /// <summary>
        /// Runs once the grid is loaded, so columns added in XAML or through View are covered.
        /// </summary>
        private void GridView_Loaded(object sender, RoutedEventArgs e)
        {
            _HideHeader();
            _EditableColumn();
        }

        private void GridView_LoadingRowDetails(object sender, DataGridRowDetailsEventArgs e)
        {
            LoadingRowDetails?.Invoke(sender, e);
        }

        private void ListView_SizeChanged(object sender, SizeChangedEventArgs e)
        {
        }

        private void oFilterShow_MouseDown(object sender, MouseButtonEventArgs e)
        {
            OpenFilters?.Invoke(this, new EventArgs());
            // Switches between Visible and Hidden, so the closed filter area keeps its layout
            // space.
            oFilter.Visibility = oFilter.Visibility == Visibility.Visible
                ? Visibility.Hidden
                : Visibility.Visible;
        }

        /// <summary>
        /// Runs only while FilterChanged has subscribers. Every panel child, in panel order, adds
        /// its Tag as key and its current value; children that are neither a text box nor a combo
        /// box with a selection add an empty value. Each text box or combo box change therefore
        /// reports the full set of filters.
        /// </summary>
        private void Filter_Changed(object sender, EventArgs e)
        {
            if (FilterChanged != null)
            {
                var oSerach = new SearchItem();
                string cValue, cKey;

                // Alle Fitlter abfragen
                foreach (var oControl in oFilterPanel.Children)
                {
                    cValue = "";
                    cKey = (string)((FrameworkElement)oControl).Tag;

                    if (oControl is cylatroTextBox)
                    {
                        cValue = ((cylatroTextBox)oControl).Text;
                    }
                    else if (oControl is ComboBox && ((ComboBox)oControl).SelectedItem != null)
                    {
                        // The value is the Value of the selected item, cast to the ComboBoxItem
                        // type this file imports; any other item type throws here.
                        cValue = ((ComboBoxItem)((ComboBox)oControl).SelectedItem).Value;
                    }

                    oSerach.Add(cKey, cValue);
                }

                FilterChanged(this, new FilterChangedEventArgs { Search = oSerach });
            }
        }

        private void GridView_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            LastKeyPressed = e.Key;
        }

        /// <summary>
        /// Waits 100 ms, then raises SelectionChanged only if the index has not changed since.
        /// Example: moving 3→4→5 within 100 ms queues checks for 4 and 5; the check for 4 finds 5
        /// and drops, so only 5 is raised.
        /// </summary>
        private void ListView_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            var beforeDelayIndex = GridView.SelectedIndex;

            Action raiseSelectionChange = () =>
            {
                if (GridView.SelectedIndex != beforeDelayIndex)
                {
                    return;
                }

                RaiseSelectionChanged(GridView.SelectedIndex);
            };

#pragma warning disable 4014
            // The delay runs on a pool thread and the raise is queued on the dispatcher at
            // Background priority, so it runs on the UI thread after pending work.
            Task.Factory.StartNew(() => { System.Threading.Thread.Sleep(100); })
                .ContinueWith((p) => { Dispatcher.BeginInvoke(raiseSelectionChange, DispatcherPriority.Background); });
#pragma warning restore 4014
        }

        /// <summary>
        /// Stores Loading; the State setter leaves the overlay unchanged for this value.
        /// </summary>
        private void ListView_BeginLoading(object sender, EventArgs e)
        {
            State = LoadingState.Loading;
        }

        private void ListView_DataLoaded(object sender, EventArgs e)
        {
            DataLoaded?.Invoke(sender, e);
            
            // Only an initial load with zero items shows the no-data overlay; every other load,
            // including later empty ones, hides the overlay.
            if (e is myEventArg myEventArg && myEventArg.Initial)
                State = GridView.Items.Count == 0 ? LoadingState.NoData : LoadingState.Loaded;
            else
                State = LoadingState.Loaded;
        }

        /// <summary>
        /// On a double tap, raises a synthetic left-button MouseDoubleClick routed from this
        /// control, so mouse double-click handlers also serve touch.
        /// </summary>
        private void gvMain_PreviewTouchDown(object sender, TouchEventArgs e)
        {
            if (IsDoubleTap(e))
            {
                var routedEvent =
                    new MouseButtonEventArgs(Mouse.PrimaryDevice, 0, MouseButton.Left)
                    {
                        RoutedEvent = MouseDoubleClickEvent
                    };

                RaiseEvent(routedEvent);
            }
        }

        /// <summary>
        /// Reattaches the reset button's Click when a filter text box loses focus; GotFocus below
        /// removes it.
        /// </summary>
        private void FilterTextbox_LostFocus(object sender, RoutedEventArgs e)
        {
            oButton.Click += ClearButtonOnClick;
        }

        private void FilterTextbox_GotFocus(object sender, RoutedEventArgs e)
        {
            oButton.Click -= ClearButtonOnClick;
        }

        #region EnsureVisible

        /// <summary>
        /// Does nothing without a selection. UpdateLayout first brings the grid's layout up to date
        /// before ScrollIntoView.
        /// </summary>
        public void EnsureVisible()
        {
            if (GridView.SelectedIndex > -1)
            {
                GridView.UpdateLayout();
                GridView.ScrollIntoView(GridView.SelectedItem);
            }
        }

        #endregion

        #region RegisterTextBoxFilter

        /// <summary>
        /// cKey is stored in Tag and becomes the filter's key in SearchItem; cInitialValue goes
        /// into LabelText, not Text. These handlers stay attached for the life of the text box.
        /// </summary>
        public void RegisterTextBoxFilter(string cKey, string cInitialValue)
        {
            var oTextBox = new cylatroTextBox
            {
                Tag = cKey,
                LabelText = cInitialValue,
                Margin = new Thickness(5)
            };

            oTextBox.TextChanged += Filter_Changed;
            oTextBox.GotKeyboardFocus += FilterTextbox_GotFocus;
            oTextBox.LostFocus += FilterTextbox_LostFocus;

            oFilterPanel.Children.Add(oTextBox);
            oFilterShow.Visibility = Visibility.Visible;
        }

        #endregion

        #region RegisterComboBoxFilter

        public void RegisterComboBoxFilter(string cKey, List<ComboBoxItem> lItems)
        {
            var oComboBox = new ComboBox
            {
                Tag = cKey,
                Margin = new Thickness(5)
            };

            foreach (var oItem in lItems)
            {
                oComboBox.Items.Add(oItem);
            }

            // The first entry is chosen before SelectionChanged is subscribed, so registering does
            // not raise FilterChanged. It is also the entry that ResetFilter returns to.
            if (oComboBox.Items.Count > 0)
            {
                oComboBox.SelectedIndex = 0;
            }

            oComboBox.SelectionChanged += Filter_Changed;

            oFilterPanel.Children.Add(oComboBox);
            oFilterShow.Visibility = Visibility.Visible;
        }

        #endregion

        #region SetDataObjectList

        public void SetDataObjectList<T>(cylatroObjectList<T> lObject) where T : cylatroObject, new()
        {
            GridView.SetDataObjectList(lObject);
        }

        #endregion

        #region Initialize

        /// <summary>
        /// The grid's source is cleared first. An empty or blank query shows the no-data overlay
        /// and returns without loading; otherwise the grid fetches rows in batches of nRowsToFetch
        /// (120 by default).
        /// </summary>
        public void Initialize(string cSQL = null, string cSQLOrderBy = null, int nRowsToFetch = 120,
                               bool MultiThreading = true,
                               ListSortDirection cSortDirection = ListSortDirection.Ascending)
        {
            GridView.ItemsSource = null;

            if (string.IsNullOrWhiteSpace(cSQL))
            {
                State = LoadingState.NoData;
                MultiThreading = false;
                return;
            }

            GridView.Initialize(cSQL, cSQLOrderBy, nRowsToFetch, MultiThreading, cSortDirection);
        }

        /// <summary>
        /// Like <see cref="Initialize(string, string, int, bool, ListSortDirection)"/> for a query whose values go as parameters.
        /// </summary>
        public void Initialize(SqlAbfrage oAbfrage, string cSQLOrderBy = null, int nRowsToFetch = 120,
                               bool MultiThreading = true,
                               ListSortDirection cSortDirection = ListSortDirection.Ascending)
        {
            // Parameters are set before the query, so the grid has them when Initialize starts
            // loading. A null query gives an empty parameter array and ends in the no-data path
            // above.
            GridView.SQLParameter = oAbfrage?.Parameter ?? new pelriTix[0];
            Initialize(oAbfrage?.cSQL, cSQLOrderBy, nRowsToFetch, MultiThreading, cSortDirection);
        }

        #endregion

        #region GetVirtualListSize

        public void GetVirtualListSize()
        {
            GridView.GetVirtualListSize();
        }

        #endregion

        #region refreshData

        public void refreshData()
        {
            GridView.refreshData();
        }

        #endregion

        public void Clear()
        {
            // The null check guards a gvMain that is not there, for example one replaced through
            // the GridView setter with null.
            gvMain?.Clear();
        }

        #region TapSupport

        /// <summary>
        ///     Check if the touch location is close to the last tap location
        /// </summary>
        /// <param name="p1">Touch point 1</param>
        /// <param name="p2">Touch point 2</param>
        /// <param name="nDistance">Maximum touch distance</param>
        /// <returns></returns>
        private bool IsCloseLocation(Point p1, Point p2, int nDistance)
        {
            // A square test, not a circle: (100,100) and (130,135) are close for a distance of 40,
            // while (100,100) and (141,100) are not.
            if (Math.Abs(p1.X - p2.X) > nDistance)
            {
                return false;
            }

            return Math.Abs(p1.Y - p2.Y) <= nDistance;
        }

        /// <summary>
        ///     Check of double tap
        /// </summary>
        /// <param name="e"></param>
        /// <returns></returns>
        private bool IsDoubleTap(TouchEventArgs e)
        {
            // Every tap updates the stored location and restarts the stopwatch, so each tap is
            // compared only with the one just before it. Taps at 0 s and 0.5 s, 10 pixels apart,
            // count as a double tap; a gap of 0.8 s does not. A third quick tap counts again
            // against the second.
            var touchPoint = e.GetTouchPoint(this);

            var p = touchPoint.Position;
            var isCloseLocation = IsCloseLocation(p, _lastTapLocation, 40 /* 40 pixel */);
            _lastTapLocation = p;

            var stopAge = _doubleTapStopwatch.Elapsed;

            _doubleTapStopwatch.Restart();
            // Elapsed is zero only before the first Restart, so the very first tap can never
            // complete a double tap.
            var isCloseTime = stopAge != TimeSpan.Zero
                              && stopAge < TimeSpan.FromSeconds(0.7 /* 700 ms */);

            if (isCloseLocation)
            {
                return isCloseTime;
            }
            return false;
        }

        #endregion
    }
}
