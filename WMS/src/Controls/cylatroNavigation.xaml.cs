/*
 * Side navigation panel for the WMS shell: a tree of NavigationItemData entries whose selection
 * opens views through MainView, plus a clock, user and warehouse labels, and buttons for
 * collapsing, locking, reloading, relogging and exiting. Selecting a tree item runs
 * tvNavi_SelectedItemChanged, which checks login and the item's PermissionNeeded flag, toggles
 * groups, shows the view and may collapse the panel through Expanded. Permission flags live on the
 * shared Navigation.MainNavigation and Navigation.PacktischNavigation lists. They are recomputed
 * after login in ReLogin and partly after opening LagerKonfig. Whenever flags change, the tree's
 * ItemsSource is swapped out and back so the tree rebuilds.
 */
namespace WMS.Controls
{
    using System;
    using System.ComponentModel;
    using System.Diagnostics.CodeAnalysis;
    using System.Globalization;
    using System.Linq;
    using System.Reflection;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Media.Animation;
    using System.Windows.Threading;

    using Applications = melveFen.Classes.License.Config.Applications;
    using melveFen.Classes.Rechteverwaltung;

    using prireTec;
    using Recht = CYLATRO.Data.Contracts.TransferObjects.Authorization.BenutzerRecht;

    using cyteVo;

    using WMS.Core;
    using WMS.Core.Hilfsklassen;
    using WMS.Login;
    using WMS.Views;

    using Duration = System.Windows.Duration;
    using UserControl = System.Windows.Controls.UserControl;
    using Visibility = System.Windows.Visibility;

    /// <summary>Navigationsklasse für WMS</summary>
    public partial class cylatroNavigation
    {
        #region Felder
        /// <summary>The bExpanded.</summary>
        protected bool bExpanded = true;

        /// <summary>The oWorker.</summary>
        protected BackgroundWorker oWorker;

        /// <summary>
        /// Ticks once a second on the UI dispatcher to refresh the clock and date labels; created
        /// in InitializeCurrentTimeRefresh.
        /// </summary>
        private DispatcherTimer dispatcherTimer;

        #endregion

        #region Konstruktoren und Destruktoren
        /// <summary>Initializes a new instance of the <see cref="cylatroNavigation"/> class. Initialisierung eines WMS Navigation Objektes.</summary>
        public cylatroNavigation()
        {
            // Must run first because every following step reads or writes named elements from the
            // XAML such as tvNavi, oUser and oMandant.
            this.InitializeComponent();
            // The selection handler is attached on Loaded and detached on Unloaded, so it only
            // reacts while the control is in the visual tree.
            this.Loaded += this.OnLoaded;
            this.Unloaded += this.OnUnloaded;
            this.InitializeCurrentTimeRefresh();
            this.InitializeMandantAndUser();
            // Binds the tree to the shared main navigation list; in the Packtisch application
            // ReLogin later replaces it with the Packtisch list.
            this.tvNavi.ItemsSource = Navigation.MainNavigation;
            // The Packtisch application shows its own logo and opens the first top-level menu
            // (position 0) right away.
            if (GlobalWMS.Instance.AktivApplication == Applikation.Packtisch)
            {
                this.bLogoPacktisch.Visibility = Visibility.Visible;
                this.ExpandMenu(0);
            }
        }
        #endregion

        #region Eigenschaften
        /// <summary>
        /// Gets or sets the m_ main view.
        /// </summary>
        public MainView MainView { get; set; }

