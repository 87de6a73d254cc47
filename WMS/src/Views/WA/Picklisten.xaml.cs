/*
 * Runs a warehouse pick-list screen: a filtered SQL list of pick lists for the current warehouse,
 * up to fifteen quick-slot buttons that each create a new list from a template, and actions to
 * print, inspect, delete or reset lists. On Loaded the filters and quick-slot templates are set up
 * and the list query runs. A BackgroundWorker with empty work then completes on the UI thread,
 * lays out the buttons and starts a second worker that computes preview counts per template. While
 * that runs, a separate task animates dots on the buttons still loading until bIsOnUpdate is
 * cleared. Three DispatcherTimers refresh the age label every second, the preview counts every 30
 * seconds and the list every 120 seconds. A quick-slot click creates the list on a thread-pool
 * task and continues on the UI context to select it and refresh the previews.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Input;
using System.Windows.Media.Imaging;
using System.Windows.Threading;
using WMS.Controls;
using WMS.Core;
using WMS.Core.Hilfsklassen;
using melveFen.Classes.Ausgabe.Drucken;
using static melveFen.Classes.License.Config;
using melveFen.Classes.Rechteverwaltung;
using melveFen.Forms.WMS;
using prireTec;
using prireTec.classes;
using prireTec.classes.solsaTec;
using CYLATRO.Data.Contracts.TransferObjects.Authorization;
using prireTec.Exceptions;

namespace WMS.Views.WA
{
    /// <summary>
    /// Interaction logic for Picklisten.xaml
    /// </summary>
    public partial class Picklisten : BaseView, INotifyPropertyChanged
    {
        /// <summary>
        /// Interval in seconds of oTimerButtonUpdate, which refreshes the preview counts on the
        /// quick-slot buttons.
        /// </summary>
        private const int nTickTimerButtons = 30;
        /// <summary>
        /// Interval in seconds of the global timer that re-runs the list query; showPickliste also
        /// passes it as the third argument of lvPicklisten.Initialize.
        /// </summary>
        private const int nTickTimerButtonsGlobal = 120;
        /// <summary>
        /// Key of the pick list that lvPicklisten_DataLoaded should select after the next load; 0
        /// means no row is selected, and the handler resets it once rows have arrived.
        /// </summary>
        public int kPicklisteToShow = 0;
        /// <summary>
        /// Captured once in the constructor and used for the template dialogs and the quick-slot
        /// template list; other queries read the warehouse from GlobalWMS on each call.
        /// </summary>
        private int kWarenlager;
        /// <summary>
        /// Age of the quick-slot preview data. The one-second timer adds to it and a finished
        /// preview pass resyncs it from cylatroPicklistenvorschausync. Once it reaches 360 seconds, the
        /// 30-second tick recomputes the counts instead of reusing cached ones.
        /// </summary>
        private TimeSpan oTime;
        /// <summary>
        /// One field shared by all fifteen slots: the worker thread writes it and the UI thread
        /// reads it inside Dispatcher.Invoke. Invoke is synchronous, so each text is used before
        /// the next slot overwrites it.
        /// </summary>
        private string cTempButtonText1;
        /// <summary>
        /// Its DoWork is empty, so it exists only to run oWorkerButton_RunWorkerCompleted on the UI
        /// thread; that handler sets the field to null, which means it runs once per Loaded.
        /// </summary>
        protected BackgroundWorker oWorkerButton;
        /// <summary>
        /// Runs the preview pass. Every caller first checks IsBusy, because RunWorkerAsync on a
        /// busy BackgroundWorker throws InvalidOperationException.
        /// </summary>
        protected BackgroundWorker oWorkerAuftragButton;

        /// <summary>
        /// One flag per slot. Each preview pass sets all fifteen to true, and a slot's flag is
        /// cleared once its count has been written. setAuftragsLoadingInButtons only draws dots on
        /// slots whose flag is still true.
        /// </summary>
        private bool bIsButton1Loading, bIsButton2Loading, bIsButton3Loading, bIsButton4Loading, bIsButton5Loading, bIsButton6Loading, bIsButton7Loading, bIsButton8Loading,
                     bIsButton9Loading, bIsButton10Loading, bIsButton11Loading, bIsButton12Loading, bIsButton13Loading, bIsButton14Loading, bIsButton15Loading;

        /// <summary>
        /// Preview timer (30 s). The preview worker stops it while a full pass runs, and
        /// showUpdateAnimation starts it again afterwards.
        /// </summary>
        public DispatcherTimer oTimerButtonUpdate;
        /// <summary>
        /// One-second timer that advances oTime and shows it on the reload button.
        /// </summary>
        public DispatcherTimer oTimerReleadButton;
        /// <summary>
        /// Two-minute timer that re-runs the list query.
        /// </summary>
        public DispatcherTimer oTimerButtonUpdateGlobal;

        /// <summary>
        /// Current filter values. lvPicklisten_FilterChanged replaces the whole object, and
        /// showPickliste reads cbStatus, cbVorlagentyp, cbPrio, cbUmlagerungen, tbArtikel and
        /// tbBestellung from it.
        /// </summary>
        private SearchItem oSearchItem = new SearchItem();
        /// <summary>
        /// Templates assigned to quick slots, filled once in Picklisten_Loaded. The button layout,
        /// the preview pass and the loading animation all iterate this same list.
        /// </summary>
        private cylatroPicklistevorlageList lPicklisteVorlagenQuickSlot = new cylatroPicklistevorlageList();
        /// <summary>
        /// Buttons whose left image has already been widened. HashSet.Add returns false for a
        /// button it already holds, so repeated setEazyIcon calls do not keep growing the image.
        /// </summary>
        private HashSet<cylatroPicklistenButton> hsIconWidened = new HashSet<cylatroPicklistenButton>();

        #region properties    
        /// <summary>
        /// Always Visible; the property has no setter and never raises PropertyChanged.
        /// </summary>
        public Visibility vShowGedrucktPickliste
        {
            get { return Visibility.Visible; }
        }
        #endregion

        /// <summary>
        /// Only captures the warehouse, builds the XAML tree and hooks Loaded/Unloaded; the
        /// filters, workers, timers and button handlers are all set up in Picklisten_Loaded.
        /// </summary>
        public Picklisten(MainView oMain)
            : base(oMain)
        {
            // Timing trace that logs only the current second and millisecond of the clock.
            Trace.WriteLine(string.Format("-----------------------------------------------------------Start0: {0} {1}", DateTime.Now.Second, DateTime.Now.Millisecond));
            // Read before InitializeComponent, so kWarenlager is set by the time any Loaded
            // handler runs.
            this.kWarenlager = GlobalWMS.Instance.cylatroWarenlager.kWarenLager;
            this.InitializeComponent();
            this.lvPicklisten.ConfigurationElementId = 334;
            // Setup is split this way because Loaded can fire again after Unloaded; Unloaded
            // disposes the workers and stops the timers, and Loaded creates new ones.
            this.Loaded += new RoutedEventHandler(Picklisten_Loaded);
            this.Unloaded += new RoutedEventHandler(Picklisten_Unloaded);
        }

        private bool bIsOnUpdate;
        /// <summary>
        /// Sets the slot icon and widens its left image to twice its width plus 10, e.g. 16 becomes
        /// 42. Later calls on the same button keep that width. Any failure is
        /// swallowed.
        /// </summary>
        private void setEazyIcon(cylatroPicklistenButton btnQuick, string cUri)
        {
            // If the pack URI cannot be loaded, EndInit throws before the HashSet is touched. The
            // button is then neither widened nor recorded, and a later call may still widen it
            // once.
            try
            {
                BitmapImage biImage = new BitmapImage();
                biImage.BeginInit();
                biImage.UriSource = new Uri(cUri);
                biImage.EndInit();

                if (this.hsIconWidened.Add(btnQuick)) btnQuick.oImageLeft.Width = btnQuick.oImageLeft.Width + btnQuick.oImageLeft.Width + 10;
                btnQuick.Image = biImage;
            }catch (Exception)
            {
            }
        }
        /// <summary>
        /// The order matters: the filters and templates are set up and the list query runs before
        /// the workers start. The layout handler reads lPicklisteVorlagenQuickSlot, so the
        /// templates must be filled before oWorkerButton completes.
        /// </summary>
        private void Picklisten_Loaded(object sender, RoutedEventArgs e)
        {
            // These values select branches in showPickliste: 0 means active lists without status
            // 30, 999 means status below 40, 35 means status below 30 and printed, 888 means every
            // list of the warehouse, and any other value means that exact nStatus.
            this.lvPicklisten.RegisterComboBoxFilter("cbStatus", new List<ComboBoxItem>
            {
                new ComboBoxItem( "Alle aktiven Status", "0"),
                new ComboBoxItem( "Alle Status", "999"),
                new ComboBoxItem( "Angelegt", "10"),
                new ComboBoxItem( "In Bearbeitung", "11"),
                new ComboBoxItem( "Gepickt", "20"),
                new ComboBoxItem( "In Box", "30"),
                new ComboBoxItem( "Aktiv und gedruckt", "35"),
                new ComboBoxItem( "Alle Picklisten", "888")
            });
            // Both text filters are applied in showPickliste: Artikel as an exact match on the
            // active article number, Bestellung as a prefix match on the order number.
            this.lvPicklisten.RegisterTextBoxFilter("tbBestellung", "Bestellung");
            this.lvPicklisten.RegisterTextBoxFilter("tbArtikel", "Artikel");
            // Read by the cbVorlagentyp switch in showPickliste: 0 keeps templates with a positive
            // key, 1 applies no restriction, -1 and -2 match that exact key, and 2 matches any
            // negative key.
            this.lvPicklisten.RegisterComboBoxFilter("cbVorlagentyp", new List<ComboBoxItem>
            {
                new ComboBoxItem( "Nur reguläre Picklisten", "0"),
                new ComboBoxItem( "Alle Picklisten", "1"),
                new ComboBoxItem( "Eazyshipping vom WE", "-1"),
                new ComboBoxItem( "Versandbox vom WE gefüllt", "-2"),
                new ComboBoxItem( "Aus dem WE erstellt", "2")
            });
            // 1 adds "tBestellung.nPrio > 0" to the query; 0 adds nothing.
            this.lvPicklisten.RegisterComboBoxFilter("cbPrio", new List<ComboBoxItem>
            {
                new ComboBoxItem( "Nicht nach Prio einschränken", "0"),
                new ComboBoxItem( "Nur Picklisten mit Prio", "1"),
            });
            // 1 excludes orders of type 'U' and 2 keeps only those; 0 adds nothing.
            this.lvPicklisten.RegisterComboBoxFilter("cbUmlagerungen", new List<ComboBoxItem>
            {
                new ComboBoxItem( "Alle Bestellungen", "0"),
                new ComboBoxItem( "Ohne Umlagerungen", "1"),
                new ComboBoxItem( "Nur Umlagerungen", "2")
            });
            this.lvPicklisten.SelectedIndex = 1;
            // Loads the templates that occupy quick slots for this warehouse. The second argument
            // is true only when the warehouse option nVersandboxenProzess is 0.
            lPicklisteVorlagenQuickSlot.fillListQuickSlotVorlagen(kWarenlager, GlobalWMS.Instance.cylatroWarenlager.WarenlagerOptionen.nVersandboxenProzess == 0);
            

            // After this, every filter change replaces oSearchItem and re-runs the query.
            this.lvPicklisten.FilterChanged += new cylatroVirtualListView.MyFilterChanged(lvPicklisten_FilterChanged);

            cylatroPicklistenvorschausyncList.ClearAllNotQuickSlot();
            // First load of the list, using the SearchItem created by the field initializer; no
            // row is requested for selection.
            this.showPickliste();

            // Without PICK_E the button for a new list is marked PermissionNeeded;
            // oWorkerButton_RunWorkerCompleted applies the same rule to all fifteen quick slots.
            if (!Rechte.Instance.CheckRecht(BenutzerRecht.PICK_E))
            {
                this.btnNeuePickliste.PermissionNeeded = true;
            }
            if (!Rechte.Instance.CheckRecht(BenutzerRecht.PICK_L))
            {
                this.btDelete.PermissionNeeded = true;
            }

            // RunWorkerCompleted is raised on the UI thread's synchronization context. It is
            // queued behind this Loaded handler, so it cannot run before the handler returns.
            oWorkerButton = new BackgroundWorker();
            oWorkerButton.DoWork += new DoWorkEventHandler(oWorkerButton_DoWork);
            oWorkerButton.RunWorkerCompleted += new RunWorkerCompletedEventHandler(oWorkerButton_RunWorkerCompleted);
            oWorkerButton.WorkerReportsProgress = true;
            oWorkerButton.WorkerSupportsCancellation = true;
            // Started at once with empty work. Its only effect is the completion handler, which
            // lays out the quick-slot buttons and then starts oWorkerAuftragButton.
            oWorkerButton.RunWorkerAsync();

            // Created after the first worker has started. This is still early enough, because the
            // completion handler that calls RunWorkerAsync on this worker only runs after Loaded
            // has returned.
            oWorkerAuftragButton = new BackgroundWorker();
            oWorkerAuftragButton.DoWork += new DoWorkEventHandler(oWorkerAuftragButton_DoWork);
            oWorkerAuftragButton.RunWorkerCompleted += new RunWorkerCompletedEventHandler(oWorkerAuftragButton_RunWorkerCompleted);
            oWorkerAuftragButton.WorkerReportsProgress = true;
            oWorkerAuftragButton.WorkerSupportsCancellation = true;

            // The preview refresh every 30 seconds. Each tick chooses between a full recompute and
            // cached counts, depending on oTime.
            this.oTimerButtonUpdate = new DispatcherTimer();
            this.oTimerButtonUpdate.Interval = new TimeSpan(0, 0, nTickTimerButtons);
            this.oTimerButtonUpdate.Tick += new EventHandler(oTimerButtonUpdate_Tick);
            this.oTimerButtonUpdate.Start();

            // Re-runs the list query every 120 seconds while the view is current and no preview
            // pass is busy.
            this.oTimerButtonUpdateGlobal = new DispatcherTimer();
            this.oTimerButtonUpdateGlobal.Interval = new TimeSpan(0, 0, nTickTimerButtonsGlobal);
            this.oTimerButtonUpdateGlobal.Tick += new EventHandler(oTimerButtonUpdateGlobal_Tick);
            this.oTimerButtonUpdateGlobal.Start();

            // Ticks every second to advance oTime and update the reload label.
            this.oTimerReleadButton = new DispatcherTimer();
            this.oTimerReleadButton.Interval = new TimeSpan(0, 0, 1);
            this.oTimerReleadButton.Tick += new EventHandler(oTimerReleodButton_Tick);
            this.oTimerReleadButton.Start();

            this.btnNeuePickliste.Click += new RoutedEventHandler(btnNeuePickliste_Click);
            // All fifteen slots share one handler; the sender tells which button was clicked, and
            // its Tag tells which template it uses.
            this.btnQuick1.Click += new RoutedEventHandler(btnQuick_Click);
            this.btnQuick2.Click += new RoutedEventHandler(btnQuick_Click);
            this.btnQuick3.Click += new RoutedEventHandler(btnQuick_Click);
            this.btnQuick4.Click += new RoutedEventHandler(btnQuick_Click);
            this.btnQuick5.Click += new RoutedEventHandler(btnQuick_Click);
            this.btnQuick6.Click += new RoutedEventHandler(btnQuick_Click);
            this.btnQuick7.Click += new RoutedEventHandler(btnQuick_Click);
            this.btnQuick8.Click += new RoutedEventHandler(btnQuick_Click);
            this.btnQuick9.Click += new RoutedEventHandler(btnQuick_Click);
            this.btnQuick10.Click += new RoutedEventHandler(btnQuick_Click);
            this.btnQuick11.Click += new RoutedEventHandler(btnQuick_Click);
            this.btnQuick12.Click += new RoutedEventHandler(btnQuick_Click);
            this.btnQuick13.Click += new RoutedEventHandler(btnQuick_Click);
            this.btnQuick14.Click += new RoutedEventHandler(btnQuick_Click);
            this.btnQuick15.Click += new RoutedEventHandler(btnQuick_Click);

            // oTime starts at the age of the last preview sync. If that age is already 360 seconds
            // or more, the first 30-second tick runs a full recompute instead of reusing cached
            // counts.
            this.oTime = new TimeSpan(0, 0, 0, cylatroPicklistenvorschausync.GetLastUpdateTimeSpanInSeconds());

            // The replenishment banner is filled only here; Reload and the timers do not refresh
            // it.
            this.SetNachschubText();
        }

        /// <summary>
        /// Sums up the replenishment list for the current warehouse into one line of text. The
        /// format arguments are used out of order: with 3 articles, 1 of them for orders, 12 units
        /// to move and 5 units open, the text reads "3 Artikel (12 Stück) … davon 1 Artikel (5
        /// Stück) für Aufträge".
        /// </summary>
        private void SetNachschubText()
        {
            var dbObject = new prireTec.cylatroObject();
            var cSql = @"SELECT  COUNT(kArtikel) AS VerschiedeneArtikel , 
                                      SUM(CASE WHEN Bestellungen > 0 THEN 1 ELSE 0 END) AS Auftraege, 
		                              SUM (OffeneMenge) AS MengeOffenInAuftrag, 
		                              SUM(fMenge) AS MengeUmzulagern
                                      FROM dbo.ifNachschubListe( @kWarenLager) ";
            // The warehouse key is passed as the @kWarenLager parameter of the table function
            // rather than written into the SQL text.
            dbObject.fillFromDB(cSql, true, new pelriTix("@kWarenLager", GlobalWMS.Instance.cylatroWarenlager.kWarenLager));
            var verschiedeneArtikel = dbObject.GetInt32OrDefault("VerschiedeneArtikel", 0);
            var auftraege = dbObject.GetInt32OrDefault("Auftraege", 0);
            var mengeUmzulagern = dbObject.GetDoubleOrDefault("MengeUmzulagern", 0);
            var mengeOffenInAuftrag = dbObject.GetDoubleOrDefault("MengeOffenInAuftrag", 0);
            // When the function returns no articles, the banner is collapsed and its text cleared;
            // the other three counts are not consulted.
            if (verschiedeneArtikel == 0)
            {
                this.pbNachschub.Visibility = Visibility.Collapsed;
                this.pbNachschub.Text = "";
            } else
            {
                this.pbNachschub.Visibility = Visibility.Visible;
                this.pbNachschub.Text = string.Format("{0} Artikel ({2} Stück) müssen nachgeschoben werden, davon {1} Artikel ({3} Stück) für Aufträge.", verschiedeneArtikel, auftraege, mengeUmzulagern, mengeOffenInAuftrag);
            }

        }

        /// <summary>
        /// CancelAsync only sets CancellationPending. setAuftragsVorschauTemp checks it before each
        /// template, so a running pass stops at the next one. All three timers are stopped and the
        /// handlers attached in Loaded are detached.
        /// </summary>
        private void Picklisten_Unloaded(object sender, RoutedEventArgs e)
        {
            // Worker aufrämen
            if (this.oWorkerAuftragButton != null)
            {
                // Cancellation only takes effect at the next template check, so Dispose and the
                // null assignment happen while a pass may still be running. The timer ticks and
                // UpdateVorschau test for null and stop starting new passes.
                if (this.oWorkerAuftragButton.IsBusy)
                {
                    this.oWorkerAuftragButton.CancelAsync();
                }
                this.oWorkerAuftragButton.Dispose();
                this.oWorkerAuftragButton = null;
            }

            if (this.oWorkerButton != null)
            {
                if (this.oWorkerButton.IsBusy)
                {
                    this.oWorkerButton.CancelAsync();
                }
                // This worker is normally already null, because its completion handler clears the
                // field. The check covers an Unloaded that arrives before that handler has run.
                this.oWorkerButton.Dispose();
                this.oWorkerButton = null;
            }

            // Timer aufräumen
            if (this.oTimerButtonUpdate != null)
            {
                // The timers are stopped but kept. A later Loaded assigns new DispatcherTimer
                // instances to these fields.
                this.oTimerButtonUpdate.Stop();
            }
            if (this.oTimerButtonUpdateGlobal != null)
            {
                this.oTimerButtonUpdateGlobal.Stop();
            }
            if (this.oTimerReleadButton != null)
            {
                this.oTimerReleadButton.Stop();
            }

            // A new delegate with the same target and method removes the one added in Loaded,
            // because delegate equality compares target and method, not instance.
            this.lvPicklisten.FilterChanged -= new cylatroVirtualListView.MyFilterChanged(lvPicklisten_FilterChanged);
            this.btnNeuePickliste.Click -= new RoutedEventHandler(btnNeuePickliste_Click);
            this.btnQuick1.Click -= new RoutedEventHandler(btnQuick_Click);
            this.btnQuick2.Click -= new RoutedEventHandler(btnQuick_Click);
            this.btnQuick3.Click -= new RoutedEventHandler(btnQuick_Click);
            this.btnQuick4.Click -= new RoutedEventHandler(btnQuick_Click);
            this.btnQuick5.Click -= new RoutedEventHandler(btnQuick_Click);
            this.btnQuick6.Click -= new RoutedEventHandler(btnQuick_Click);
            this.btnQuick7.Click -= new RoutedEventHandler(btnQuick_Click);
            this.btnQuick8.Click -= new RoutedEventHandler(btnQuick_Click);
            this.btnQuick9.Click -= new RoutedEventHandler(btnQuick_Click);
            this.btnQuick10.Click -= new RoutedEventHandler(btnQuick_Click);
            this.btnQuick11.Click -= new RoutedEventHandler(btnQuick_Click);
            this.btnQuick12.Click -= new RoutedEventHandler(btnQuick_Click);
            this.btnQuick13.Click -= new RoutedEventHandler(btnQuick_Click);
            this.btnQuick14.Click -= new RoutedEventHandler(btnQuick_Click);
            this.btnQuick15.Click -= new RoutedEventHandler(btnQuick_Click);
        }

        /// <summary>
        /// Manual refresh: re-runs the query, starts a preview pass if the worker is idle,
        /// re-enables every quick slot and sets the age counter to zero. A finished pass resyncs
        /// oTime from the sync table anyway.
        /// </summary>
        public void Reload()
        {
            this.showPickliste();

            UpdateVorschau();

            this.EnableQuickButtons();

            this.oTime = new TimeSpan();
        }

        /// <summary>
        /// The list view hands over the complete new filter set, so the old oSearchItem is
        /// discarded, not merged.
        /// </summary>
        private void lvPicklisten_FilterChanged(object sender, FilterChangedEventArgs e)
        {
            this.oSearchItem = e.Search;
            this.showPickliste();
        }

        /// <summary>
        /// No background work is done; the worker serves only to have its completion handler run on
        /// the UI thread.
        /// </summary>
        private void oWorkerButton_DoWork(object sender, DoWorkEventArgs e)
        {
            
        }

        private void oWorkerButton_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Clearing the field marks this one-shot worker as used, and Picklisten_Unloaded then
            // skips it.
            this.oWorkerButton = null;

            // All fifteen slots, in slot order, so they can be reset together before the templates
            // are placed.
            var aPickliste = new List<cylatroPicklistenButton>
            {
                this.btnQuick1,
                this.btnQuick2,
                this.btnQuick3,
                this.btnQuick4,
                this.btnQuick5,
                this.btnQuick6,
                this.btnQuick7,
                this.btnQuick8,
                this.btnQuick9,
                this.btnQuick10,
                this.btnQuick11,
                this.btnQuick12,
                this.btnQuick13,
                this.btnQuick14,
                this.btnQuick15
            };
            // Every slot is collapsed first; only slots that a template claims below become
            // visible again.
            aPickliste.ForEach(x =>
            {
                x.Visibility = Visibility.Collapsed;
                this.btnQuick15.Visibility = Visibility.Collapsed;
            });
            // Buttons marked PermissionNeeded are skipped by both the preview pass and the loading
            // animation, so they keep showing only the template name.
            if (!Rechte.Instance.CheckRecht(BenutzerRecht.PICK_E))
            {
                this.btnQuick1.PermissionNeeded = true;
                this.btnQuick2.PermissionNeeded = true;
                this.btnQuick3.PermissionNeeded = true;
                this.btnQuick4.PermissionNeeded = true;
                this.btnQuick5.PermissionNeeded = true;
                this.btnQuick6.PermissionNeeded = true;
                this.btnQuick7.PermissionNeeded = true;
                this.btnQuick8.PermissionNeeded = true;
                this.btnQuick9.PermissionNeeded = true;
                this.btnQuick10.PermissionNeeded = true;
                this.btnQuick11.PermissionNeeded = true;
                this.btnQuick12.PermissionNeeded = true;
                this.btnQuick13.PermissionNeeded = true;
                this.btnQuick14.PermissionNeeded = true;
                this.btnQuick15.PermissionNeeded = true;
            }

            // A template's nQuickSlot picks its button. Values outside 1 to 15 match no case and
            // get no button. When two templates share a slot, the later one overwrites the Tag and
            // text.
            foreach (cylatroPicklistevorlage oPicklisteVorlage in lPicklisteVorlagenQuickSlot)
            {
                // The Tag carries the template key that QuickslotVerarbeitung uses. bIsDruckModus
                // starts false, so the preview pass and the animation write to this button.
                ButtonInfo oButtonInfo = new ButtonInfo
                {
                    kPicklisteVorlage = oPicklisteVorlage.kPicklisteVorlage,
                    Text = oPicklisteVorlage.cName,
                    bIsDruckModus = false
                };
                // Each template is tied to the current warehouse before any preview count runs on
                // it.
                oPicklisteVorlage.kWarenlager = GlobalWMS.Instance.cylatroWarenlager.kWarenLager;

                switch (oPicklisteVorlage.nQuickSlot)
                {
                    case 1:
                        this.btnQuick1.Tag = oButtonInfo;
                        this.btnQuick1.Text = oPicklisteVorlage.cName;
                        // nEinArtikelPickliste equal to 1 selects the slot's Eazy image; any other
                        // value selects the Box image. The same choice is repeated for each slot
                        // below.
                        this.setEazyIcon(this.btnQuick1, oPicklisteVorlage.nEinArtikelPickliste == 1 ? "pack://application:,,,/WMS;component/Theme/Resources/Status/Slot1Eazy.png" : "pack://application:,,,/WMS;component/Theme/Resources/Status/Slot1Box.png");
                        this.btnQuick1.Visibility = Visibility.Visible;
                        break;
                    case 2:
                        this.btnQuick2.Tag = oButtonInfo;
                        this.btnQuick2.Text = oPicklisteVorlage.cName;
                        this.setEazyIcon(this.btnQuick2, oPicklisteVorlage.nEinArtikelPickliste == 1 ? "pack://application:,,,/WMS;component/Theme/Resources/Status/Slot2Eazy.png" : "pack://application:,,,/WMS;component/Theme/Resources/Status/Slot2Box.png");
                        this.btnQuick2.Visibility = Visibility.Visible;
                        break;
                    case 3:
                        this.btnQuick3.Tag = oButtonInfo;
                        this.btnQuick3.Text = oPicklisteVorlage.cName;
                        this.setEazyIcon(this.btnQuick3, oPicklisteVorlage.nEinArtikelPickliste == 1 ? "pack://application:,,,/WMS;component/Theme/Resources/Status/Slot3Eazy.png" : "pack://application:,,,/WMS;component/Theme/Resources/Status/Slot3Box.png");
                        this.btnQuick3.Visibility = Visibility.Visible;
                        break;
                    case 4:
                        this.btnQuick4.Tag = oButtonInfo;
                        this.btnQuick4.Text = oPicklisteVorlage.cName;
                        this.setEazyIcon(this.btnQuick4, oPicklisteVorlage.nEinArtikelPickliste == 1 ? "pack://application:,,,/WMS;component/Theme/Resources/Status/Slot4Eazy.png" : "pack://application:,,,/WMS;component/Theme/Resources/Status/Slot4Box.png");
                        this.btnQuick4.Visibility = Visibility.Visible;
                        break;
                    case 5:
                        this.btnQuick5.Tag = oButtonInfo;
                        this.btnQuick5.Text = oPicklisteVorlage.cName;
                        this.setEazyIcon(this.btnQuick5, oPicklisteVorlage.nEinArtikelPickliste == 1 ? "pack://application:,,,/WMS;component/Theme/Resources/Status/Slot5Eazy.png" : "pack://application:,,,/WMS;component/Theme/Resources/Status/Slot5Box.png");
                        this.btnQuick5.Visibility = Visibility.Visible;
                        break;
                    case 6:
                        this.btnQuick6.Tag = oButtonInfo;
                        this.btnQuick6.Text = oPicklisteVorlage.cName;
                        this.setEazyIcon(this.btnQuick6, oPicklisteVorlage.nEinArtikelPickliste == 1 ? "pack://application:,,,/WMS;component/Theme/Resources/Status/Slot6Eazy.png" : "pack://application:,,,/WMS;component/Theme/Resources/Status/Slot6Box.png");
                        this.btnQuick6.Visibility = Visibility.Visible;
                        break;
                    case 7:
                        this.btnQuick7.Tag = oButtonInfo;
                        this.btnQuick7.Text = oPicklisteVorlage.cName;
                        this.setEazyIcon(this.btnQuick7, oPicklisteVorlage.nEinArtikelPickliste == 1 ? "pack://application:,,,/WMS;component/Theme/Resources/Status/Slot7Eazy.png" : "pack://application:,,,/WMS;component/Theme/Resources/Status/Slot7Box.png");
                        this.btnQuick7.Visibility = Visibility.Visible;
                        break;
                    case 8:
                        this.btnQuick8.Tag = oButtonInfo;
                        this.btnQuick8.Text = oPicklisteVorlage.cName;
                        this.setEazyIcon(this.btnQuick8, oPicklisteVorlage.nEinArtikelPickliste == 1 ? "pack://application:,,,/WMS;component/Theme/Resources/Status/Slot8Eazy.png" : "pack://application:,,,/WMS;component/Theme/Resources/Status/Slot8Box.png");
                        this.btnQuick8.Visibility = Visibility.Visible;
                        break;
                    case 9:
                        this.btnQuick9.Tag = oButtonInfo;
                        this.btnQuick9.Text = oPicklisteVorlage.cName;
                        this.setEazyIcon(this.btnQuick9, oPicklisteVorlage.nEinArtikelPickliste == 1 ? "pack://application:,,,/WMS;component/Theme/Resources/Status/Slot9Eazy.png" : "pack://application:,,,/WMS;component/Theme/Resources/Status/Slot9Box.png");
                        this.btnQuick9.Visibility = Visibility.Visible;
                        break;
                    case 10:
                        this.btnQuick10.Tag = oButtonInfo;
                        this.btnQuick10.Text = oPicklisteVorlage.cName;
                        this.setEazyIcon(this.btnQuick10, oPicklisteVorlage.nEinArtikelPickliste == 1 ? "pack://application:,,,/WMS;component/Theme/Resources/Status/Slot10Eazy.png" : "pack://application:,,,/WMS;component/Theme/Resources/Status/Slot10Box.png");
                        this.btnQuick10.Visibility = Visibility.Visible;
                        break;
                    case 11:
                        this.btnQuick11.Tag = oButtonInfo;
                        this.btnQuick11.Text = oPicklisteVorlage.cName;
                        this.setEazyIcon(this.btnQuick11, oPicklisteVorlage.nEinArtikelPickliste == 1 ? "pack://application:,,,/WMS;component/Theme/Resources/Status/Slot11Eazy.png" : "pack://application:,,,/WMS;component/Theme/Resources/Status/Slot11Box.png");
                        this.btnQuick11.Visibility = Visibility.Visible;
                        break;
                    case 12:
                        this.btnQuick12.Tag = oButtonInfo;
                        this.btnQuick12.Text = oPicklisteVorlage.cName;
                        this.setEazyIcon(this.btnQuick12, oPicklisteVorlage.nEinArtikelPickliste == 1 ? "pack://application:,,,/WMS;component/Theme/Resources/Status/Slot12Eazy.png" : "pack://application:,,,/WMS;component/Theme/Resources/Status/Slot12Box.png");
                        this.btnQuick12.Visibility = Visibility.Visible;
                        break;
                    case 13:
                        this.btnQuick13.Tag = oButtonInfo;
                        this.btnQuick13.Text = oPicklisteVorlage.cName;
                        this.setEazyIcon(this.btnQuick13, oPicklisteVorlage.nEinArtikelPickliste == 1 ? "pack://application:,,,/WMS;component/Theme/Resources/Status/Slot13Eazy.png" : "pack://application:,,,/WMS;component/Theme/Resources/Status/Slot13Box.png");
                        this.btnQuick13.Visibility = Visibility.Visible;
                        break;
                    case 14:
                        this.btnQuick14.Tag = oButtonInfo;
                        this.btnQuick14.Text = oPicklisteVorlage.cName;
                        this.setEazyIcon(this.btnQuick14, oPicklisteVorlage.nEinArtikelPickliste == 1 ? "pack://application:,,,/WMS;component/Theme/Resources/Status/Slot14Eazy.png" : "pack://application:,,,/WMS;component/Theme/Resources/Status/Slot14Box.png");
                        this.btnQuick14.Visibility = Visibility.Visible;
                        break;
                    case 15:
                        this.btnQuick15.Tag = oButtonInfo;
                        this.btnQuick15.Text = oPicklisteVorlage.cName;
                        this.setEazyIcon(this.btnQuick15, oPicklisteVorlage.nEinArtikelPickliste == 1 ? "pack://application:,,,/WMS;component/Theme/Resources/Status/Slot15Eazy.png" : "pack://application:,,,/WMS;component/Theme/Resources/Status/Slot15Box.png");
                        this.btnQuick15.Visibility = Visibility.Visible;
                        break;
                }

            }

            // Starts the first preview pass once the buttons are visible. The pass checks
            // Visibility, so it has to run after this layout.
            this.oWorkerAuftragButton.RunWorkerAsync();
        }

        /// <summary>
        /// Runs on a thread-pool thread. All loading flags are raised first, then bIsOnUpdate, so
        /// the animation task finds every slot pending from its first frame.
        /// </summary>
        private void oWorkerAuftragButton_DoWork(object sender, DoWorkEventArgs e)
        {

            this.bIsButton1Loading = this.bIsButton2Loading = this.bIsButton3Loading = this.bIsButton4Loading = this.bIsButton5Loading = this.bIsButton6Loading
                                   = this.bIsButton7Loading = this.bIsButton8Loading = this.bIsButton9Loading = this.bIsButton10Loading = this.bIsButton11Loading
                                   = this.bIsButton12Loading = this.bIsButton13Loading = this.bIsButton14Loading = this.bIsButton15Loading = true;

            this.bIsOnUpdate = true;
            // The animation needs its own task, because this DoWork blocks in
            // setAuftragsVorschauTemp until every template has been counted.
            Task.Factory.StartNew(this.showUpdateAnimation);

            // The 30-second timer is paused so that no cached pass overlaps the full pass.
            // showUpdateAnimation restarts it when its loop ends.
            if (this.oTimerButtonUpdate.IsEnabled)
            {
                this.oTimerButtonUpdate.Stop();
            }
            // Called with the default ComputeNew = true, so every count is recomputed; the
            // 30-second tick instead passes false.
            this.setAuftragsVorschauTemp();
        }

        /// <summary>
        /// Every 500 ms it writes a growing dot string to the pending buttons. The string grows one
        /// dot per frame and starts over after four, so the frames cycle ".", "..", "...", "....".
        /// The loop ends when bIsOnUpdate is cleared or another view becomes current.
        /// </summary>
        private void showUpdateAnimation()
        {
            var cTest = ".";
            while (this.bIsOnUpdate && GlobalWMS.Instance.CurrentView == WMS.Core.Hilfsklassen.Views.Picklisten)
            {
                Thread.Sleep(500);
                // The dot text is written through the Dispatcher because the buttons belong to the
                // UI thread. Invoke waits for the write, so cTest is changed only after this frame
                // has been drawn.
                this.Dispatcher.Invoke(() => this.setAuftragsLoadingInButtons(cTest));
                cTest += ".";
                if (cTest.Length > 4)
                {
                    cTest = ".";
                }
            }

            // The 30-second timer is restarted on the UI thread, and only if it is stopped, so a
            // timer that is already running is not restarted.
            this.Dispatcher.Invoke(() =>
            {
                if (!this.oTimerButtonUpdate.IsEnabled)
                {
                    this.oTimerButtonUpdate.Start();
                }
            });
        }

        /// <summary>
        /// Runs on the UI thread once the pass ends or throws; the animation loop sees the cleared
        /// flag within one 500 ms frame.
        /// </summary>
        private void oWorkerAuftragButton_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            this.bIsOnUpdate = false;
        }

        /// <summary>
        /// Writes "name (count)" onto each visible quick slot. ComputeNew is passed to
        /// ReservierenTest and is false only when the 30-second tick asks for cached counts. That
        /// call runs on the UI thread, where Dispatcher.Invoke runs its delegate directly.
        /// </summary>
        private void setAuftragsVorschauTemp(bool ComputeNew = true)
        {
            try
            {
                // Where is evaluated lazily, so CancellationPending is checked again before each
                // template. A cancel stops the pass at the next template, not in the middle of
                // one.
                foreach (cylatroPicklistevorlage oPicklisteVorlage in lPicklisteVorlagenQuickSlot.Where(oPicklisteVorlage => !this.oWorkerAuftragButton.CancellationPending))
                {
                    oPicklisteVorlage.kWarenlager = GlobalWMS.Instance.cylatroWarenlager.kWarenLager;
                    // Visibility and PermissionNeeded belong to the UI thread, so they are read
                    // through Invoke. The count is computed only when the button is visible and
                    // usable.
                    if (oPicklisteVorlage.nQuickSlot == 1 && this.Dispatcher.Invoke(() => this.btnQuick1.Visibility == Visibility.Visible && !this.btnQuick1.PermissionNeeded))
                    {
                        // The count is computed off the UI thread. For a template named Standard
                        // and a ReservierenTest result of 12, the text becomes "Standard (12)".
                        this.cTempButtonText1 = oPicklisteVorlage.cName + " (" + oPicklisteVorlage.ReservierenTest(0, ComputeNew) + ")";
                        this.Dispatcher.Invoke(() =>
                        {
                            // A button in print mode keeps its text, and its loading flag stays
                            // set; the animation also skips print-mode buttons, so nothing draws
                            // over it.
                            if (!((ButtonInfo)btnQuick1.Tag).bIsDruckModus)
                            {
                                bIsButton1Loading = false;
                                btnQuick1.Text = cTempButtonText1;
                            }
                        });
                    }
                    if (oPicklisteVorlage.nQuickSlot == 2 && this.Dispatcher.Invoke(() => this.btnQuick2.Visibility == Visibility.Visible && !this.btnQuick2.PermissionNeeded))
                    {
                        this.cTempButtonText1 = oPicklisteVorlage.cName + " (" + oPicklisteVorlage.ReservierenTest(0, ComputeNew) + ")";
                        this.Dispatcher.Invoke(() =>
                        {
                            if (!((ButtonInfo)btnQuick2.Tag).bIsDruckModus)
                            {
                                bIsButton2Loading = false;
                                btnQuick2.Text = cTempButtonText1;
                            }
                        });
                    }
                    if (oPicklisteVorlage.nQuickSlot == 3 && this.Dispatcher.Invoke(() => this.btnQuick3.Visibility == Visibility.Visible && !this.btnQuick3.PermissionNeeded))
                    {
                        this.cTempButtonText1 = oPicklisteVorlage.cName + " (" + oPicklisteVorlage.ReservierenTest(0, ComputeNew) + ")";
                        this.Dispatcher.Invoke(() =>
                        {
                            if (!((ButtonInfo)btnQuick3.Tag).bIsDruckModus)
                            {
                                bIsButton3Loading = false;
                                btnQuick3.Text = cTempButtonText1;
                            }
                        });
                    }
                    if (oPicklisteVorlage.nQuickSlot == 4 && this.Dispatcher.Invoke(() => this.btnQuick4.Visibility == Visibility.Visible && !this.btnQuick4.PermissionNeeded))
                    {
                        this.cTempButtonText1 = oPicklisteVorlage.cName + " (" + oPicklisteVorlage.ReservierenTest(0, ComputeNew) + ")";
                        this.Dispatcher.Invoke(() =>
                        {
                            if (!((ButtonInfo)btnQuick4.Tag).bIsDruckModus)
                            {
                                bIsButton4Loading = false;
                                btnQuick4.Text = cTempButtonText1;
                            }
                        });
                    }
                    if (oPicklisteVorlage.nQuickSlot == 5 && this.Dispatcher.Invoke(() => this.btnQuick5.Visibility == Visibility.Visible && !this.btnQuick5.PermissionNeeded))
                    {
                        this.cTempButtonText1 = oPicklisteVorlage.cName + " (" + oPicklisteVorlage.ReservierenTest(0, ComputeNew) + ")";
                        this.Dispatcher.Invoke(() =>
                        {
                            if (!((ButtonInfo)btnQuick5.Tag).bIsDruckModus)
                            {
                                bIsButton5Loading = false;
                                btnQuick5.Text = cTempButtonText1;
                            }
                        });
                    }
                    if (oPicklisteVorlage.nQuickSlot == 6 && this.Dispatcher.Invoke(() => this.btnQuick6.Visibility == Visibility.Visible && !this.btnQuick6.PermissionNeeded))
                    {
                        this.cTempButtonText1 = oPicklisteVorlage.cName + " (" + oPicklisteVorlage.ReservierenTest(0, ComputeNew) + ")";
                        this.Dispatcher.Invoke(() =>
                        {
                            if (!((ButtonInfo)btnQuick6.Tag).bIsDruckModus)
                            {
                                bIsButton6Loading = false;
                                btnQuick6.Text = cTempButtonText1;
                            }
                        });
                    }
                    if (oPicklisteVorlage.nQuickSlot == 7 && this.Dispatcher.Invoke(() => this.btnQuick7.Visibility == Visibility.Visible && !this.btnQuick7.PermissionNeeded))
                    {
                        this.cTempButtonText1 = oPicklisteVorlage.cName + " (" + oPicklisteVorlage.ReservierenTest(0, ComputeNew) + ")";
                        this.Dispatcher.Invoke(() =>
                        {
                            if (!((ButtonInfo)btnQuick7.Tag).bIsDruckModus)
                            {
                                bIsButton7Loading = false;
                                btnQuick7.Text = cTempButtonText1;
                            }
                        });
                    }
                    if (oPicklisteVorlage.nQuickSlot == 8 && this.Dispatcher.Invoke(() => this.btnQuick8.Visibility == Visibility.Visible && !this.btnQuick8.PermissionNeeded))
                    {
                        this.cTempButtonText1 = oPicklisteVorlage.cName + " (" + oPicklisteVorlage.ReservierenTest(0, ComputeNew) + ")";
                        this.Dispatcher.Invoke(() =>
                        {
                            if (!((ButtonInfo)btnQuick8.Tag).bIsDruckModus)
                            {
                                bIsButton8Loading = false;
                                btnQuick8.Text = cTempButtonText1;
                            }
                        });
                    }
                    if (oPicklisteVorlage.nQuickSlot == 9 && this.Dispatcher.Invoke(() => this.btnQuick9.Visibility == Visibility.Visible && !this.btnQuick9.PermissionNeeded))
                    {
                        this.cTempButtonText1 = oPicklisteVorlage.cName + " (" + oPicklisteVorlage.ReservierenTest(0, ComputeNew) + ")";
                        this.Dispatcher.Invoke(() =>
                        {
                            if (!((ButtonInfo)btnQuick9.Tag).bIsDruckModus)
                            {
                                bIsButton9Loading = false;
                                btnQuick9.Text = cTempButtonText1;
                            }
                        });
                    }
                    if (oPicklisteVorlage.nQuickSlot == 10 && this.Dispatcher.Invoke(() => this.btnQuick10.Visibility == Visibility.Visible && !this.btnQuick10.PermissionNeeded))
                    {
                        this.cTempButtonText1 = oPicklisteVorlage.cName + " (" + oPicklisteVorlage.ReservierenTest(0, ComputeNew) + ")";
                        this.Dispatcher.Invoke(() =>
                        {
                            if (!((ButtonInfo)btnQuick10.Tag).bIsDruckModus)
                            {
                                bIsButton10Loading = false;
                                btnQuick10.Text = cTempButtonText1;
                            }
                        });
                    }
                    if (oPicklisteVorlage.nQuickSlot == 11 && this.Dispatcher.Invoke(() => this.btnQuick11.Visibility == Visibility.Visible && !this.btnQuick11.PermissionNeeded))
                    {
                        this.cTempButtonText1 = oPicklisteVorlage.cName + " (" + oPicklisteVorlage.ReservierenTest(0, ComputeNew) + ")";
                        this.Dispatcher.Invoke(() =>
                        {
                            if (!((ButtonInfo)btnQuick11.Tag).bIsDruckModus)
                            {
                                bIsButton11Loading = false;
                                btnQuick11.Text = cTempButtonText1;
                            }
                        });
                    }
                    if (oPicklisteVorlage.nQuickSlot == 12 && this.Dispatcher.Invoke(() => this.btnQuick12.Visibility == Visibility.Visible && !this.btnQuick12.PermissionNeeded))
                    {
                        this.cTempButtonText1 = oPicklisteVorlage.cName + " (" + oPicklisteVorlage.ReservierenTest(0, ComputeNew) + ")";
                        this.Dispatcher.Invoke(() =>
                        {
                            if (!((ButtonInfo)btnQuick12.Tag).bIsDruckModus)
                            {
                                bIsButton12Loading = false;
                                btnQuick12.Text = cTempButtonText1;
                            }
                        });
                    }
                    if (oPicklisteVorlage.nQuickSlot == 13 && this.Dispatcher.Invoke(() => this.btnQuick13.Visibility == Visibility.Visible && !this.btnQuick13.PermissionNeeded))
                    {
                        this.cTempButtonText1 = oPicklisteVorlage.cName + " (" + oPicklisteVorlage.ReservierenTest(0, ComputeNew) + ")";
                        this.Dispatcher.Invoke(() =>
                        {
                            if (!((ButtonInfo)btnQuick13.Tag).bIsDruckModus)
                            {
                                bIsButton13Loading = false;
                                btnQuick13.Text = cTempButtonText1;
                            }
                        });
                    }
                    if (oPicklisteVorlage.nQuickSlot == 14 && this.Dispatcher.Invoke(() => this.btnQuick14.Visibility == Visibility.Visible && !this.btnQuick14.PermissionNeeded))
                    {
                        this.cTempButtonText1 = oPicklisteVorlage.cName + " (" + oPicklisteVorlage.ReservierenTest(0, ComputeNew) + ")";
                        this.Dispatcher.Invoke(() =>
                        {
                            if (!((ButtonInfo)btnQuick14.Tag).bIsDruckModus)
                            {
                                bIsButton14Loading = false;
                                btnQuick14.Text = cTempButtonText1;
                            }
                        });
                    }
                    if (oPicklisteVorlage.nQuickSlot == 15 && this.Dispatcher.Invoke(() => this.btnQuick15.Visibility == Visibility.Visible && !this.btnQuick15.PermissionNeeded))
                    {
                        this.cTempButtonText1 = oPicklisteVorlage.cName + " (" + oPicklisteVorlage.ReservierenTest(0, ComputeNew) + ")";
                        this.Dispatcher.Invoke(() =>
                        {
                            if (!((ButtonInfo)btnQuick15.Tag).bIsDruckModus)
                            {
                                bIsButton15Loading = false;
                                btnQuick15.Text = cTempButtonText1;
                            }
                        });
                    }
                }
                // Reached only after all templates have been handled without an exception. oTime
                // then takes the age of the last sync, which the next 30-second tick compares with
                // 360 seconds.
                this.oTime = new TimeSpan(0, 0, 0, cylatroPicklistenvorschausync.GetLastUpdateTimeSpanInSeconds());
            }
            catch
            {
            }
        }

        /// <summary>
        /// Runs on the UI thread, once per animation frame. A slot gets dots only while it is
        /// visible, usable, not in print mode, still loading and the pass is running. PadRight
        /// keeps the width fixed, so "." becomes ".   " and a button shows "Standard (.   )".
        /// </summary>
        private void setAuftragsLoadingInButtons(string cText)
        {
            foreach (cylatroPicklistevorlage oPicklisteVorlage in lPicklisteVorlagenQuickSlot)
            {
                if (this.btnQuick1.Visibility == Visibility.Visible && !this.btnQuick1.PermissionNeeded && oPicklisteVorlage.nQuickSlot == 1 && this.bIsButton1Loading && !((ButtonInfo)btnQuick1.Tag).bIsDruckModus && this.bIsOnUpdate)
                {
                    this.btnQuick1.Text = oPicklisteVorlage.cName + " (" + cText.PadRight(4, ' ') + ")";
                }
                if (this.btnQuick2.Visibility == Visibility.Visible && !this.btnQuick2.PermissionNeeded && oPicklisteVorlage.nQuickSlot == 2 && this.bIsButton2Loading && !((ButtonInfo)btnQuick2.Tag).bIsDruckModus && this.bIsOnUpdate)
                {
                    this.btnQuick2.Text = oPicklisteVorlage.cName + " (" + cText.PadRight(4, ' ') + ")";
                }
                if (this.btnQuick3.Visibility == Visibility.Visible && !this.btnQuick3.PermissionNeeded && oPicklisteVorlage.nQuickSlot == 3 && this.bIsButton3Loading && !((ButtonInfo)btnQuick3.Tag).bIsDruckModus && this.bIsOnUpdate)
                {
                    this.btnQuick3.Text = oPicklisteVorlage.cName + " (" + cText.PadRight(4, ' ') + ")";
                }
                if (this.btnQuick4.Visibility == Visibility.Visible && !this.btnQuick4.PermissionNeeded && oPicklisteVorlage.nQuickSlot == 4 && this.bIsButton4Loading && !((ButtonInfo)btnQuick4.Tag).bIsDruckModus && this.bIsOnUpdate)
                {
                    this.btnQuick4.Text = oPicklisteVorlage.cName + " (" + cText.PadRight(4, ' ') + ")";
                }
                if (this.btnQuick5.Visibility == Visibility.Visible && !this.btnQuick5.PermissionNeeded && oPicklisteVorlage.nQuickSlot == 5 && this.bIsButton5Loading && !((ButtonInfo)btnQuick5.Tag).bIsDruckModus && this.bIsOnUpdate)
                {
                    this.btnQuick5.Text = oPicklisteVorlage.cName + " (" + cText.PadRight(4, ' ') + ")";
                }
                if (this.btnQuick6.Visibility == Visibility.Visible && !this.btnQuick6.PermissionNeeded && oPicklisteVorlage.nQuickSlot == 6 && this.bIsButton6Loading && !((ButtonInfo)btnQuick6.Tag).bIsDruckModus && this.bIsOnUpdate)
                {
                    this.btnQuick6.Text = oPicklisteVorlage.cName + " (" + cText.PadRight(4, ' ') + ")";
                }
                if (this.btnQuick7.Visibility == Visibility.Visible && !this.btnQuick7.PermissionNeeded && oPicklisteVorlage.nQuickSlot == 7 && this.bIsButton7Loading && !((ButtonInfo)btnQuick7.Tag).bIsDruckModus && this.bIsOnUpdate)
                {
                    this.btnQuick7.Text = oPicklisteVorlage.cName + " (" + cText.PadRight(4, ' ') + ")";
                }
                if (this.btnQuick8.Visibility == Visibility.Visible && !this.btnQuick8.PermissionNeeded && oPicklisteVorlage.nQuickSlot == 8 && this.bIsButton8Loading && !((ButtonInfo)btnQuick8.Tag).bIsDruckModus && this.bIsOnUpdate)
                {
                    this.btnQuick8.Text = oPicklisteVorlage.cName + " (" + cText.PadRight(4, ' ') + ")";
                }
                if (this.btnQuick9.Visibility == Visibility.Visible && !this.btnQuick9.PermissionNeeded && oPicklisteVorlage.nQuickSlot == 9 && this.bIsButton9Loading && !((ButtonInfo)btnQuick9.Tag).bIsDruckModus && this.bIsOnUpdate)
                {
                    this.btnQuick9.Text = oPicklisteVorlage.cName + " (" + cText.PadRight(4, ' ') + ")";
                }
                if (this.btnQuick10.Visibility == Visibility.Visible && !this.btnQuick10.PermissionNeeded && oPicklisteVorlage.nQuickSlot == 10 && this.bIsButton10Loading && !((ButtonInfo)btnQuick10.Tag).bIsDruckModus && this.bIsOnUpdate)
                {
                    this.btnQuick10.Text = oPicklisteVorlage.cName + " (" + cText.PadRight(4, ' ') + ")";
                }
                if (this.btnQuick11.Visibility == Visibility.Visible && !this.btnQuick11.PermissionNeeded && oPicklisteVorlage.nQuickSlot == 11 && this.bIsButton11Loading && !((ButtonInfo)btnQuick11.Tag).bIsDruckModus && this.bIsOnUpdate)
                {
                    this.btnQuick11.Text = oPicklisteVorlage.cName + " (" + cText.PadRight(4, ' ') + ")";
                }
                if (this.btnQuick12.Visibility == Visibility.Visible && !this.btnQuick12.PermissionNeeded && oPicklisteVorlage.nQuickSlot == 12 && this.bIsButton12Loading && !((ButtonInfo)btnQuick12.Tag).bIsDruckModus && this.bIsOnUpdate)
                {
                    this.btnQuick12.Text = oPicklisteVorlage.cName + " (" + cText.PadRight(4, ' ') + ")";
                }
                if (this.btnQuick13.Visibility == Visibility.Visible && !this.btnQuick13.PermissionNeeded && oPicklisteVorlage.nQuickSlot == 13 && this.bIsButton13Loading && !((ButtonInfo)btnQuick13.Tag).bIsDruckModus && this.bIsOnUpdate)
                {
                    this.btnQuick13.Text = oPicklisteVorlage.cName + " (" + cText.PadRight(4, ' ') + ")";
                }
                if (this.btnQuick14.Visibility == Visibility.Visible && !this.btnQuick14.PermissionNeeded && oPicklisteVorlage.nQuickSlot == 14 && this.bIsButton14Loading && !((ButtonInfo)btnQuick14.Tag).bIsDruckModus && this.bIsOnUpdate)
                {
                    this.btnQuick14.Text = oPicklisteVorlage.cName + " (" + cText.PadRight(4, ' ') + ")";
                }
                if (this.btnQuick15.Visibility == Visibility.Visible && !this.btnQuick15.PermissionNeeded && oPicklisteVorlage.nQuickSlot == 15 && this.bIsButton15Loading && !((ButtonInfo)btnQuick15.Tag).bIsDruckModus && this.bIsOnUpdate)
                {
                    this.btnQuick15.Text = oPicklisteVorlage.cName + " (" + cText.PadRight(4, ' ') + ")";
                }

            }
        }

        /// <summary>
        /// Builds the list query and hands it to the virtual list view, which runs it. kPickliste
        /// is stored so the DataLoaded handler can select that row; the default 0 selects nothing.
        /// </summary>
        public void showPickliste(int kPickliste = 0)
        {
            // Status 888 means every list of the warehouse. It turns the order joins into LEFT
            // JOINs and drops the delivery condition, so lists without open orders appear too.
            var filterIsActive = oSearchItem.Get("cbStatus").asInt() == 888;
            // With an inner join, only lists whose positions lead to an order row remain; the LEFT
            // JOIN keeps lists without any order.
            var bLeftJoin = filterIsActive ? "LEFT JOIN" : "JOIN";
            var cSQL = $@"SELECT tPickliste.kPickliste,
	                            CASE WHEN tPicklisteVorlage.nEinArtikelPickliste = 1 THEN CASE WHEN tPicklisteVorlage.nMobilerPacktisch = 1 THEN 2 ELSE 1 END ELSE 0 END AS nEinArtikelPickliste,
	                            tPicklisteStatusAngelegt.dZeitstempel, 
	                            tBenutzer.cName as cBenutzer, 
                                MAX(tBestellung.nPrio) nPriorisiert, 
	                            tPickliste.kPicklistenVorlage, 
	                            CASE tPickliste.kPicklistenVorlage WHEN -1 THEN 'EazyShipping vom WE'
                                                                   WHEN -2 THEN 'Versandbox aus WE gefüllt'
                                                                   ELSE tPicklisteVorlage.cName END as cName,
	                            tPicklisteVorlage.nQuickSlot, 
	                            COUNT(DISTINCT tBestellpos.tBestellung_kBestellung) as nAnzahlAuftraege,
	                            SUM(tPicklistepos.fAnzahl) as nAnzahlPos  
	                            ,tPickliste.nStatus,tPickliste.dGedruckt
                            FROM tPickliste WITH(NOLOCK)
                            left JOIN tPicklisteStatus AS tPicklisteStatusAngelegt WITH(NOLOCK) ON tPicklisteStatusAngelegt.kPicklisteStatus = tPickliste.kPicklisteStatusAngelegt	
                            LEFT JOIN [eazybusiness].[dbo].[tBenutzer] AS tBenutzer ON tBenutzer.kBenutzer = tPicklisteStatusAngelegt.kBenutzer
                            LEFT JOIN tPicklisteVorlage WITH(NOLOCK) ON tPickliste.kPicklistenVorlage = tPicklisteVorlage.kPicklisteVorlage
                            LEFT JOIN tPicklistePos WITH(NOLOCK) ON tPicklistePos.kPickliste = tPickliste.kPickliste
                            {bLeftJoin} tBestellpos WITH(NOLOCK) ON tBestellpos.kBestellpos = tPicklistePos.kBestellpos
                            {bLeftJoin} tBestellung WITH(NOLOCK) ON tBestellung.kBestellung = tBestellpos.tBestellung_kBestellung
                            LEFT JOIN tbestellungWMSFreigabe WITH(NOLOCK) ON tbestellungWMSFreigabe.kBestellung = tBestellung.kBestellung AND tBEstellungWMSFreigabe.nAktiv = 1 ";
            // The default WHERE keeps only orders that are not fully delivered. The 888 branch
            // below replaces it completely.
            var cSQL1 = $@" WHERE tBestellung.nKomplettAusgeliefert = 0 AND tPickliste.kWarenlager = {GlobalWMS.Instance.cylatroWarenlager.kWarenLager} ";

            if (filterIsActive)
            {
                cSQL1 = $@" WHERE tPickliste.kWarenlager = {GlobalWMS.Instance.cylatroWarenlager.kWarenLager} ";
            }
            else if (oSearchItem.Get("cbStatus").asInt() == 999)
            {
                // "Alle Status" still excludes statuses of 40 and above.
                cSQL1 = cSQL1 + " AND tPickliste.nStatus < 40 ";
            }
            else if (oSearchItem.Get("cbStatus").asInt() == 0)
            {
                // Value 0, the view's default, shows active lists below 40 without status 30,
                // which the status filter labels "In Box".
                cSQL1 = cSQL1 + " AND tPickliste.nStatus < 40 AND tPickliste.nStatus != 30 ";
            }
            else if (oSearchItem.Get("cbStatus").asInt() == 35)
            {
                // Value 35 has no status of its own: it means below 30 with a print timestamp set.
                cSQL1 = cSQL1 + " AND tPickliste.nStatus < 30 AND tPickliste.dGedruckt IS NOT NULL ";
            }
            else
            {
                // Every remaining value is compared directly, for example 20 adds
                // "tPickliste.nStatus = 20".
                cSQL1 = cSQL1 + $" AND tPickliste.nStatus = {oSearchItem.Get("cbStatus").asInt()} ";
            }

            // The template filter: isnull maps lists without a template to 0. The default case
            // therefore hides them along with the negative keys, while 1 keeps everything.
            switch (oSearchItem.Get("cbVorlagentyp").asInt())
            {
                case (-2):
                    cSQL1 = cSQL1 + $" AND isnull(tPickliste.kPicklistenVorlage,0) = {oSearchItem.Get("cbVorlagentyp").asInt()} ";
                    break;
                case (-1):
                    cSQL1 = cSQL1 + $" AND isnull(tPickliste.kPicklistenVorlage,0) = {oSearchItem.Get("cbVorlagentyp").asInt()} ";
                    break;
                case 2:
                    // Value 2 keeps every negative template key, which covers both -1 and -2.
                    cSQL1 = cSQL1 + " AND isnull(tPickliste.kPicklistenVorlage,0) < 0 ";
                    break;
                case 1:
                    break;
                default:
                    {
                        cSQL1 = cSQL1 + " AND isnull(tPickliste.kPicklistenVorlage,0) > 0 ";
                        break;
                    }
            }

            // Value 1 keeps lists with at least one order of positive priority; since this is a
            // WHERE on the joined rows, only those order rows are counted.
            switch (oSearchItem.Get("cbPrio").asInt())
            {
                case 1:
                    cSQL1 = cSQL1 + " AND tBestellung.nPrio > 0 ";
                    break;
                case 0:
                    break;
            }

            // 1 excludes and 2 keeps order type 'U'. Like the priority filter, it filters rows
            // before grouping, so the counts include only matching orders.
            switch (oSearchItem.Get("cbUmlagerungen").asInt())
            {
                case 1:
                    cSQL1 = cSQL1 + " AND tBestellung.cType != 'U' ";
                    break;
                case 2:
                    cSQL1 = cSQL1 + " AND tBestellung.cType = 'U' ";
                    break;
                case 0:
                    break;
            }

            // The article filter needs one more join. It is appended to cSQL after all other joins
            // and before the WHERE text, and single quotes in the input are doubled.
            if (oSearchItem.Get("tbArtikel").asString().Length > 0)
            {
                cSQL += " JOIN tArtikelSpeicher ON tArtikelSpeicher.kArtikel = tBestellpos.tArtikel_kArtikel ";
                cSQL1 = cSQL1 + $" AND tArtikelSpeicher.cNummer = '{oSearchItem.Get("tbArtikel").asString().Replace("'", "''")}' AND tArtikelSpeicher.nAktiv = 1 ";
            }

            if (oSearchItem.Get("tbBestellung").asString().Length > 0)
            {
                // Prefix match: the input is followed by %, so "AU1" matches every order number
                // that starts with AU1.
                cSQL1 = cSQL1 + $" AND tBestellung.cBestellNr LIKE '{oSearchItem.Get("tbBestellung").asString().Replace("'", "''")}%' ";
            }

            // The GROUP BY lists every column that is not aggregated, so each pick list forms one
            // row with its order count and summed quantity.
            cSQL1 = cSQL1 + " GROUP BY tPickliste.kPickliste, tPickliste.kPicklistenVorlage, tPicklisteStatusAngelegt.dZeitstempel, tBenutzer.cName , tPicklisteVorlage.nQuickSlot ,  tPicklisteVorlage.nEinArtikelPickliste,  tPicklisteVorlage.cName, tPickliste.nStatus, tPicklisteVorlage.cKommentar,tPickliste.dGedruckt,tPicklisteVorlage.nMobilerPacktisch ";

            // "kPickliste" is the key column, and the rows are sorted ascending.
            this.lvPicklisten.Initialize(cSQL + cSQL1, "kPickliste", nTickTimerButtonsGlobal, true, ListSortDirection.Ascending);

            this.kPicklisteToShow = kPickliste;
        }

        /// <param name="kPicklisteVorlage"></param>
        /// <param name="bButton"></param>
        /// <returns>Gibt kPickliste weiter</returns>
        private int picklisteErstellen(int kPicklisteVorlage, cylatroPicklistenButton bButton)
        {
            // Runs on a thread-pool task from QuickslotVerarbeitung, so every UI change here goes
            // through the Dispatcher.
            this.Dispatcher.Invoke(() => bButton.Text = "Erstelle Pickliste...");
            // The template is copied: it is loaded, turned into a non-template row, inserted as a
            // new row and then reserved. The original template stays unchanged.
            var oPicklisteVorlage = new cylatroPicklistevorlage();
            oPicklisteVorlage.fillFromDB(kPicklisteVorlage);

            // Templates that are not single-article lists need the VersandBoxen licence; without
            // it nothing is inserted and 0 is returned, so PicklisteLoadUI selects no row.
            if (oPicklisteVorlage.nEinArtikelPickliste == 0 && !GlobalWMS.Instance.checkLicence(Applications.VersandBoxen))
            {
                this.Dispatcher.Invoke(() =>
                {
                    this.ShowMessage(string.Format("Sie haben keine gültige Lizenz für Versandboxen. Boxenpicklisten können nicht erstellt werden."), MessageType.Error);
                    PushHistory(string.Format("Sie haben keine gültige Lizenz für Versandboxen. Boxenpicklisten können nicht erstellt werden."), zenreNo.Typ.Erstellt, true);
                });
                return 0;
            }
            // Kept because insertInDB below overwrites kPicklisteVorlage with the key of the new
            // row, and BoxenKopieren needs the original key.
            var kOriginalPicklisteVorlage = oPicklisteVorlage.kPicklisteVorlage;
            // Blank or whitespace-only place bounds become null, so the copy stores no bound
            // instead of empty text.
            if (String.IsNullOrWhiteSpace(oPicklisteVorlage.cWarenLagerPlatzBis))
            {
                oPicklisteVorlage.cWarenLagerPlatzBis = null;
            }
            if (String.IsNullOrWhiteSpace(oPicklisteVorlage.cWarenLagerPlatzVon))
            {
                oPicklisteVorlage.cWarenLagerPlatzVon = null;
            }

            // The copy is tied to the current warehouse, stamped with the current time, flagged as
            // not a template, and its kRollendeKommissionierungPickwagen is set to 0.
            oPicklisteVorlage.kWarenlager = GlobalWMS.Instance.cylatroWarenlager.kWarenLager;
            oPicklisteVorlage.dAngelegt = DateTime.Now;
            oPicklisteVorlage.nIstVorlage = 0;
            oPicklisteVorlage.kRollendeKommissionierungPickwagen = 0;

            oPicklisteVorlage.kPicklisteVorlage = oPicklisteVorlage.insertInDB();
            oPicklisteVorlage.BoxenKopieren(kOriginalPicklisteVorlage);

            // Reservieren returns a status code. -999999999 is an error and returns 0. Another
            // negative value shows error 202000018 and returns the absolute value, so -57 returns
            // 57. Zero is an error. A positive value is the new list's key.
            int kPickliste = oPicklisteVorlage.Reservieren();
            // Invoke is synchronous, so the changes the lambda makes to kPickliste are done before
            // the value is returned.
            this.Dispatcher.Invoke(() =>
            {
                if (kPickliste == -999999999)
                {
                    this.ShowMessage(GlobalWMS.Instance.getFehlertext(202000014), MessageType.Error);
                    kPickliste = 0;
                }
                else if (kPickliste < 0)
                {
                    this.ShowMessage(string.Format(GlobalWMS.Instance.getFehlertext(202000018), -kPickliste), MessageType.Error);
                    // The sign is dropped so the caller still selects the list the message refers
                    // to.
                    kPickliste = -kPickliste;
                    PushHistory(string.Format(GlobalWMS.Instance.getFehlertext(202000016), kPickliste), zenreNo.Typ.Erstellt, true);
                }
                else if (kPickliste == 0)
                {
                    this.ShowMessage(GlobalWMS.Instance.getFehlertext(202000015), MessageType.Error);
                }
                else
                {
                    this.ShowMessage(string.Format(GlobalWMS.Instance.getFehlertext(202000017), kPickliste), MessageType.Success);
                    PushHistory(string.Format(GlobalWMS.Instance.getFehlertext(202000016), kPickliste), zenreNo.Typ.Erstellt, true);
                }
            });

            return kPickliste;
        }

        /// <summary>
        /// Prints each selected list with the workstation's default printer and then re-runs the
        /// query. If no default printer is set, the print dialog opens for the first printable list
        /// and the method returns without handling the rest or refreshing.
        /// </summary>
        private void PrintPicklisten()
        {
            cylatroDruckControl oDruck = new cylatroDruckControl(this.fr);
            if (this.lvPicklisten != null)
            {
                
                foreach (cylatroObject item in this.lvPicklisten.SelectedItems)
                {
                    if (item != null)
                    {
                        cylatroPickliste oPrint = new cylatroPickliste();
                        // The key defaults to -1 when the row has none. The load also fills
                        // LockBestellung, which is tested next.
                        oPrint.FillFromDBWithPicklistenLock(item.GetInt32OrDefault("kPickliste", -1));

                        // A positive LockBestellung means the list is still being created; it is
                        // skipped with a message and a history entry.
                        if (oPrint.GetInt32OrDefault("LockBestellung", 0) > 0)
                        {
                            PushHistory(string.Format("Pickliste {0} kann nicht gedruckt werden, sie befindet sich noch in der Erstellung.", oPrint.kPickliste), zenreNo.Typ.Erstellt, true);
                            this.ShowMessage(string.Format("Pickliste {0} kann nicht gedruckt werden, sie befindet sich noch in der Erstellung.", oPrint.kPickliste), MessageType.Error);
                            
                        }
                        else
                        {
                            // With no default printer, the dialog overlay takes over for this
                            // list, and the return leaves the loop.
                            if (string.IsNullOrWhiteSpace(GlobalWMS.Instance.ArbeitsplatzInfos.cDruckerStandard))
                            {
                                oDruck.PushInformation(oPrint);
                                this.ShowOverlay(oDruck, false, 500);
                                return;
                            }
                            else
                            {
                                try
                                {
                                    // The setting "Drucker aus Vorlage" is passed as an empty
                                    // printer name; any other value is passed as the printer name.
                                    // The last argument is 1.
                                    WMSDrucken.drucken(oPrint, (GlobalWMS.Instance.ArbeitsplatzInfos.cDruckerStandard == "Drucker aus Vorlage" ? "" : GlobalWMS.Instance.ArbeitsplatzInfos.cDruckerStandard), 1);
                                    PushHistory(string.Format(GlobalWMS.Instance.getFehlertext(202000209), oPrint.kPickliste),
                                                zenreNo.Typ.Erstellt, true);
                                    // The print time is saved only after a successful print. This
                                    // timestamp is what status filter 35 tests.
                                    oPrint.dGedruckt = DateTime.Now;
                                    oPrint.updateInDB();
                                }
                                catch (VorlageNichtGefundenException)
                                {
                                    this.ShowMessage(GlobalWMS.Instance.getFehlertext(202000208), MessageType.Error);
                                    PushHistory(GlobalWMS.Instance.getFehlertext(202000208), zenreNo.Typ.Erstellt, true);
                                }
                            }
                        }
                    }
                }

            }

            showPickliste();
        }

        /// <summary>
        /// Runs on the UI thread as the continuation of QuickslotVerarbeitung: it re-enables the
        /// button, selects the new list (0 selects nothing) and starts a preview pass.
        /// </summary>
        private void PicklisteLoadUI(int kPickliste, cylatroPicklistenButton bButton, string cOldText)
        {
            bButton.IsEnabled = true;

            this.showPickliste(kPickliste);

            // A text captured during the loading animation, such as "Standard (...)", loses its
            // dots and parentheses and becomes "Standard ". A text without dots, such as "Standard
            // (12)", is restored as it was.
            bButton.Text = cOldText.Contains(".") ? cOldText.Replace(".", "").Replace("(", "").Replace(")", "") : cOldText;
            UpdateVorschau();
        }

        public event PropertyChangedEventHandler PropertyChanged;

        // Create the OnPropertyChanged method to raise the event
        protected void OnPropertyChanged(string name)
        {
            var handler = PropertyChanged;
            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs(name));
            }
        }

        /// <summary>
        /// Printing needs at least one selected row; otherwise only an error message is shown.
        /// </summary>
        private void btPrint_Click(object sender, RoutedEventArgs e)
        {
            if (this.lvPicklisten.SelectedItems.Count > 0)
            {
                this.PrintPicklisten();
            }
            else
            {
                this.ShowMessage("Bitte wählen Sie mindestens eine Pickliste aus.", MessageType.Error);
            }
        }

        /// <summary>
        /// Opens the template dialog only when exactly one list is selected and its template key
        /// parses to a positive number. Lists with key -1 or -2, or with no key, do nothing. Any
        /// exception is swallowed.
        /// </summary>
        private void btInfo_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (this.lvPicklisten.SelectedItems.Count == 1)
                {
                    var oItem = (cylatroObject)this.lvPicklisten.SelectedItem;
                    int kPicklistenVorlage = 0;
                    if (Int32.TryParse(oItem.GetStringOrDefault("kPicklistenVorlage", null), out kPicklistenVorlage) && kPicklistenVorlage > 0)
                    {
                        var oPicklistenVorlage = new melveFen.Forms.WMS.PicklistenVorlage(false, 1, this.kWarenlager, kPicklistenVorlage, true);
                        oPicklistenVorlage.ShowDialog();
                    }
                }
                else
                {
                    this.ShowMessage("Bitte wählen Sie genau eine Pickliste aus.", MessageType.Error);
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// The action depends on the status. Up to 10 the whole list is deleted. From 11 to 20 the
        /// user needs PICK_EDIT and only positions are removed. Above 20 the list is refused.
        /// </summary>
        private void btDelete_Click(object sender, RoutedEventArgs e)
        {
            if (this.lvPicklisten.SelectedItems.Count == 1)
            {
                cylatroPickliste oPickliste = new cylatroPickliste();

                oPickliste.fillFromCylatroObject((cylatroObject)this.lvPicklisten.SelectedItem);
                int kPickliste = oPickliste.kPickliste;
                // Statuses up to 10 are deleted outright without a question.
                if (oPickliste.nStatus <= 10)
                {
                    if (oPickliste.Delete())
                    {
                        this.ShowMessage(string.Format("Pickliste {0} wurde erfolgreich gelöscht.", kPickliste), MessageType.Success);
                        PushHistory(string.Format("Pickliste {0} wurde gelöscht.", kPickliste), zenreNo.Typ.Erstellt, true);
                    }
                    // Re-runs the query and asks to select the old key. If the delete succeeded,
                    // no row matches; if it failed, the same row is selected again.
                    this.showPickliste(oPickliste.kPickliste);
                }
                else if (oPickliste.nStatus <= 20)
                {
                    if (!Rechte.Instance.CheckRecht(BenutzerRecht.PICK_EDIT))
                    {
                        this.ShowMessage(GlobalWMS.Instance.getFehlertext(202000073), MessageType.Error);
                    }
                    else
                    {
                        cylatroPicklisteposList oPicklistePoslistAngelegt = new cylatroPicklisteposList();
                        // Only positions still in state Angelegt are loaded; these are the ones
                        // the delete branches remove.
                        oPicklistePoslistAngelegt.fillByStatus(kPickliste, (int)cylatroParameter.PickStatus.Angelegt, "=");
                        cylatroPickliste oPickliste2 = new cylatroPickliste();
                        oPickliste2.fillWithMengenByStatus(kPickliste);
                        float fAngelegt;
                        float fInArbeit;
                        float fGepickt;
                        // A value that does not parse leaves the quantity at 0, so a missing
                        // picked quantity counts as nothing picked.
                        float.TryParse(oPickliste2.GetStringOrDefault("fMengeAngelegt", null), out fAngelegt);
                        float.TryParse(oPickliste2.GetStringOrDefault("fMengeInArbeit", null), out fInArbeit);
                        float.TryParse(oPickliste2.GetStringOrDefault("fMengeGepickt", null), out fGepickt);
                        // Nothing picked yet, so the open positions are removed without asking.
                        if (fGepickt == 0.0)
                        {
                            oPicklistePoslistAngelegt.deleteInDB(true);
                            this.ShowMessage(string.Format("Offene Positionen der Pickliste {0} wurden erfolgreich gelöscht.", kPickliste), MessageType.Success);
                            PushHistory(string.Format("Offene Positionen der Pickliste {0} wurden gelöscht.", kPickliste), zenreNo.Typ.Erstellt, true);

                            this.showPickliste(oPickliste.kPickliste);
                        }
                        else
                        {
                            cylatroMessageControl o = new cylatroMessageControl();
                            // The question shows the Angelegt and InArbeit quantities, while the
                            // choice between the branches was made on the Gepickt quantity. Yes
                            // removes only unpicked positions, and Opt1 goes on to Zuruecksetzen.
                            o.InitControl(cylatroMessageControl.ControlMode.Frage, "Pickliste löschen", string.Format("Es werden die {0} ungepickten Artikel aus der Pickliste entfernt.\nSollen auch die {1} bereits gepickten Artikel entfernt werden?", fAngelegt, fInArbeit), "nur ungepickte löschen", "Abbrechen", null, string.Format("Bereits gepickte Artikel: {0} Stück", fInArbeit), "auch gepickte löschen", false, false);
                            ModalUserControl.ModalDialogResult oResult = this.fr.ShowDialog(o, false, 300, true);
                            if (oResult == ModalUserControl.ModalDialogResult.Yes)
                            {
                                oPicklistePoslistAngelegt.deleteInDB(true);
                                this.ShowMessage(string.Format("Es wurden {0} Artikel aus der Pickliste {1} entfernt.", fAngelegt, kPickliste), MessageType.Success);
                                PushHistory(string.Format("Es wurden {0} Artikel aus der Pickliste {1} entfernt.", fAngelegt, kPickliste), zenreNo.Typ.Erstellt, true);
                                this.showPickliste(kPickliste);
                            }
                            else if (oResult == ModalUserControl.ModalDialogResult.Opt1)
                            {
                                // Zuruecksetzen reads the selection again and asks how the picked
                                // goods should be booked.
                                this.Zuruecksetzen(fInArbeit);
                            }
                        }
                    }
                }
                else
                {
                    this.ShowMessage(string.Format("Pickliste {0} konnte nicht gelöscht werden, da diese Pickliste schon in Bearbeitung ist.", kPickliste), MessageType.Error);
                }
            }
            else
            {
                this.ShowMessage("Bitte wählen Sie genau eine Pickliste aus.", MessageType.Error);
            }
        }

        /// <summary>
        /// Creating a list through the selection overlay; its creation event re-runs the query and
        /// selects the new list.
        /// </summary>
        private void btnNeuePickliste_Click(object sender, RoutedEventArgs e)
        {
            PicklistenAuswahl picklistenAuswahl = new PicklistenAuswahl(this.fr, this.kWarenlager);
            picklistenAuswahl.cylatroPicklisteErstellt += new PicklistenAuswahl.cylatroPicklisteErstelltEventHandler(oPickliste_cylatroPicklisteErstellt);
            ShowOverlay(picklistenAuswahl, true, 1024);
        }

        private void oPickliste_cylatroPicklisteErstellt(cylatroPicklisteErstellt e)
        {
            // A key of 0 or less means nothing was created, so the list is left as it is.
            if (e.Pickliste > 0)
            {
                showPickliste(e.Pickliste);
            }
        }

        /// <summary>
        /// Disabling the button first makes a second click while the list is being created return
        /// at once, so one click creates at most one list.
        /// </summary>
        private void QuickslotVerarbeitung(cylatroPicklistenButton btn)
        {

            if (!btn.IsEnabled)
            {
                return;
            }
            btn.IsEnabled = false;

            var btnInfo = (ButtonInfo)btn.Tag;
            // The text is captured before picklisteErstellen overwrites it with "Erstelle
            // Pickliste...", so PicklisteLoadUI can restore it.
            var cOldText = btn.Text;
            // The creation runs on the thread pool. FromCurrentSynchronizationContext, taken here
            // on the UI thread, brings the continuation back to the UI thread.
            Task.Factory.StartNew(() => this.picklisteErstellen(btnInfo.kPicklisteVorlage, btn))
               .ContinueWith(task => PicklisteLoadUI(task.Result, btn, cOldText), TaskScheduler.FromCurrentSynchronizationContext());
        }

        private void btnQuick_Click(object sender, RoutedEventArgs e)
        {
            this.QuickslotVerarbeitung((cylatroPicklistenButton)sender);
        }

        /// <summary>
        /// Skipped when another view is current, the worker is missing or busy, or nobody is logged
        /// in. Otherwise, at 359 seconds of age the cached counts are reused on the UI thread, and
        /// at 360 or more a full background pass starts.
        /// </summary>
        private void oTimerButtonUpdate_Tick(object sender, EventArgs e)
        {
            if (GlobalWMS.Instance.CurrentView == WMS.Core.Hilfsklassen.Views.Picklisten && this.oWorkerAuftragButton != null && !this.oWorkerAuftragButton.IsBusy && DB.kAngemeldeterBenutzer > 0)
            {
                if (this.oTime.TotalSeconds >= 360)
                {
                    this.oWorkerAuftragButton.RunWorkerAsync();
                }
                else
                {
                    this.setAuftragsVorschauTemp(false);
                }
            }

        }

        /// <summary>
        /// Same guard as the preview tick; it only re-runs the list query and does not touch the
        /// buttons.
        /// </summary>
        private void oTimerButtonUpdateGlobal_Tick(object sender, EventArgs e)
        {
            if (GlobalWMS.Instance.CurrentView == WMS.Core.Hilfsklassen.Views.Picklisten && this.oWorkerAuftragButton != null && !this.oWorkerAuftragButton.IsBusy && DB.kAngemeldeterBenutzer > 0)
            {
                showPickliste();
            }
        }

        private void oTimerReleodButton_Tick(object sender, EventArgs e)
        {
            // The age always grows, even while the view is hidden or busy; only the label update
            // is guarded. At 65 seconds the label reads "Aktualisieren (00:01:05)".
            this.oTime = this.oTime.Add(TimeSpan.FromSeconds(1));
            if (GlobalWMS.Instance.CurrentView == WMS.Core.Hilfsklassen.Views.Picklisten && this.oWorkerAuftragButton != null && !this.oWorkerAuftragButton.IsBusy && DB.kAngemeldeterBenutzer > 0)
            {
                this.btnReload.Content = string.Format("Aktualisieren ({0})", this.oTime.ToString());
            }
        }

        /// <summary>
        /// Starts a full preview pass only when the worker exists and is idle; otherwise the call
        /// does nothing.
        /// </summary>
        private void UpdateVorschau()
        {
            if (this.oWorkerAuftragButton != null && !this.oWorkerAuftragButton.IsBusy)
            {
                this.oWorkerAuftragButton.RunWorkerAsync();
            }
        }

        /// <summary>
        /// Undoes the disabling done in QuickslotVerarbeitung for all fifteen slots, including a
        /// slot whose creation may still be running.
        /// </summary>
        private void EnableQuickButtons()
        {
            this.btnQuick1.IsEnabled = true;
            this.btnQuick2.IsEnabled = true;
            this.btnQuick3.IsEnabled = true;
            this.btnQuick4.IsEnabled = true;
            this.btnQuick5.IsEnabled = true;
            this.btnQuick6.IsEnabled = true;
            this.btnQuick7.IsEnabled = true;
            this.btnQuick8.IsEnabled = true;
            this.btnQuick9.IsEnabled = true;
            this.btnQuick10.IsEnabled = true;
            this.btnQuick11.IsEnabled = true;
            this.btnQuick12.IsEnabled = true;
            this.btnQuick13.IsEnabled = true;
            this.btnQuick14.IsEnabled = true;
            this.btnQuick15.IsEnabled = true;
        }


        /// <summary>
        /// Opens the detail overlay for exactly one selected list whose key parses. Edits made
        /// there re-run the list query.
        /// </summary>
        private void showSelectedPickliste()
        {
            if (this.lvPicklisten.SelectedItems.Count == 1)
            {
                var oItem = (cylatroObject)this.lvPicklisten.SelectedItem;
                int kPickliste = 0;
                if (Int32.TryParse(oItem.GetStringOrDefault("kPickliste", null), out kPickliste))
                {
                    Picklistendetails picklistendetails = new Picklistendetails(this.fr, kPickliste);
                    picklistendetails.ActionEditPickPos.Run += ActionEditPickPos_Run;
                    this.ShowOverlay(picklistendetails, true, 1024);
                }
            }
        }

        private void ActionEditPickPos_Run(object sender, EventArgs e)
        {
            showPickliste();
        }

        private void lvPicklisten_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            this.showSelectedPickliste();
        }

        private void btPositionen_Click(object sender, RoutedEventArgs e)
        {
            this.showSelectedPickliste();
        }

        private void lvPicklisten_Loaded(object sender, RoutedEventArgs e)
        {
        }
        
        /// <summary>
        /// Wird ausgelöst, wenn Daten in der ListView geladen wurden. Es wird anhand kPickliste ein Eintrag in der ListView selektiert
        /// </summary>
        private void lvPicklisten_DataLoaded(object sender, EventArgs e)
        {
            // The pending key is cleared only when rows arrived, so after an empty load the
            // request stays pending for the next one.
            if (this.lvPicklisten.Items.Count > 0)
            {
                if (this.kPicklisteToShow > 0)
                {
                    // i follows the row index. If no row has the key, SelectedIndex is not
                    // changed, but EnsureVisible is still called.
                    int i = 0;
                    foreach (var oPickliste in this.lvPicklisten.Items)
                    {
                        if (((cylatroObject)oPickliste).GetInt32OrDefault("kPickliste", -1) == this.kPicklisteToShow)
                        {
                            this.lvPicklisten.SelectedIndex = i;
                            break;
                        }
                        i++;
                    }
                    this.lvPicklisten.EnsureVisible();
                }
                this.kPicklisteToShow = 0;
            }
        }

        /// <summary>
        /// Resets a list with picked items. Yes asks for a storage place, and the booking then
        /// happens in oUmlagerung_cylatroLagerPlatzClosed. Opt1 deletes the open positions and books
        /// the picked ones out. btDelete_Click only calls this for statuses 11 to 20.
        /// </summary>
        private void Zuruecksetzen(float fMengeArbeit)
        {
            // Works on the current selection, so it needs exactly one selected row.
            if (this.lvPicklisten.SelectedItems.Count != 1)
            {
                return;
            }
            cylatroPickliste oPickliste = new cylatroPickliste();
            oPickliste.fillFromCylatroObject((cylatroObject)this.lvPicklisten.SelectedItem);
            // The status is checked again because this method reads the selection anew rather than
            // receiving the list.
            if (oPickliste.nStatus <= 20)
            {
                cylatroPicklisteposList oPicklistePoslistAngelegt = new cylatroPicklisteposList();
                // The open positions are loaded before the question so that the Ausbuchen branch
                // can delete them afterwards.
                oPicklistePoslistAngelegt.fillByStatus(oPickliste.kPickliste, (int)cylatroParameter.PickStatus.Angelegt, "=");
                cylatroMessageControl o = new cylatroMessageControl();
                o.InitControl(cylatroMessageControl.ControlMode.Frage, "Entfernen der gepickten Artikel", "Was soll mit den bereits gepickten Positionen passieren? Sie können entweder alle auf einen Platz gebucht oder ausgebucht werden. Artikel die in einer Box sind, werden nicht gebucht.", "Auf Platz buchen", "Abbrechen", null, string.Format("Bereits gepickte Artikel: {0} Stück", fMengeArbeit), "Ausbuchen", false, false);
                ModalUserControl.ModalDialogResult oResult = this.fr.ShowDialog(o, false, 300, true);
                // Yes opens the storage-place picker. Nothing is booked until it closes with a
                // chosen place, and then oUmlagerung_cylatroLagerPlatzClosed does the work.
                if (oResult == ModalUserControl.ModalDialogResult.Yes)
                {
                    cylatroLagerplatz oUmlagerung = new cylatroLagerplatz(fr);
                    oUmlagerung.cylatroLagerplatzClosed += new cylatroLagerplatzClosedEventHandler(oUmlagerung_cylatroLagerPlatzClosed);
                    this.ShowOverlay(oUmlagerung, true, 750);
                    return;
                }

                // Opt1 deletes the open positions, books out the picked ones and re-runs the
                // query. Cancel falls through without doing anything.
                if (oResult == ModalUserControl.ModalDialogResult.Opt1)
                {
                    oPicklistePoslistAngelegt.deleteInDB(true);
                    this.PickListeAusbuchen(oPickliste.kPickliste, Buchungstyp.Ausbuchen, 0);
                    showPickliste(oPickliste.kPickliste);
                }

            }
            else
            {
                this.ShowMessage("Nur Picklisten im Status 'In Bearbeitung' können zurückgesetzt werden.", MessageType.Error);
            }
        }

        /// <summary>
        /// Tells PickListeAusbuchen whether picked goods are removed from stock or moved to a
        /// chosen place.
        /// </summary>
        private enum Buchungstyp
        {
            Ausbuchen,
            AufPlatzbuchen
        }

        /// <summary>
        /// A ValuePK of 0 or less means no place was chosen, and nothing is booked.
        /// </summary>
        private void oUmlagerung_cylatroLagerPlatzClosed(cylatroLagerplatzClosed e)
        {
            if (e.ValuePK > 0)
            {
                cylatroPickliste oPickliste = new cylatroPickliste();
                // The list is taken from the selection at the time the picker closes, so the same
                // row has to stay selected while the overlay is open.
                oPickliste.fillFromCylatroObject((cylatroObject)this.lvPicklisten.SelectedItem);

                cylatroPicklisteposList oPicklistePoslistAngelegt = new cylatroPicklisteposList();
                oPicklistePoslistAngelegt.fillByStatus(oPickliste.kPickliste, (int)cylatroParameter.PickStatus.Angelegt, "=");

                oPicklistePoslistAngelegt.deleteInDB(true);
                // The open positions are deleted first; the booking then moves the picked
                // quantities to the chosen place.
                this.PickListeAusbuchen(oPickliste.kPickliste, Buchungstyp.AufPlatzbuchen, e.ValuePK);

                showPickliste(oPickliste.kPickliste);
            }
        }

        /// <summary>
        /// Books every position below status 30 back, position by position. Any position that
        /// cannot be booked is logged, and one error message ends the run. Only when every booking
        /// succeeds is the change notification sent and success shown.
        /// </summary>
        private void PickListeAusbuchen(int kPickliste, Buchungstyp eBuchungstyp, int kWarenlagerplatz)
        {
            var aPos = new cylatroPicklisteposList();
            cylatroWarenlagerplatz oPlatz = new cylatroWarenlagerplatz();
            // The place is looked up only to name it in the history text. With key 0, oPlatz
            // remains a fresh object.
            if (kWarenlagerplatz > 0)
            {
                oPlatz = cylatroWarenlagerplatzList.FindByWarenLagerPlatz(kWarenlagerplatz).FirstOrDefault();
            }
            var oPicklisteposList = new cylatroPicklisteposList();
            oPicklisteposList.fillByStatus(kPickliste, 30, "<");
            foreach (cylatroPicklistepos oPos in oPicklisteposList)
            {
                cylatroPicklistepos op = new cylatroPicklistepos();
                // Each position is reloaded from the database. The booking uses the quantity from
                // the list, and the reloaded object carries the article for the history text.
                op.fillFromDB(oPos.kPicklistePos);
                // A position is booked when its reload found a row or the reloaded quantity is
                // below the listed one; otherwise it goes straight to the failed list.
                if (op.kPicklistePos > 0 || op.fAnzahl < oPos.fAnzahl)
                {
                    if (eBuchungstyp == Buchungstyp.AufPlatzbuchen)
                    {
                        // A failed move is collected, and continue skips the success entry in the
                        // history.
                        if (!op.PickBackToStockUmlagern(kWarenlagerplatz, "PickBackToStock", (decimal)oPos.fAnzahl))
                        {
                            aPos.Add(op);
                            continue;
                        }
                        PushHistory(string.Format("PickBackToStock: Artikel {0} mit Menge {1} auf Platz {2} gebucht.", op.Artikel.cArtNr, oPos.fAnzahl, oPlatz.cName), zenreNo.Typ.Gebucht, true);

                    }
                    else if(eBuchungstyp == Buchungstyp.Ausbuchen)
                    {
                        // A failed book-out is handled like a failed move: the position is
                        // collected and no success entry is written.
                        if (!op.PickBackToStockAusbuchen("PickBackToStock", (decimal)oPos.fAnzahl))
                        {
                            aPos.Add(op);
                            continue;
                        }
                        PushHistory(string.Format("PickBackToStock: Artikel {0} mit Menge {1} wurde ausgebucht.", op.Artikel.cArtNr, oPos.fAnzahl), zenreNo.Typ.Gebucht, true); 
                    }
                }
                else
                {
                    aPos.Add(op);
                }
            }
            // If any position failed, each one is named in the history, one error message is
            // shown, and no notification is sent.
            if (aPos.Count > 0)
            {
                foreach (var oPos in aPos)
                {
                    PushHistory(string.Format("PickBackToStock: Artikel {0} mit Menge {1} konnte nicht ausgebucht werden.", oPos.Artikel.cArtNr, oPos.fAnzahl), zenreNo.Typ.Gebucht, true);
                }
                this.ShowMessage(GlobalWMS.Instance.getFehlertext(202000007), MessageType.Error); //Ein Teil kann nicht wiedereingelagert werden. Einlagerung überprüfen und ggf. Pickliste zurücksetzen.
                return;
            }
            {
                // Reached only when every position was booked. The list is loaded again and
                // announced with NotifyArguments.SinglePosChanged.
                cylatroPickliste oTemp = new cylatroPickliste(kPickliste);
                cyteVo.cyteVo.NotifyReceiver(oTemp, 2, cyteVo.NotifyArguments.SinglePosChanged);
                this.ShowMessage(GlobalWMS.Instance.getFehlertext(202000008),
                               MessageType.Success);
            }
            
        }

        /// <summary>
        /// Same as Reload; the button's label shows the age of the counts, which Reload resets.
        /// </summary>
        private void btnReload_Click(object sender, RoutedEventArgs e)
        {
            Reload();
        }
    }
}