        /// <summary>Gets or sets a value indicating whether ist Navigation aufgeklappt</summary>
        public bool Expanded
        {
            get
            {
                return this.bExpanded;
            }

            set
            {
                // Stores the new state before animating, so the getter reports the target state
                // even while the animation is still running.
                this.bExpanded = value;
                // Expanding animates the wrapper width from 0 to 321 and opacity from 0 to 1;
                // collapsing runs the same values in reverse.
                int nFromWidth = this.bExpanded ? 0 : 321;
                int nToWidth = !this.bExpanded ? 0 : 321;
                int nFromOpacity = this.bExpanded ? 00 : 1;
                int nToOpacity = !this.bExpanded ? 0 : 01;

                var oStoryboard = new Storyboard();

                // When the workstation setting NavigationToggleAnimation is true, the duration is
                // 0 ms and the change is applied at once; otherwise it takes 200 ms.
                TimeSpan oTimespan = TimeSpan.FromMilliseconds( GlobalWMS.Instance.ArbeitsplatzInfos.NavigationToggleAnimation ? 0 : 200);
                var oAnimationWidth = new DoubleAnimation { From = nFromWidth, To = nToWidth, Duration = new Duration( oTimespan) };
                var oAnimationOpacity = new DoubleAnimation { From = nFromOpacity, To = nToOpacity, Duration = new Duration( oTimespan) };
                // Both animations target oWrapper by name, and Begin(this.oWrapper) gives the
                // storyboard a scope in which that name can be resolved.
                Storyboard.SetTargetName(oAnimationWidth, this.oWrapper.Name);
                Storyboard.SetTargetProperty(oAnimationWidth, new PropertyPath("Width"));
                oStoryboard.Children.Add(oAnimationWidth);
                Storyboard.SetTargetName(oAnimationOpacity, this.oWrapper.Name);
                Storyboard.SetTargetProperty(oAnimationOpacity, new PropertyPath("Opacity"));
                oStoryboard.Children.Add(oAnimationOpacity);
                oStoryboard.Begin(this.oWrapper);

                // The bottom navigation in MainView is kept in the opposite state: it expands when
                // this panel collapses and collapses when it expands.
                var oBottomNavigation = this.MainView.oBottomNaviPresenter.Content as cylatroBottomNavigation; 
                oBottomNavigation.Expanded = !this.bExpanded;
            }
        }
        #endregion

        #region Delegaten und Events
        /// <summary>
        /// The log off.
        /// </summary>
        public void LogOff()
        {
            // Logging off is the same as a relogin: the session ends and the login dialog opens
            // again.
            this.ReLogin();
        }

        #endregion

        #region Methoden
        /// <summary>The initialize current time refresh.</summary>
        private void InitializeCurrentTimeRefresh()
        {
            // Interval of 1 second at Background priority, bound to the dispatcher of the thread
            // that builds the control; the tick delegate runs on that thread, so it can write the
            // TextBlocks directly.
            this.dispatcherTimer = new DispatcherTimer(
                new TimeSpan(0, 0, 0, 1, 0), DispatcherPriority.Background, 
                delegate
                    {
                        // Labels are only updated once a MainView is assigned; before that the
                        // ticks do nothing.
                        if (this.MainView != null)
                        {
                            // In test mode the clock and date show fixed texts, so their output
                            // does not change with the current time.
                            if (this.MainView.bTestMode)
                            {
                                this.oTime.Text = string.Format("12:00:00");
                                this.oDate.Text = string.Format("Freitag, 27. Dezember 2013");
                            }
                            else
                            {
                                // 24-hour time and a long date whose weekday and month names come
                                // from the current culture.
                                this.oTime.Text = DateTime.Now.ToString("HH:mm:ss", CultureInfo.CurrentCulture);
                                this.oDate.Text = DateTime.Now.ToString("dddd, dd. MMMM, yyyy", CultureInfo.CurrentCulture);
                            }
                        }
                    }, 
                Dispatcher.CurrentDispatcher);
            this.dispatcherTimer.Start();
        }

        /// <summary>The initialize mandant and user.</summary>
        private void InitializeMandantAndUser()
        {
            // Skipped in the designer; each label is only filled when the matching global object
            // exists and otherwise keeps its current text.
            if (!WMS.Core.Hilfsklassen.Wpf.IsDesignMode)
            {
                if (GlobalWMS.Instance.AngemeldeterBenutzer != null)
                {
                    this.oUser.Text = GlobalWMS.Instance.AngemeldeterBenutzer.cName;
                }

                if (GlobalWMS.Instance.cylatroWarenlager != null)
                {
                    this.oMandant.Text = GlobalWMS.Instance.cylatroWarenlager.cName;
                }
            }
        }

        /// <summary>The on loaded.</summary>
        /// <param name="sender">The sender.</param>
        /// <param name="routedEventArgs">The routed event args.</param>
        private void OnLoaded(object sender, RoutedEventArgs routedEventArgs)
        {
            // Subscribing on each Loaded and unsubscribing on each Unloaded keeps exactly one
            // subscription when the control is removed and added again.
            this.tvNavi.SelectedItemChanged += this.tvNavi_SelectedItemChanged;
        }

        /// <summary>The on unloaded.</summary>
        /// <param name="sender">The sender.</param>
        /// <param name="routedEventArgs">The routed event args.</param>
        private void OnUnloaded(object sender, RoutedEventArgs routedEventArgs)
        {
            this.tvNavi.SelectedItemChanged -= this.tvNavi_SelectedItemChanged;
        }

        /// <summary>
        /// The tv_ navi selected item changed.
        /// </summary>
        /// <param name="sender">
        /// The sender.
        /// </param>
        /// <param name="e">
        /// The e.
        /// </param>
        private void tvNavi_SelectedItemChanged(object sender, RoutedEventArgs e)
        {
            // Returns early when the selection is cleared, which also happens when a group item is
            // deselected further down in this handler.
            if (tvNavi.SelectedItem == null)
            {
                return;
            }

            // No logged-in user, or a user key of 0, forces the relogin flow instead of
            // navigating.
            if (prireTec.DB.AngemeldeterBenutzer == null || prireTec.DB.AngemeldeterBenutzer.kBenutzer == 0)
            {
                this.LogOff();
                return;
            }

            NavigationItemData oNavigationItemData = this.tvNavi.SelectedItem as NavigationItemData;
            if (oNavigationItemData == null)
            {
                return;
            }

            // Locked items are selectable in the tree but open nothing.
            if (oNavigationItemData.PermissionNeeded)
            {
                return;
            }

            // Looks up the tree container for the item; clicking a group deselects it and flips
            // its expansion, so a group click acts as a toggle rather than a selection.
            var tvItem = GlobalWMS.Instance.getTreeViewChild(this.tvNavi, oNavigationItemData);
            if (tvItem != null && tvItem.HasItems)
            {
                tvItem.IsSelected = false;
                tvItem.IsExpanded = !tvItem.IsExpanded;
            }

            // Opening a top-level item collapses every other top-level item; items are compared by
            // Name, and items without a generated container are skipped.
            if (oNavigationItemData.IsRoot)
            {
                foreach (NavigationItemData lNavigationItemData in tvNavi.Items)
                {
                    var treeViewChild = GlobalWMS.Instance.getTreeViewChild(this.tvNavi, lNavigationItemData);
                    if (treeViewChild != null)
                    {
                        if (oNavigationItemData.Name != lNavigationItemData.Name)
                        {
                            treeViewChild.IsExpanded = false;
                        }
                    }
                }
            }

            // Unlocks the content area so ShowView can replace the view.
            MainView.LockContentPresenter(false);

            this.MainView.ShowView(oNavigationItemData.View, null);

            // The panel only closes by itself when the item has a real view, auto-toggle is off in
            // the workstation settings and the item asks for it through CloseOnShow.
            if (oNavigationItemData.View != Views.NotSet && !GlobalWMS.Instance.ArbeitsplatzInfos.NavigationAutoToggle && oNavigationItemData.CloseOnShow)
            {
                this.Expanded = false;
            }

            this.MainView.HideOverlay(true);

            // Only leaf items that are not WinForms views switch the global style to the item's
            // theme in the "Touch" variant.
            if (!tvItem.HasItems && !oNavigationItemData.IsWinform)
            {
                BaseView.SetStyle(oNavigationItemData.Theme, "Touch");
            }

            // After the warehouse configuration view opens in WMS, warehouse options may change,
            // so five item flags are recomputed here. The first four use the same expressions as
            // UpdateNavigationRechte.
            if (oNavigationItemData.View == Views.LagerKonfig && GlobalWMS.Instance.AktivApplication == Applikation.WMS)
            {
                NavigationItemData oItem = Navigation.GetItem(Views.WAScanInBox);
                // Traced through the expression: with the right and the picking licence,
                // nVersandboxenProzess == 1 leaves the item unlocked whatever
                // nRollendeKommissionierung is, and any other value locks it.
                oItem.PermissionNeeded = !Rechte.Instance.CheckRecht(Recht.WMS_WARENAUSGANG) ||
                                         !GlobalWMS.Instance.checkLicence(Applications.Kommissionierung) || (GlobalWMS.Instance.cylatroWarenlager.WarenlagerOptionen.nVersandboxenProzess != 1
                                         || (GlobalWMS.Instance.cylatroWarenlager.WarenlagerOptionen.nRollendeKommissionierung != 1 && !(GlobalWMS.Instance.cylatroWarenlager.WarenlagerOptionen.nVersandboxenProzess == 1)));

                oItem = Navigation.GetItem(Views.BoxenUebersicht);
                // Unlocked only with the right, a picking or packing-table licence, and rolling
                // picking or the box process set to 1. For example, right present, only the
                // packing-table licence and nVersandboxenProzess = 1 unlocks it.
                oItem.PermissionNeeded = !(Rechte.Instance.CheckRecht(Recht.VERSANDBOXEN_ANSICHT) && (GlobalWMS.Instance.checkLicence(Applications.Kommissionierung) || GlobalWMS.Instance.checkLicence(Applications.Packtisch)) && (GlobalWMS.Instance.cylatroWarenlager.WarenlagerOptionen.nRollendeKommissionierung == 1 || GlobalWMS.Instance.cylatroWarenlager.WarenlagerOptionen.nVersandboxenProzess == 1));

                oItem = Navigation.GetItem(Views.WAVersandmaske);
                oItem.PermissionNeeded = !(Rechte.Instance.CheckRecht(Recht.VERSANDBOXEN_VERWALTUNG) && (GlobalWMS.Instance.checkLicence(Applications.Kommissionierung) || GlobalWMS.Instance.checkLicence(Applications.Packtisch)) && (GlobalWMS.Instance.cylatroWarenlager.WarenlagerOptionen.nRollendeKommissionierung == 1 || GlobalWMS.Instance.cylatroWarenlager.WarenlagerOptionen.nVersandboxenProzess == 1));

                oItem = Navigation.GetItem(Views.EazyShipping);
                // Locked when the right is missing or the option is anything but 1; for example,
                // right held and nEazyShipping = 0 still locks it.
                oItem.PermissionNeeded = !Rechte.Instance.CheckRecht(Recht.WMS_WA_SCHNELLVERPACKUNG) ||
                                         GlobalWMS.Instance.cylatroWarenlager.WarenlagerOptionen.nEazyShipping != 1;

                oItem = Navigation.GetItem(Views.LHMVerwaltung);
                // Unlike the relogin rule for this item, the lock here also applies when neither
                // rolling picking nor the box process is set to 1.
                oItem.PermissionNeeded = !Rechte.Instance.CheckRecht(Recht.LAGERKONFIG_BOXEN_VERWALTEN) ||
                                         (GlobalWMS.Instance.cylatroWarenlager.WarenlagerOptionen.nRollendeKommissionierung != 1 && !(GlobalWMS.Instance.cylatroWarenlager.WarenlagerOptionen.nVersandboxenProzess == 1));

                // Assigning the same list again would not change the property, so the empty list
                // in between makes the tree regenerate its items and show the new flags.
                this.tvNavi.ItemsSource = new cylatroObjectList<cylatroObject>();
                this.tvNavi.ItemsSource = Navigation.MainNavigation;
            }

            // In the Packtisch application these two views rebind the tree to the Packtisch list,
            // again by swapping in an empty list first.
            if (oNavigationItemData.View == Views.LagerKonfig || oNavigationItemData.View == Views.Versandverwaltung)
            {
                if (GlobalWMS.Instance.AktivApplication == Applikation.Packtisch)
                {
                    this.tvNavi.ItemsSource = new cylatroObjectList<cylatroObject>();
                    this.tvNavi.ItemsSource = Navigation.PacktischNavigation;
                }
            }

            // In WMS these three configuration views rebind the main list so any flag changes made
            // while they were open become visible.
            if (GlobalWMS.Instance.AktivApplication == Applikation.WMS)
            {
                if (oNavigationItemData.View == Views.StellplatzAssistent
                    || oNavigationItemData.View == Views.VorlagenVerwaltung
                    || oNavigationItemData.View == Views.Versandverwaltung)
                {
                    this.tvNavi.ItemsSource = new cylatroObjectList<cylatroObject>();
                    this.tvNavi.ItemsSource = Navigation.MainNavigation;
                }
            }
        }

        /// <summary>
        /// The expand menu.
        /// </summary>
        /// <param name="nMenu">
        /// The n menu.
        /// </param>
        public void ExpandMenu(int nMenu)
        {
            try
            {
                // Counts only items whose tree container was found, so nMenu is a position among
                // generated containers; for nMenu = 0 the first found item is expanded and
                // selected, and every other one is collapsed and deselected.
                int menuPosition = 0;
                foreach (NavigationItemData lNavigationItemData in tvNavi.Items)
                {
                    var treeViewChild = GlobalWMS.Instance.getTreeViewChild(this.tvNavi, lNavigationItemData);
                    if (treeViewChild != null)
                    {
                        // The single comparison sets both IsSelected and IsExpanded, and the
                        // post-increment moves the counter to the next position.
                        treeViewChild.IsExpanded = treeViewChild.IsSelected = (menuPosition++ == nMenu);
                        if (treeViewChild.IsExpanded && lNavigationItemData.View != Views.NotSet)
                        {
                            // Opening the expanded item also shows its view when it has one. Any
                            // exception in this loop is caught and ignored.
                            MainView.ShowView(lNavigationItemData.View);
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// The show sub view.
        /// </summary>
        /// <param name="nMenu">
        /// The n menu.
        /// </param>
        public void ShowSubView(int nMenu)
        {
            // Selects a child of the first expanded top-level item by a 1-based position;
            // selecting it raises SelectedItemChanged, which opens the view.
            foreach (NavigationItemData lNavigationItemData in tvNavi.Items)
            {
                var treeViewChild = GlobalWMS.Instance.getTreeViewChild(this.tvNavi, lNavigationItemData);
                if (treeViewChild != null && treeViewChild.IsExpanded)
                {
                    // Converts to a 0-based index: nMenu = 3 picks Nodes[2]. When the item has
                    // fewer children than nMenu, nothing is selected.
                    int subMenuPosition = nMenu - 1;
                    if (lNavigationItemData.Nodes.Count < nMenu)
                    {
                        break;
                    }

                    var oObjectNode = lNavigationItemData.Nodes[subMenuPosition];
                    // Children without a view, or without a generated container, stop the search
                    // without selecting anything.
                    if (oObjectNode.View == Views.NotSet)
                    {
                        break;
                    }

                    var oObjectChild = GlobalWMS.Instance.getTreeViewChild(this.tvNavi, oObjectNode);
                    if (oObjectChild == null)
                    {
                        break;
                    }

                    // Only the first expanded top-level item is looked at; every path inside this
                    // branch leaves the loop.
                    oObjectChild.IsSelected = true;
                    break;
                }
            }
        }
        #endregion

        #region Benutzeroberflächenereignisse
        /// <summary>
        /// The expand_ mouse up.
        /// </summary>
        /// <param name="sender">
        /// The sender.
        /// </param>
        /// <param name="e">
        /// The e.
        /// </param>
        private void Expand_MouseUp(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            // The check only tests that the left button is not held, so the release of any mouse
            // button that reaches this handler collapses the panel.
            if (e.LeftButton == System.Windows.Input.MouseButtonState.Released)
            {
                this.Expanded = false;
            }
        }

        /// <summary>
        /// The exit_ mouse up.
        /// </summary>
        /// <param name="sender">
        /// The sender.
        /// </param>
        /// <param name="e">
        /// The e.
        /// </param>
        private void Exit_MouseUp(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            // Builds a yes/no question whose title and text name the active application.
            var msg = new cylatroMessageControl();
            msg.InitControl(
                cylatroMessageControl.ControlMode.Frage, string.Format("{0} beenden?", GlobalWMS.Instance.AktivApplication == Applikation.Packtisch ? "CYLATRO-Packtisch+" : "CYLATRO-WMS "), 
                string.Format("Möchten Sie {0} wirklich beenden?", GlobalWMS.Instance.AktivApplication == Applikation.Packtisch ? "CYLATRO-Packtisch+" : "CYLATRO-WMS "), "Ja", "Nein");
            var val = MainView;
            // The application shuts down only on a Yes answer; without a MainView, nothing
            // happens.
            if (val != null && val.ShowDialog(msg, false, 300, true, ColorMode.Normal) == ModalUserControl.ModalDialogResult.Yes)
            {
                Application.Current.Shutdown();
            }
        }

        /// <summary>The sperren_ mouse up.</summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The e.</param>
        private void Sperren_MouseUp(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            // Shows the lock screen as a dialog through MainView; without a MainView, nothing is
            // shown.
            var msg = new cylatroLockScreen();

            var val = this.MainView;
            if (val != null)
            {
                val.ShowDialog(msg, false, 430, true, ColorMode.None);
            }
        }

        /// <summary>The reload_ mouse up.</summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The e.</param>
        private void Reload_MouseUp(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            var val = this.MainView;
            if (val != null)
            {
                var currentView = val.CurrentView();
                if (currentView != null)
                {
                    // Calls Reload by reflection only when the current view derives from BaseView
                    // and has a public method of that name.
                    if (currentView.GetType().IsSubclassOf(typeof(BaseView)) && currentView.GetType().GetMethod("Reload") != null)
                    {
                        // A null argument list invokes the parameterless public instance Reload,
                        // and any return value is ignored.
                        currentView.GetType().InvokeMember(
                            "Reload", 
                            BindingFlags.InvokeMethod | BindingFlags.Instance | BindingFlags.Public | BindingFlags.IgnoreReturn, 
                            null, 
                            currentView, 
                            null);
                    }
                }
            }
        }

        /// <summary>
        /// The benutzer_ mouse up.
        /// </summary>
        /// <param name="sender">
        /// The sender.
        /// </param>
        /// <param name="e">
        /// The e.
        /// </param>
        private void Benutzer_MouseUp(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            this.ReLogin();
        }

        /// <summary>The re login.</summary>
        private void ReLogin()
        {
            // Ends the session for this application and GUID, then clears the cached user and
            // rights before the login dialog opens, so the old user's rights are not used.
            Benutzer.logOff(GlobalWMS.Instance.AktivApplication, GlobalWMS.Instance.GUID);
            GlobalWMS.Instance.clearAngemeldeterBenutzer();
            Rechte.Instance.ClearRechte();

            var loginController = new WMSLoginController();
            // A result other than OK shuts the application down.
            if (loginController.OpenLogin() == System.Windows.Forms.DialogResult.OK)
            {
                // Rebuilds the XAML content, restarts the clock timer and refills the labels for
                // the new user and warehouse.
                this.InitializeComponent();
                oUser.Text = GlobalWMS.Instance.AngemeldeterBenutzer.cName;
                oMandant.Text = GlobalWMS.Instance.cylatroWarenlager.cName;
                InitializeCurrentTimeRefresh();
                InitializeMandantAndUser();
                // Detaches the tree so that reassigning a navigation list below triggers a full
                // rebuild with the recomputed flags.
                tvNavi.ItemsSource = new cylatroObjectList<cylatroObject>();

                GlobalWMS.Instance.LetzeAktion = System.DateTime.Now;
                var version = string.Format("CYLATRO-{0} - Version: ", GlobalWMS.Instance.AktivApplication);
                // Records the activity time and sends a keep-alive for the new warehouse, user key
                // and GUID.
                Benutzer.keepAlive(GlobalWMS.Instance.cylatroWarenlager.kWarenLager, GlobalWMS.Instance.AktivApplication, DB.kAngemeldeterBenutzer, GlobalWMS.Instance.GUID, true);

                // Rights are recomputed for the list that belongs to the active application, then
                // that list is bound to the tree.
                if (GlobalWMS.Instance.AktivApplication == Applikation.WMS)
                {
                    UpdateNavigationRechte();
                    tvNavi.ItemsSource = Navigation.MainNavigation;
                }
                else if (GlobalWMS.Instance.AktivApplication == Applikation.Packtisch)
                {
                    UpdateNavigationRechtePacktisch();
                    tvNavi.ItemsSource = Navigation.PacktischNavigation;
                }

                // The quick packing view is shown again after login when it was the current view.
                if (GlobalWMS.Instance.CurrentView == Views.EazyShipping)
                {
                    MainView.ShowView(GlobalWMS.Instance.CurrentView);
                }

                // The window title is built as "CYLATRO-<application> - Version: <version> -
                // (<user>) - <warehouse>".
                Application.Current.MainWindow.Title = version + WawiVersion.Version.ToString() + " - (" + GlobalWMS.Instance.AngemeldeterBenutzer.cName + ") - " + GlobalWMS.Instance.cylatroWarenlager.cName;
                // Reloads the current view through the same reflection path as the reload button,
                // with null sender and arguments.
                this.Reload_MouseUp(null, null);
            }
            else
            {
                // The null-conditional skips the shutdown when no Application object exists.
                Application.Current?.Shutdown();
            }
        }

        /// <summary>
        /// Sets PermissionNeeded on the second-level items of the main navigation (top-level items
        /// are not changed) from the current rights, licences and warehouse options. Views not
        /// listed in the switch keep their flag.
        /// </summary>
        private void UpdateNavigationRechte()
        {
            foreach (NavigationItemData lNavigationItemData in Navigation.MainNavigation
                .SelectMany(lNavigationItemData => lNavigationItemData.Nodes))
            {
                switch (lNavigationItemData.View)
                {
                    case Views.WEAuswahl:
                        lNavigationItemData.PermissionNeeded = !Rechte.Instance.CheckRecht(Recht.WM_WARENEINGANG);
                        break;
                    case Views.WareneingangFrei:
                        lNavigationItemData.PermissionNeeded = !Rechte.Instance.CheckRecht(Recht.WM_WARENEINGANG_FREI);
                        break;
                    case Views.Picklisten:
                        lNavigationItemData.PermissionNeeded = !Rechte.Instance.CheckRecht(Recht.WE_PICKLIST_UEBERSICHT);
                        break;
                    case Views.WAScanInBox:
                        // Same rule as in the LagerKonfig branch of the selection handler: the
                        // right, the picking licence and nVersandboxenProzess == 1 together unlock
                        // it.
                        lNavigationItemData.PermissionNeeded = !Rechte.Instance.CheckRecht(Recht.WMS_WARENAUSGANG) ||
                                                 !GlobalWMS.Instance.checkLicence(Applications.Kommissionierung) || (GlobalWMS.Instance.cylatroWarenlager.WarenlagerOptionen.nVersandboxenProzess != 1
                                                 || (GlobalWMS.Instance.cylatroWarenlager.WarenlagerOptionen.nRollendeKommissionierung != 1 && !(GlobalWMS.Instance.cylatroWarenlager.WarenlagerOptionen.nVersandboxenProzess == 1)));
                        break;
                    case Views.BoxenUebersicht:
                        // Needs the view right, one of two licences and one of two warehouse
                        // options set to 1; each missing part locks the item.
                        lNavigationItemData.PermissionNeeded = !(Rechte.Instance.CheckRecht(Recht.VERSANDBOXEN_ANSICHT) && (GlobalWMS.Instance.checkLicence(Applications.Kommissionierung) || GlobalWMS.Instance.checkLicence(Applications.Packtisch)) && (GlobalWMS.Instance.cylatroWarenlager.WarenlagerOptionen.nRollendeKommissionierung == 1 || GlobalWMS.Instance.cylatroWarenlager.WarenlagerOptionen.nVersandboxenProzess == 1)); 
                        break;
                    case Views.WAVersandmaske:
                        lNavigationItemData.PermissionNeeded = !(Rechte.Instance.CheckRecht(Recht.VERSANDBOXEN_VERWALTUNG) && (GlobalWMS.Instance.checkLicence(Applications.Kommissionierung) || GlobalWMS.Instance.checkLicence(Applications.Packtisch)) && (GlobalWMS.Instance.cylatroWarenlager.WarenlagerOptionen.nRollendeKommissionierung == 1 || GlobalWMS.Instance.cylatroWarenlager.WarenlagerOptionen.nVersandboxenProzess == 1)); 
                        break;
                    case Views.EazyShipping:
                        // Needs the quick-packing right and nEazyShipping == 1.
                        lNavigationItemData.PermissionNeeded = !Rechte.Instance.CheckRecht(Recht.WMS_WA_SCHNELLVERPACKUNG) ||
                                                                   GlobalWMS.Instance.cylatroWarenlager.WarenlagerOptionen.nEazyShipping != 1;
                        break;
                    case Views.AuftragsUebersicht:
                        lNavigationItemData.PermissionNeeded = !Rechte.Instance.CheckRecht(Recht.UEBERSICHT_AUFTRAEGE);
                        break;
                    case Views.Umlagerung:
                        lNavigationItemData.PermissionNeeded = !Rechte.Instance.CheckRecht(Recht.INTERN_UNMLAGERUNG);
                        break;
                    case Views.Plusbuchung:
                        lNavigationItemData.PermissionNeeded = !Rechte.Instance.CheckRecht(Recht.INTERN_PLUSBUCHUNG);
                        break;
                    case Views.Minusbuchung:
                        lNavigationItemData.PermissionNeeded = !Rechte.Instance.CheckRecht(Recht.INTERN_MINUSBUCHUNG);
                        break;
                    case Views.StellplatzUebersicht:
                        lNavigationItemData.PermissionNeeded = !Rechte.Instance.CheckRecht(Recht.STELLPLATZ_UEBERSICHT);
                        break;
                    case Views.ArtikelUebersicht:
                        lNavigationItemData.PermissionNeeded = !Rechte.Instance.CheckRecht(Recht.ARTIKELUEBERSICHT);
                        break;
                    case Views.ArtikelVerlauf:
                        lNavigationItemData.PermissionNeeded = !Rechte.Instance.CheckRecht(Recht.ARTIKEL_HISTORIE);
                        break;
                    case Views.Inventur:
                        lNavigationItemData.PermissionNeeded = !Rechte.Instance.CheckRecht(Recht.INTERN_INVENTUR);
                        break;
                    case Views.LagerKonfig:
                        lNavigationItemData.PermissionNeeded = !Rechte.Instance.CheckRecht(Recht.LAGERKONFIG);
                        break;
                    case Views.StellplatzAssistent:
                        lNavigationItemData.PermissionNeeded = !Rechte.Instance.CheckRecht(Recht.LAGERKONFIG_LAGERPLATZASS);
                        break;
                    case Views.WarenlagerplatzAnlegen:
                        lNavigationItemData.PermissionNeeded = !Rechte.Instance.CheckRecht(Recht.LAGERKONFIG_LAGERPLATZ_ANLEGEN);
                        break;
                    case Views.LHMVerwaltung:
                        lNavigationItemData.PermissionNeeded = !Rechte.Instance.CheckRecht(Recht.LAGERKONFIG_BOXEN_VERWALTEN);
                        break;
                    case Views.VorlagenVerwaltung:
                        lNavigationItemData.PermissionNeeded = !Rechte.Instance.CheckRecht(Recht.LAGERKONFIG_VORLAGENVERWALTUNG);
                        break;
                    case Views.ArbeitsPlatzKonfiguration:
                        // The workstation configuration is gated by the shipping administration
                        // right.
                        lNavigationItemData.PermissionNeeded = !Rechte.Instance.CheckRecht(Recht.VERSANDVERWALTUNG);
                        break;
                    case Views.RetoureAnlegen:
                        // The return right depends on the active application, even though this
                        // list is used in the WMS branch.
                        lNavigationItemData.PermissionNeeded = GlobalWMS.Instance.AktivApplication == Applikation.Packtisch
                            ? !Rechte.Instance.CheckRecht(Recht.STD_PACKTISCH_RETOURE)
                            : !Rechte.Instance.CheckRecht(Recht.WMS_RETOURE);
                        break;
                    // Changing the article condition is never locked in the WMS navigation.
                    case Views.ArtikelzustandAendern:
                        lNavigationItemData.PermissionNeeded = false;
                        break;
                }
            }
        }

        /// <summary>
        /// Counterpart of UpdateNavigationRechte for the second-level items of the Packtisch list,
        /// using the packing-table rights. Here quick packing needs only its right, with no
        /// warehouse option check.
        /// </summary>
        private void UpdateNavigationRechtePacktisch()
        {
            foreach (NavigationItemData lNavigationItemData in Navigation.PacktischNavigation
                .SelectMany(lNavigationItemData => lNavigationItemData.Nodes))
            {
                switch (lNavigationItemData.View)
                {
                    case Views.EazyShipping:
                        lNavigationItemData.PermissionNeeded = !Rechte.Instance.CheckRecht(Recht.STD_PACKTISCH);
                        break;
                    case Views.AuftragVerpacken:
                        lNavigationItemData.PermissionNeeded = !Rechte.Instance.CheckRecht(Recht.STD_PACKTISCH_AUFTRAG);
                        break;
                    case Views.RetoureAnlegen:
                        lNavigationItemData.PermissionNeeded = GlobalWMS.Instance.AktivApplication == Applikation.Packtisch ? !Rechte.Instance.CheckRecht(Recht.STD_PACKTISCH_RETOURE) : !Rechte.Instance.CheckRecht(Recht.WMS_RETOURE);
                        break;
                    case Views.ArtikelzustandAendern:
                        // In Packtisch, changing the article condition needs its own right,
                        // whereas the WMS list always unlocks it.
                        lNavigationItemData.PermissionNeeded = !Rechte.Instance.CheckRecht(Recht.INTERN_ARTIKELZUSTAND_ANDERN);
                        break;
                }
            }
        }
        #endregion
    }
}
