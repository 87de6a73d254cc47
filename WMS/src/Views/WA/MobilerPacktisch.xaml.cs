
using prireTec;
using prireTec.Exceptions;
using prireTec.classes.solsaTec;
using prireTec.classes.Models.Bilder;
using cyteVo;
using lormeDor.Extensions;
using lormeDor;
using melveFen.Classes.Versand.Versandkonfiguration;
using melveFen.Classes.solsaTecEx;
using lanvaFen.Image;
using WMS.Controls;
using WMS.Core;
using WMS.Core.Controller;
using WMS.Core.Hilfsklassen;
using static WMS.Views.WA.EazyShipping2;

using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO.Ports;
using System.Threading.Tasks;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using System.Windows.Threading;
using System.Windows.Media;
using System.Windows.Interop;
using System.Runtime.InteropServices;
using System.Windows.Controls;
using System.Windows.Media.Imaging;
using CYLATRO.Domain.Base;
using Bitmap = System.Drawing.Bitmap;
using ComboBoxItem = WMS.Controls.ComboBoxItem;

namespace WMS.Views.WA
{
    /// <summary>
    /// Interaktionslogik für MobilerPacktisch.xaml
    /// </summary>
    public partial class MobilerPacktisch : WMS.Controls.ModalUserControl, INotifyPropertyChanged
    {
        /// <summary>
        /// The order being picked or packed. It stays null until LoadNextPick selects one, and only
        /// PickAbbrechenZurueckZurPickliste sets it back to null. After PickListeFertig it keeps
        /// the last packed order, whose bKomplettVerpackt flag makes LoadNextPick replace it on the
        /// next start. Many pick and pack methods dereference it without a check, so they need a
        /// started pick list.
        /// </summary>
        BestellungsPick AktuelleBestellungsPick;

        /// <summary>
        /// Quick-slot templates of the current warehouse, filled once in InitPicklistenFilter.
        /// FillPicklistenVorlagenInQuickView maps them to the fifteen buttons by nQuickSlot, and
        /// the background worker reads the same list to write the button captions.
        /// </summary>
        private cylatroPicklistevorlageList lPicklisteVorlagenQuickSlot = new cylatroPicklistevorlageList();
        /// <summary>
        /// Base width of each quick button's left image, captured the first time setEazyIcon sees
        /// the button. Later calls compute the widened width from this base instead of widening it
        /// again.
        /// </summary>
        private readonly Dictionary<cylatroButton, double> dQuickIconBreiten = new Dictionary<cylatroButton, double>();
        /// <summary>
        /// Focus timer created once by StartKeepArtikelFocusTask and left running for the lifetime
        /// of the control.
        /// </summary>
        private DispatcherTimer _keepArtikelFocusTask;

        /// <summary>
        /// bIsButtonNLoading lets the dot animation overwrite button N's caption, and
        /// setAuftragsVorschauTemp clears it once the final caption for that button is written.
        /// oWorkerAuftragButton_DoWork sets the flags for buttons 1 to 9, so the flags for 10 to 15
        /// keep their default false. bIsOnUpdate keeps showUpdateAnimation looping and is cleared
        /// when the worker completes.
        /// </summary>
        bool bIsButton1Loading, bIsButton2Loading, bIsButton3Loading, bIsButton4Loading, bIsButton5Loading, bIsButton6Loading, bIsButton7Loading, bIsButton8Loading, bIsButton9Loading, bIsButton10Loading, bIsButton11Loading, bIsButton12Loading, bIsButton13Loading, bIsButton14Loading, bIsButton15Loading, bIsOnUpdate;

        /// <summary>
        /// cTempButtonText1 is one scratch caption shared by all fifteen branches of
        /// setAuftragsVorschauTemp. It is written on the worker thread and read inside a
        /// synchronous Dispatcher.Invoke, so the UI reads it before the next branch overwrites it.
        /// </summary>
        string _HtmlStr, cTempButtonText1;
        /// <summary>
        /// Pack hints as HTML for the current order. The setter raises PropertyChanged so bindings
        /// on this control pick up each new value; GuiSetterAllesGescanntKannVerpacken assigns it
        /// from BestellungsPick.cVerpackhinweise.
        /// </summary>
        public string HtmlStr
        {
            get { return _HtmlStr; }
            set { _HtmlStr = value; OnPropertyChanged("HtmlStr"); }
        }

        /// <summary>
        /// The control that SetFocusAfterArtikelScan focuses after a scan. tbArtikel_KeyDown resets
        /// it to Artikel before CheckArtikel runs, and checkIfVersandAndGewichtSet or
        /// checkUndAktualisiereBestellung may then change it to Gewicht or Versandart.
        /// </summary>
        FocusedAfterScan eFocusedAfterScan;

        /// <summary>
        /// Id of the pick list in progress. It is passed into each new BestellungsPick and into the
        /// batch and best-before lookups, and it is set to 0 when the list is finished or
        /// abandoned.
        /// </summary>
        int kAktuellePickliste;

        /// <summary>
        /// One entry per order of the running pick list, in the order of each order's first
        /// position. The sequence is the processing order: LoadNextPick takes the first entry not
        /// fully packed, and skipping an order moves it to the end. It is null before the first
        /// start and again after the list is finished or abandoned.
        /// </summary>
        List<BestellungsPick> lGlobalPickList;

        /// <summary>
        /// Filter values last reported by lvPicklisten.FilterChanged. ShowPickliste reads the
        /// status, priority, transfer, article and order fields from it to build the WHERE clause.
        /// </summary>
        WMS.Core.Hilfsklassen.SearchItem oSearchItem = new WMS.Core.Hilfsklassen.SearchItem();

        /// <summary>
        /// Refreshes the quick-slot captions in the background. It is created in Picklisten_Loaded,
        /// so it is null until the control has loaded, and Reload restarts it only when it is not
        /// busy.
        /// </summary>
        protected BackgroundWorker oWorkerAuftragButton;

        #region Classes
        /// <summary>
        /// One pick position of an order: an article at a storage place with the quantity still to
        /// pick. PickMenge lowers fMenge and sets bGepickt once it reaches zero or below.
        /// oCachedImage holds the preview image bytes once they are loaded.
        /// </summary>
        internal class ArtikelPick
        {
            public bool bGepickt;
            public string cArtikelEan;
            public string cArtikelName;
            public string cArtikelNr;
            public string cLagerplatz;
            public decimal fMenge;
            public int kArtikeBild;
            public int kArtikel;
            public int kWarenlagerplatz;
            public byte[] oCachedImage;

            /// <summary>
            /// Stores the position as read in InitArtikelPickliste. bGepickt starts false and no
            /// image is loaded yet, whatever the quantity.
            /// </summary>
            public ArtikelPick(int kArtikel, int kWarenlagerplatz, decimal fMenge, string cArtikelNr, string cArtikelEan, string cArtikelName, string cLagerplatz, int kArtikeBild)
            {
                this.kArtikel = kArtikel;
                this.kWarenlagerplatz = kWarenlagerplatz;
                this.fMenge = fMenge;

                this.cArtikelNr = cArtikelNr;
                this.cArtikelEan = cArtikelEan;
                this.cArtikelName = cArtikelName;
                this.cLagerplatz = cLagerplatz;
                this.kArtikeBild = kArtikeBild;
            }

            /// <summary>
            /// Loads the preview only for an image id above 0 and only while nothing is cached.
            /// Once an image is cached, later calls (such as the second one SetNextPickGui runs on
            /// a task) return without another lookup.
            /// </summary>
            public void LoadArtikelBild()
            {
                if (kArtikeBild > 0 && oCachedImage == null)
                {
                    oCachedImage = Bild.GetVorschaubild(kArtikeBild);
                }
            }
        }

        /// <summary>
        /// All pick positions of one order within the running pick list, plus the order's
        /// BestellungsPackListe and the position currently shown. It also holds the fully-picked
        /// and fully-packed flags, the weight confirmed before packing and the pack hints as HTML.
        /// </summary>
        internal class BestellungsPick
        {
            public BestellungsPackListe AktuelleBestellungsPackListe;
            public ArtikelPick AktuellerPick;
            public bool bKomplettGepickt;
            public bool bKomplettVerpackt;
            public double fBestellungsGewicht;
            public int kBestellung;
            public string cVerpackhinweise;
            /// <summary>
            /// Pick list id handed to every BestellungsPackListe this order builds.
            /// </summary>
            int kPickliste;

            /// <summary>
            /// Positions in the order AddArtikelPick received them. GetNextArtikelPick always takes
            /// the first one not yet picked, so this order is the pick sequence within the order.
            /// </summary>
            List<ArtikelPick> lArtikelPicks = new List<ArtikelPick>();

            public BestellungsPick(int kBestellung, int kPickliste)
            {
                this.kBestellung = kBestellung;
                this.kPickliste = kPickliste;
            }

            public void AddArtikelPick(int kArtikel, int kWarenlagerplatz, decimal fMenge, string cArtikelNr, string cArtikelEan, string cArtikelName, string cLagerplatz, int kArtikelBild)
            {
                lArtikelPicks.Add(new ArtikelPick(kArtikel, kWarenlagerplatz, fMenge, cArtikelNr, cArtikelEan, cArtikelName, cLagerplatz, kArtikelBild));
            }

            /// <summary>
            /// Builds the pack list only when none exists, so an order that was skipped and comes
            /// back keeps everything already scanned. The pack hints are computed only here, on
            /// that first build.
            /// </summary>
            public void SetAktuelleBestellungsPackliste()
            {
                if (AktuelleBestellungsPackListe == null)
                {
                    AktuelleBestellungsPackListe = new BestellungsPackListe(kPickliste, false, "", kBestellung);
                    AktuelleBestellungsPackListe.SetMobilerPacktischModus();
                    AktuelleBestellungsPackListe.BerechneFreiPositionen();

                    // SetVerpackhinweise reads AktuelleBestellungsPackListe for the shipping
                    // method and the article remarks, so it has to run after the assignment above.
                    SetVerpackhinweise(AktuelleBestellungsPackListe.cHint, AktuelleBestellungsPackListe.cAnmerkung, AktuelleBestellungsPackListe.cKundenkommentar);
                }
            }

            /// <summary>
            /// Builds the HTML pack hints. The hint and the remark are each followed by &lt;BR&gt;
            /// when not empty, the customer comment goes in a framed Courier block when the
            /// warehouse option asks for it, then come the texts from the shipping configuration
            /// and, when that option is set, the article remarks. The red bold wrapper added at the
            /// end makes the result non-empty even when every part is empty.
            /// </summary>
            void SetVerpackhinweise(string cHint, string cAnmerkung, string cKundenkommentar)
            {
                // The shipping configuration gets the order, the logged-in user, the warehouse and
                // the pack list's shipping method id, or 0 when the order has no method yet.
                Versandkonfiguration oVersandkonfiguration = new Versandkonfiguration(kBestellung, GlobalWMS.Instance.AngemeldeterBenutzer.kBenutzer, GlobalWMS.Instance.cylatroWarenlager.kWarenLager, AktuelleBestellungsPackListe.oVersandart == null ? 0 : AktuelleBestellungsPackListe.oVersandart.kVersandArt);
                // Pick-by-light boxes for promotional shipments are refreshed each time the hints
                // are built, that is, once per pack list build.
                SetPickByLightWerbungsversand(oVersandkonfiguration);
                var cPackHints = "";

                // cHint and cAnmerkung are read through Length, so they must not be null; the
                // customer comment is checked with IsNullOrEmpty instead.
                if (cHint.Length > 0)
                    cPackHints += cHint + "<BR>";

                if (cAnmerkung.Length > 0)
                    cPackHints += cAnmerkung + "<BR>";

                if (GlobalWMS.Instance.cylatroWarenlager.WarenlagerOptionen.istVerpackenKundenKommentar)
                {
                    if (!string.IsNullOrEmpty(cKundenkommentar))
                    {
                        cPackHints += "<font face=\"Courier\"> ------------- Kunden Kommentar --------------------------<BR>";
                        cPackHints += cKundenkommentar + " <BR> ";
                        cPackHints += "---------------------------------------------------------------</font>";
                    }
                }

                // Appended whether or not the parts above were empty; any HTML it returns is
                // embedded as is.
                cPackHints += oVersandkonfiguration.getPackhinweiseUndDruckinfos(true, true);

                var cArtikelAnmerkungen = AktuelleBestellungsPackListe.GetArtikelAnmerkungen();
                if (GlobalWMS.Instance.cylatroWarenlager.WarenlagerOptionen.istArtikelAnmerkungenPackhinweis && !string.IsNullOrEmpty(cArtikelAnmerkungen))
                {
                    cPackHints += cArtikelAnmerkungen;
                }

                cVerpackhinweise = "<font color=\"red\" face=\"Arial\"><b>" + cPackHints + "</b></font>";
            }

            /// <summary>
            /// Replaces the pack list with a fresh one from the database, discarding any scan state
            /// held in memory. setAfterVerpacken uses it after a partial pack so that only the
            /// positions still open are shown. The pack hints keep their value from the first
            /// build.
            /// </summary>
            public void ReloadAktuelleBestellungsPackliste()
            {                
                AktuelleBestellungsPackListe = new BestellungsPackListe(kPickliste, false, "", kBestellung);
                AktuelleBestellungsPackListe.SetMobilerPacktischModus();
                AktuelleBestellungsPackListe.BerechneFreiPositionen();
            }

            /// <summary>
            /// Sets AktuellerPick to the first position not yet picked, or to null when every
            /// position is picked.
            /// </summary>
            public void GetNextArtikelPick()
            {
                if (lArtikelPicks.Any(o => !o.bGepickt))
                    AktuellerPick = lArtikelPicks.First(o => !o.bGepickt);
                else
                    AktuellerPick = null;
            }

            /// <summary>
            /// Acts only when pick-by-light is enabled and the configuration returns at least one
            /// id. It clears all promotional boxes of this machine, then saves one active
            /// Versandpaket record per id with user, warehouse, time stamp and machine name. With
            /// no ids the existing boxes stay as they are.
            /// </summary>
            void SetPickByLightWerbungsversand(Versandkonfiguration oVersandkonfiguration)
            {
                if (cylatroOptions.PickByLight)
                {
                    List<string> cIdsWerbungsversand = oVersandkonfiguration.getPickByLightIds();
                    if (cIdsWerbungsversand.Any())
                    {
                        cylatroWmsbylightList.ClearAllReklameboxen(Environment.MachineName);
                        cylatroWmsbylightList oBylightList = new cylatroWmsbylightList();
                        foreach (var cId in cIdsWerbungsversand)
                        {
                            var oBylight = new cylatroWmsbylight();
                            oBylight.nTyp = cylatroWmsbylight.Typ.Versandpaket;
                            oBylight.kWarenlager = GlobalWMS.Instance.cylatroWarenlager.kWarenLager;
                            oBylight.kBenutzer = GlobalWMS.Instance.AngemeldeterBenutzer.kBenutzer;
                            oBylight.dZeitstempel = DateTime.Now;
                            oBylight.nAktiv = 1;
                            oBylight.cId = cId;
                            oBylight.cArbeitsPlatz = Environment.MachineName;
                            oBylightList.Add(oBylight);

                        }
                        oBylightList.Save();
                    }
                }
            }

            /// <summary>
            /// Subtracts the picked quantity from the current position, which must not be null.
            /// Example: with fMenge 3, picking 2 leaves 1 and the position stays open; picking 1
            /// more gives 0 and marks it picked. Once every position is picked, bKomplettGepickt
            /// turns true, and nothing here sets it back to false.
            /// </summary>
            public void PickMenge(decimal fGepickteMenge)
            {
                AktuellerPick.fMenge -= fGepickteMenge;

                if (AktuellerPick.fMenge <= 0)
                    AktuellerPick.bGepickt = true;

                if (lArtikelPicks.TrueForAll(o => o.bGepickt))
                    bKomplettGepickt = true;
            }

            /// <summary>
            /// Returns the storage place of the second open position, the one after the current
            /// pick, for the next-place light. Example: open positions at places A, B and C give B.
            /// With one open position or none the result is empty.
            /// </summary>
            public string GetUeberNextPlatz()
            {
                if (lArtikelPicks.Count(o => !o.bGepickt) > 1)
                    return lArtikelPicks.Where(o => !o.bGepickt).Skip(1).First().cLagerplatz;

                return "";
            }
        }

        /// <summary>
        /// One parcel of the current shipment. cCounter is the running parcel number used in the
        /// name, cGewicht the weight as typed, oVersandart the chosen shipping method, and oVersand
        /// the shipment record filled in by MakePaketeUndDruck.
        /// </summary>
        internal class PaketeInfo
        {
            public PaketeInfo() { }

            public string cName { get; set; }
            public int cCounter { get; set; }
            public string cGewicht { get; set; }
            public string cVersandart { get; set; }
            public cylatroVersandart oVersandart { get; set; }
            public cylatroVersand oVersand { get; set; }
        }

        /// <summary>
        /// InitializeComponent must come first so the named controls exist. InitVersandarten fills
        /// the shipping combo before anything selects an index, and the overview and its filters
        /// are set up before the Loaded handler fills the quick buttons and starts the worker. All
        /// fifteen quick buttons share btnQuick_Click, which reads the template from the button's
        /// Tag.
        /// </summary>
        public MobilerPacktisch(MainView oMain)
            : base(oMain)
        {
            InitializeComponent();

            InitVersandarten();

            InitPicklistenMaske();
            InitPicklistenFilter();

            StartKeepArtikelFocusTask();

            Loaded += Picklisten_Loaded;

            Pakete = new ObservableCollection<PaketeInfo>();

            // Handler für Buttons registrieren
            btnQuick1.Click += new RoutedEventHandler(btnQuick_Click);
            btnQuick2.Click += new RoutedEventHandler(btnQuick_Click);
            btnQuick3.Click += new RoutedEventHandler(btnQuick_Click);
            btnQuick4.Click += new RoutedEventHandler(btnQuick_Click);
            btnQuick5.Click += new RoutedEventHandler(btnQuick_Click);
            btnQuick6.Click += new RoutedEventHandler(btnQuick_Click);
            btnQuick7.Click += new RoutedEventHandler(btnQuick_Click);
            btnQuick8.Click += new RoutedEventHandler(btnQuick_Click);
            btnQuick9.Click += new RoutedEventHandler(btnQuick_Click);
            btnQuick10.Click += new RoutedEventHandler(btnQuick_Click);
            btnQuick11.Click += new RoutedEventHandler(btnQuick_Click);
            btnQuick12.Click += new RoutedEventHandler(btnQuick_Click);
            btnQuick13.Click += new RoutedEventHandler(btnQuick_Click);
            btnQuick14.Click += new RoutedEventHandler(btnQuick_Click);
            btnQuick15.Click += new RoutedEventHandler(btnQuick_Click);
        }

        #endregion

        #region Initialization

        /// <summary>
        /// Parcels of the shipment being packed: entries added by the plus button, plus the final
        /// parcel that erweitereListviewMitNeuemPaket adds when packing starts. MakePaketeUndDruck
        /// turns each entry into a shipment and clears the collection on the UI thread afterwards.
        /// </summary>
        private ObservableCollection<PaketeInfo> Pakete { get; set; }

        #endregion

        #region Functions

        /// <summary>
        /// Neu Laden aller Db-Bezogenen Daten
        /// </summary>
        public void Reload()
        {
            // Does nothing while the pick or pack mask is shown. Otherwise it requeries the pick
            // lists and restarts the caption worker. The IsBusy check matters because
            // RunWorkerAsync throws while a run is still in progress, and the null check covers
            // calls made before the control has loaded.
            if (PickListenMaske.Visibility == System.Windows.Visibility.Visible)
            {
                ShowPickliste();
                if (oWorkerAuftragButton != null && !oWorkerAuftragButton.IsBusy)
                {
                    oWorkerAuftragButton.RunWorkerAsync();
                }
            }
        }

        /// <summary>
        /// Steps in order: remember the id, rebuild pick-by-light for the list's places, switch to
        /// the pick mask, read the positions into lGlobalPickList, then let LoadNextPick choose the
        /// first order. LoadNextPick needs lGlobalPickList filled, and it needs
        /// AktuelleBestellungsPick to be null or fully packed at this point so that a new order is
        /// chosen.
        /// </summary>
        private void StartPickliste(int kPickliste)
        {
            tbShowPickliste.Text = kPickliste.ToString();
            kAktuellePickliste = kPickliste;

            CreatePickByLightForPicklistePlaetze(kPickliste);

            InitPickUndPackStartGui();

            InitArtikelPickliste();
            LoadNextPick();
        }

        /// <summary>
        /// Handles one scanned or typed article. It validates the quantity and asks the pack list
        /// whether the input matches the current pick, then collects batch, best-before date and
        /// serial numbers when the item needs them, and finally records the article. Every error
        /// path shows a message and returns before AddArtikel, so the pack list and the pick
        /// quantities stay unchanged.
        /// </summary>
        private void CheckArtikel(string cInputArtikel)
        {
            var cChargenNr = string.Empty;
            var cMHD = string.Empty;
            var elist = new List<string>();
            var eCheckArtikelErrors = BestellungsPackListe.eCheckArtikelErrors.KeineFehler;
            // A blank or hidden quantity field counts as 1. Text in a visible field that does not
            // parse as a number under the current culture counts as 0, an invalid quantity.
            double fParsedMenge;
            // The result is compared below with the open quantity of the current pick. With 3
            // open, 4 gives MengeZuGroß and 0 gives UngueltigeMenge; only values above 0 up to 3
            // reach the pack list's own CheckArtikel.
            var InputMenge = (string.IsNullOrWhiteSpace(tbMenge.Text.Trim()) || tbMenge.Visibility != System.Windows.Visibility.Visible) ? 1d : (double.TryParse(tbMenge.Text.Trim(), out fParsedMenge) ? fParsedMenge : 0d);

            // Menge zu groß
            if (InputMenge > (double)AktuelleBestellungsPick.AktuellerPick.fMenge)
                eCheckArtikelErrors = BestellungsPackListe.eCheckArtikelErrors.MengeZuGroß;
            else if (InputMenge <= 0)
                eCheckArtikelErrors = BestellungsPackListe.eCheckArtikelErrors.UngueltigeMenge;
            else
                eCheckArtikelErrors = AktuelleBestellungsPick.AktuelleBestellungsPackListe.CheckArtikel(cInputArtikel, InputMenge, AktuelleBestellungsPick.AktuellerPick.kArtikel);

            // On any error the input may be a quantity typed into the article box.
            // CheckAndSetInputAsMenge can turn a wrong-article result into ScanAlsMenge and copy
            // the input into tbMenge, so the next scan uses it; ShowScanFehler then re-enables the
            // article box.
            if (eCheckArtikelErrors != BestellungsPackListe.eCheckArtikelErrors.KeineFehler)
            {
                // Artikel ist eigentlich eine Menge
                eCheckArtikelErrors = CheckAndSetInputAsMenge(cInputArtikel, eCheckArtikelErrors);
                ShowScanFehler(eCheckArtikelErrors);
                return;
            }
            else if (InputMenge != 1)
            {
                // With the warehouse option set, a quantity other than 1 needs an extra
                // confirmation that shows the entered quantity.
                if (GlobalWMS.Instance.cylatroWarenlager.WarenlagerOptionen.MobilerPacktischMengeBestaetigen)
                {
                    ShowMessage("Bitte Menge bestätigen", MessageType.Warning, true);
                    var oMengenEingabeForm = new cylatroMobilerPacktischMengenHinweis();
                    oMengenEingabeForm.InitControl((float)InputMenge, cInputArtikel);
                    new MessageControlModal(fr).ShowDialog(oMengenEingabeForm, false, 550, true, ColorMode.Normal);
                }
            }

            // This check uses the open quantity of the pick, not the input. With the option set,
            // entering 2 while 3 are open shows two confirmation dialogs in a row, and entering 1
            // while 3 are open shows only this one.
            if (AktuelleBestellungsPick.AktuellerPick.fMenge != 1)
            {
                if (GlobalWMS.Instance.cylatroWarenlager.WarenlagerOptionen.MobilerPacktischMengeBestaetigen)
                {
                    var oMengenEingabeForm = new cylatroMobilerPacktischMengenHinweis();
                    oMengenEingabeForm.InitControl((float)AktuelleBestellungsPick.AktuellerPick.fMenge, cInputArtikel);
                    new MessageControlModal(fr).ShowDialog(oMengenEingabeForm, false, 550, true, ColorMode.Normal);
                }
            }


            // The batch prompt appears only when the warehouse works with batches (nChargen 1),
            // the item requires a batch and more than one batch is on offer. Otherwise cChargenNr
            // stays empty and is stored that way.
            if (GlobalWMS.Instance.cylatroWarenlager.WarenlagerOptionen.nChargen == 1 && AktuelleBestellungsPick.AktuelleBestellungsPackListe.oAktivBestellungsPackItem.bIsChargeMand && AktuelleBestellungsPick.AktuelleBestellungsPackListe.oAktivBestellungsPackItem.nChargenAnzahl > 1)
            {
                // CheckCharge opens the selection dialog and checks the chosen batch against
                // available stock minus what this pack list already holds.
                eCheckArtikelErrors = CheckCharge(AktuelleBestellungsPick.AktuelleBestellungsPackListe.oAktivBestellungsPackItem.oWmspackitem.kArtikel, kAktuellePickliste, InputMenge, out cChargenNr);

                if (eCheckArtikelErrors != BestellungsPackListe.eCheckArtikelErrors.KeineFehler)
                {
                    ShowScanFehler(eCheckArtikelErrors);
                    return;
                }
            }

            // The same rule applies to best-before dates; the chosen batch is passed on so the
            // date list is limited to that batch.
            if (GlobalWMS.Instance.cylatroWarenlager.WarenlagerOptionen.nMHD == 1 && AktuelleBestellungsPick.AktuelleBestellungsPackListe.oAktivBestellungsPackItem.bIsMHDMand && AktuelleBestellungsPick.AktuelleBestellungsPackListe.oAktivBestellungsPackItem.nMHDAnzahl > 1)
            {
                eCheckArtikelErrors = CheckMHD(AktuelleBestellungsPick.AktuelleBestellungsPackListe.oAktivBestellungsPackItem.oWmspackitem.kArtikel, kAktuellePickliste, InputMenge, cChargenNr, out cMHD);

                if (eCheckArtikelErrors != BestellungsPackListe.eCheckArtikelErrors.KeineFehler)
                {
                    ShowScanFehler(eCheckArtikelErrors);
                    return;
                }
            }

            // Seriennummern Scan / Eingabe
            if (AktuelleBestellungsPick.AktuelleBestellungsPackListe.oAktivBestellungsPackItem.bIsSerNoArt)
            {
                // The serial number dialog expects (int)InputMenge entries, so a fractional
                // quantity is truncated. It also receives the serial numbers already recorded in
                // this pack list.
                var oSerienNrScanMessage = new cylatroMessageScanIntoListViewControl();
                oSerienNrScanMessage.initControl(cylatroMessageScanIntoListViewControl.ControlMode.Seriennummern, GlobalWMS.Instance.getFehlertext(203000209),
                        GlobalWMS.Instance.getFehlertext(203000206), GlobalWMS.Instance.getFehlertext(203000210), "",
                        string.Format(GlobalWMS.Instance.getFehlertext(203000211), InputMenge), (int)InputMenge, AktuelleBestellungsPick.AktuelleBestellungsPackListe.oAktivBestellungsPackItem.oWmspackitem.kArtikel,
                        false, true, AktuelleBestellungsPick.AktuelleBestellungsPackListe.GetAllSerNoWithArtikel(),
                        AktuelleBestellungsPick.AktuelleBestellungsPackListe.oAktivBestellungsPackItem.bIsSerNoArtOhneVerfolgung, GlobalWMS.Instance.cylatroWarenlager.kWarenLager);

                // Any result other than OK counts as no serial number entered and ends the scan.
                if (fr.ShowDialog(oSerienNrScanMessage, false, 600, true, ColorMode.Normal) == ModalDialogResult.OK)
                {
                    elist = oSerienNrScanMessage.ValueList;
                }
                else
                {
                    ShowScanFehler(BestellungsPackListe.eCheckArtikelErrors.KeineSerNoEingegeben);
                    return;
                }
            }

            // Reached only when all checks passed; the pack list stores the article with its
            // quantity, batch, best-before date and serial numbers.
            AktuelleBestellungsPick.AktuelleBestellungsPackListe.AddArtikel(cInputArtikel, InputMenge, cChargenNr, cMHD, elist);

            // When CanPackOneArtikel is true the method stops here. The pick quantity is not
            // lowered, the shipping method and weight are not set, and no success message is
            // shown.
            if (AktuelleBestellungsPick.AktuelleBestellungsPackListe.CanPackOneArtikel())
            {
                return;
            }

            // Runs before checkUndAktualisiereBestellung so that the shipping method combo and the
            // weight field are already filled when that method checks them through
            // checkIfVersandAndGewichtSet.
            CheckAndSetVersandUndGewicht(cInputArtikel);
            // The validated quantity lowers the open pick quantity; the GUI that follows depends
            // on whether the pack list can now be packed.
            checkUndAktualisiereBestellung(Convert.ToDecimal(InputMenge));
            showMessageAndHistory(string.Format("Artikel {0} mit Menge {1} gepickt.", cInputArtikel, InputMenge), string.Format("Artikel {0} mit Menge {1} gepickt.", cInputArtikel, InputMenge), true, MessageType.Success, false);

            if (!btZurückstellen.IsEnabled)
                btZurückstellen.IsEnabled = true;

            ApplicationHelper.DoEvents();

            // While the order still cannot be packed, the article box is enabled and focused again
            // for the next scan.
            if (!AktuelleBestellungsPick.AktuelleBestellungsPackListe.CanPack())
            {
                setFocusAndEnableArtikel();
            }
        }

        /// <summary>
        /// Shows the progress overlay, disables navigation and appends the final parcel, built from
        /// the current shipping method and weight, to Pakete. It then books and ships on a
        /// thread-pool task. The continuation runs setAfterVerpacken on the UI thread whether the
        /// task succeeded or not.
        /// </summary>
        private void VerpackenAktuellGepicktes()
        {
            gVerpackstatus.Visibility = Visibility.Visible;
            fr.oNaviPresenter.IsEnabled = false;

            // Must run before the task starts, because MakePaketeUndDruck reads Pakete to create
            // the shipments and this entry is the parcel being packed now.
            erweitereListviewMitNeuemPaket();

            // kAktuellePickliste and kBestellung are read when the lambda runs on the worker
            // thread. FromCurrentSynchronizationContext is called here on the UI thread, which
            // sends the continuation back to it.
            Task.Factory.StartNew(() => verpackenStart(kAktuellePickliste, AktuelleBestellungsPick.kBestellung)).
                         ContinueWith(task => setAfterVerpacken(), TaskScheduler.FromCurrentSynchronizationContext());
        }

        /// <summary>
        /// Moves to the next piece of work. A new order is chosen only when there is none, the
        /// current one is fully packed, or bReloadBestellungsPicks is set
        /// (AktuelleBestellungZurückstellen sets it after moving the current order to the end). The
        /// order's next pick then decides between the pack mask, the wait-for-free-positions mask
        /// and the next pick.
        /// </summary>
        private void LoadNextPick(bool bReloadBestellungsPicks = false)
        {
            if (lGlobalPickList.Count == 0)
            {
                return;
            }

            if (AktuelleBestellungsPick == null || AktuelleBestellungsPick.bKomplettVerpackt || bReloadBestellungsPicks)
            {
                if (lGlobalPickList.Any(o => !o.bKomplettVerpackt))
                {
                    AktuelleBestellungsPick = lGlobalPickList.First(o => !o.bKomplettVerpackt);
                    AktuelleBestellungsPick.SetAktuelleBestellungsPackliste();
                    // Runs for each newly chosen order, including one that comes back after being
                    // skipped, so the credit note warning can appear again.
                    CheckGutschriftOhneBestellPos();


                    // SetVersandartCombobox returns early for a null method, so without this reset
                    // to the placeholder the combo would keep the previous order's selection.
                    if (bReloadBestellungsPicks && AktuelleBestellungsPick.AktuelleBestellungsPackListe.oVersandart == null)
                        cbVersandart.SelectedIndex = 0;

                    SetVersandartCombobox(AktuelleBestellungsPick.AktuelleBestellungsPackListe.oVersandart);
                }
                else
                {
                    PickListeFertig();
                    return;
                }
            }

            AktuelleBestellungsPick.GetNextArtikelPick();

            // Fully picked and packable: show the pack controls. GetNextArtikelPick has just run,
            // so AktuellerPick is null whenever bKomplettGepickt is true.
            if (AktuelleBestellungsPick.bKomplettGepickt && AktuelleBestellungsPick.AktuellerPick == null && AktuelleBestellungsPick.AktuelleBestellungsPackListe.CanPack())
            {
                LoadArtikelListViewWithBestellpackItems(AktuelleBestellungsPick.AktuelleBestellungsPackListe);
                AuftragDetails.Bestellung = AktuelleBestellungsPick.kBestellung;
                GuiSetterAllesGescanntKannVerpacken();
            }
            else if (AktuelleBestellungsPick.bKomplettGepickt && AktuelleBestellungsPick.AktuellerPick == null)
            {
                // Fully picked, but the pack list still reports open free positions that have to
                // be handled before packing.
                LoadArtikelListViewWithBestellpackItems(AktuelleBestellungsPick.AktuelleBestellungsPackListe);
                AuftragDetails.Bestellung = AktuelleBestellungsPick.kBestellung;
                GuiSetterAllesGepicktWarteAufFreiPosZumVerpacken();
            }
            else
            {
                // Reached only while some position is still open, because bKomplettGepickt is set
                // as soon as every position is picked; AktuellerPick is therefore not null here.
                SetNextPickGui();
            }
        }

        /// <summary>
        /// Called once every order is fully packed. It returns to the overview and clears
        /// pick-by-light for the user; unlike PickAbbrechenZurueckZurPickliste it keeps
        /// AktuelleBestellungsPick.
        /// </summary>
        private void PickListeFertig()
        {
            InitPicklistenMaske();
            lGlobalPickList = null;
            kAktuellePickliste = 0;

            PickByLightClearAllFromBenutzer();
        }

        /// <summary>
        /// Removes every pick-by-light record of the logged-in user in the current warehouse when
        /// the option is on.
        /// </summary>
        private void PickByLightClearAllFromBenutzer()
        {
            if (cylatroOptions.PickByLight)
                cylatroWmsbylightList.DeleteAllFromBenutzer(GlobalWMS.Instance.AngemeldeterBenutzer.kBenutzer, GlobalWMS.Instance.cylatroWarenlager.kWarenLager);
        }

        /// <summary>
        /// Warns about credit notes before the order is picked. The full warning appears when the
        /// credit value reaches the order value and is above 0. The partial warning appears when
        /// there is credit and at least one credit position has no order position. Example: order
        /// 50 with credit 50 gives the full warning; credit 20 with one unlinked position gives the
        /// partial one; credit 20 without such a position shows nothing. The dialog only has OK,
        /// and picking continues afterwards.
        /// </summary>
        private void CheckGutschriftOhneBestellPos()
        {
            string cMsg = "";
            string cHead = "";
            var oGutschrift = cylatroGutschriftpos.GetGutschriftenWertFromBestellung(AktuelleBestellungsPick.kBestellung);
            decimal fBestellungsWert = oGutschrift.GetDecimalOrDefault("BestellungsWert", 0);
            decimal fGutschriftWert = oGutschrift.GetDecimalOrDefault("GutschriftWert", 0);
            int iGutschriftPosOhneBestellPos = oGutschrift.GetInt32OrDefault("GutschriftPosOhneBestellPos", 0);
            if (fGutschriftWert >= fBestellungsWert && fGutschriftWert > 0)
            {
                cMsg += String.Format("<BR> " +
                "<BR> "+
                "<p> "+
                    "<font size=\"+7\"> " +
                        "Achtung, der Auftrag wurde komplett gutgeschrieben. Bitte prüfen Sie, ob Sie den Auftrag trotzdem ausliefern wollen. "+
                    "<p> "+
                    "</font> "+
                "<BR> "+
                "<BR> " +
                    " Gutschriftswert: {0}  <BR> "+
                    " Auftragswert: {1} <BR> ", Math.Round(fGutschriftWert, 2), Math.Round(fBestellungsWert, 2));
                cHead = "Auftrag komplett gutgeschrieben";
            }
            else if (iGutschriftPosOhneBestellPos > 0 && fGutschriftWert > 0)
            {
                cMsg += String.Format(
                "<BR> " +
                "<BR> "+
                "<p> "+
                    "<font size=\"+7\">  "+
                        "Achtung, der Auftrag wurde teilweise gutgeschrieben. "+
                        "Diese Gutschriften haben jedoch keinen Bezug zur den Auftragspositionen, daher werden weiterhin die gepickten Artikel ausgeliefert. "+
                        "Bitte prüfen Sie den Auftrag genauestens, bevor sie fortfahren. "+
                    "<p> "+
                    "</font> "+
                    "<BR> "+
                    "<BR> " +
                        " Gutschriftswert: {0} <BR>", Math.Round(fGutschriftWert, 2));
                cHead = "Auftrag teilweise gutgeschrieben";
            }

            if (!string.IsNullOrEmpty(cMsg))
            {
                var oMessageControl = new cylatroHtmlMessageControl();

                oMessageControl.InitializeControl(cMsg, cHead, "OK");

                new MessageControlModal(fr)
                    .ShowDialog(oMessageControl, false, 600, false, ColorMode.Normal);
            }
        }

        /// <summary>
        /// Leaves the running pick list without packing. It shows the overview, drops all pick and
        /// scan state held in memory and clears pick-by-light; nothing is written to the pack
        /// tables here. Clearing AktuelleBestellungsPick makes the next StartPickliste choose a
        /// fresh order.
        /// </summary>
        private void PickAbbrechenZurueckZurPickliste()
        {
            InitPicklistenMaske();
            lGlobalPickList = null;
            kAktuellePickliste = 0;
            AktuelleBestellungsPick = null;

            PickByLightClearAllFromBenutzer();
        }

        /// <summary>
        /// Shows the current pick: quantity in red when it is not 1, name and EAN labels hidden
        /// when their text is blank, the image, the order's items and the order details. tbMenge is
        /// prefilled with the open quantity, so a scan without changing the field books all of it;
        /// with 3 open, one scan picks 3.
        /// </summary>
        private void SetNextPickGui()
        {
            GuiSetterArtikelWerdenNochGescannt();

            tbAnzahl.Text = AktuelleBestellungsPick.AktuellerPick.fMenge + " x";
            tbAnzahl.Foreground = (AktuelleBestellungsPick.AktuellerPick.fMenge != 1 ? Brushes.Red : Brushes.Black);
            tbArtikelNr.Text = AktuelleBestellungsPick.AktuellerPick.cArtikelNr;
            tbPlatz.Text = AktuelleBestellungsPick.AktuellerPick.cLagerplatz;
            tbArtikelText.Text = AktuelleBestellungsPick.AktuellerPick.cArtikelName;
            if (AktuelleBestellungsPick.AktuellerPick.cArtikelName.Trim().Length > 0)
                tbArtikelLabel.Visibility = System.Windows.Visibility.Visible;
            else
                tbArtikelLabel.Visibility = System.Windows.Visibility.Collapsed;

            tbEanText.Text = AktuelleBestellungsPick.AktuellerPick.cArtikelEan;
            if (AktuelleBestellungsPick.AktuellerPick.cArtikelEan.Trim().Length > 0)
                tbEanLabel.Visibility = System.Windows.Visibility.Visible;
            else
                tbEanLabel.Visibility = System.Windows.Visibility.Collapsed;
            
            AktuelleBestellungsPick.AktuellerPick.LoadArtikelBild();

            // The continuation reads AktuelleBestellungsPick.AktuellerPick when it runs, so it
            // shows the image of whatever pick is current at that moment.
            Task.Factory.StartNew(AktuelleBestellungsPick.AktuellerPick.LoadArtikelBild).
                        ContinueWith(task => SetArtikelBild(AktuelleBestellungsPick.AktuellerPick),
                        TaskScheduler.FromCurrentSynchronizationContext());

            LoadArtikelListViewWithBestellpackItems(AktuelleBestellungsPick.AktuelleBestellungsPackListe);
            // This prefill is what CheckArtikel reads as the quantity of the next scan.
            tbMenge.Text = AktuelleBestellungsPick.AktuellerPick.fMenge.ToString();
            AuftragDetails.Bestellung = AktuelleBestellungsPick.kBestellung;

            SetAktivPlatzForPickbyLightLight();
            SetFocusToArtikelOrVersand();
        }

        /// <summary>
        /// Acts only with pick-by-light on and a known storage place. It switches off the user's
        /// active lights, lights the current place and marks the place of the following open
        /// position as next.
        /// </summary>
        private void SetAktivPlatzForPickbyLightLight()
        {
            if (cylatroOptions.PickByLight && !string.IsNullOrEmpty(AktuelleBestellungsPick.AktuellerPick.cLagerplatz))
            {
                cylatroWmsbylightList.ResetAktivToAllFromBenutzer(GlobalWMS.Instance.AngemeldeterBenutzer.kBenutzer);

                cylatroWmsbylightList.SetPlatzToAktiv(GlobalWMS.Instance.AngemeldeterBenutzer.kBenutzer, AktuelleBestellungsPick.AktuellerPick.cLagerplatz);

                var cNextLagerplatz = AktuelleBestellungsPick.GetUeberNextPlatz();
                if (cNextLagerplatz.Length > 0)
                {
                    cylatroWmsbylightList.SetPlatzToNextAktiv(GlobalWMS.Instance.AngemeldeterBenutzer.kBenutzer, cNextLagerplatz);
                }
            }
        }

        private void InitPicklistenMaske()
        {
            ShowPickliste();
            GuiSetterSetPicklistenMaske();
        }

        /// <summary>
        /// The status values feed ShowPickliste: 0 shows active lists (status below 40, without
        /// 30), 999 all below 40, 35 printed lists below 30, and any other value an exact status.
        /// The quick-slot templates are loaded here, before Picklisten_Loaded reads them. The
        /// FilterChanged handler is attached after every filter is registered.
        /// </summary>
        private void InitPicklistenFilter()
        {
            lvPicklisten.RegisterComboBoxFilter("cbStatus", new List<ComboBoxItem>
            {
                new ComboBoxItem("Alle aktiven Status", "0"),
                new ComboBoxItem("Alle Status", "999"),
                new ComboBoxItem("Angelegt", "10"),
                new ComboBoxItem("In Bearbeitung", "11"),
                new ComboBoxItem("Gepickt", "20"),
                new ComboBoxItem("In Box", "30"),
                new ComboBoxItem("Aktiv und gedruckt", "35"),

            });
            lvPicklisten.RegisterTextBoxFilter("tbBestellung", "Bestellung");
            lvPicklisten.RegisterTextBoxFilter("tbArtikel", "Artikel");
            lvPicklisten.RegisterComboBoxFilter("cbPrio", new List<ComboBoxItem>
            {
                new ComboBoxItem("Nicht nach Prio einschränken", "0"),
                new ComboBoxItem("Nur Picklisten mit Prio", "1")
            });
            lvPicklisten.RegisterComboBoxFilter("cbUmlagerungen", new List<ComboBoxItem>
            {
                new ComboBoxItem("Alle Bestellungen", "0"),
                new ComboBoxItem("Ohne Umlagerungen", "1"),
                new ComboBoxItem("Nur Umlagerungen", "2")
            });

            lvPicklisten.SelectedIndex = 1;

            lPicklisteVorlagenQuickSlot.fillListQuickSlotVorlagenForMobilerPacktisch(GlobalWMS.Instance.cylatroWarenlager.kWarenLager);
            lvPicklisten.FilterChanged += lvPicklisten_FilterChanged;
        }

        /// <summary>
        /// Creates and reserves a new pick list from a template; it runs on a worker thread. The
        /// template is copied by clearing its key so insertInDB adds a new row. Blank storage place
        /// bounds become null, and the copy is bound to the current warehouse, time-stamped and
        /// marked as not a template. Boxes are copied from the original template id saved
        /// beforehand, and the value Reservieren returns is interpreted below.
        /// </summary>
        private int PicklisteErstellen(int kPicklisteVorlage)
        {
            var oPickVorlage = new cylatroPicklistevorlage();
            oPickVorlage.fillFromDB(kPicklisteVorlage);
            int kPicklisteVorlageVorlage = oPickVorlage.kPicklisteVorlage;
            oPickVorlage.SetValue("kPicklisteVorlage", null);

            if (string.IsNullOrWhiteSpace(oPickVorlage.cWarenLagerPlatzBis))
                oPickVorlage.cWarenLagerPlatzBis = null;

            if (string.IsNullOrWhiteSpace(oPickVorlage.cWarenLagerPlatzVon))
                oPickVorlage.cWarenLagerPlatzVon = null;

            oPickVorlage.kWarenlager = GlobalWMS.Instance.cylatroWarenlager.kWarenLager;
            oPickVorlage.dAngelegt = DateTime.Now;
            oPickVorlage.nIstVorlage = 0;
            oPickVorlage.kRollendeKommissionierungPickwagen = 0;
            // The new key is stored on the object before boxes are copied into it and before
            // Reservieren runs on it.
            oPickVorlage.kPicklisteVorlage = oPickVorlage.insertInDB();

            oPickVorlage.BoxenKopieren(kPicklisteVorlageVorlage);

            int kPickliste = oPickVorlage.Reservieren();

            // Messages are shown on the UI thread, and Invoke is synchronous, so the kPickliste
            // changed inside the lambda is what the method returns. One fixed negative value shows
            // its own error and becomes 0. Any other negative value shows an error with its
            // absolute value and is then returned as the pick list id, so -123 returns 123. 0
            // shows an error, and a positive value shows success.
            this.Dispatcher.Invoke(new Action(() =>
            {
                if (kPickliste == -999999999)
                {
                    ShowMessage(GlobalWMS.Instance.getFehlertext(202000014), MessageType.Error, false);
                    kPickliste = 0;
                }
                else if (kPickliste < 0)
                {
                    ShowMessage(String.Format(GlobalWMS.Instance.getFehlertext(202000018), -kPickliste), MessageType.Error, false);
                    kPickliste = -kPickliste;
                    PushHistory(String.Format(GlobalWMS.Instance.getFehlertext(202000016), kPickliste), zenreNo.Typ.PickListe, true);
                }
                else if (kPickliste == 0)
                {
                    ShowMessage(GlobalWMS.Instance.getFehlertext(202000015), MessageType.Error, false);
                }
                else
                {
                    ShowMessage(String.Format(GlobalWMS.Instance.getFehlertext(202000017), kPickliste), MessageType.Success, false);
                    PushHistory(String.Format(GlobalWMS.Instance.getFehlertext(202000016), kPickliste), zenreNo.Typ.PickListe, true);
                }
            }));

            return kPickliste;
        }
        #endregion

        #region QuickslotVerarbeitung

        /// <summary>
        /// All fifteen quick buttons route here; the sender is always one of them.
        /// </summary>
        void btnQuick_Click(object sender, RoutedEventArgs e)
        {
            QuickslotVerarbeitung((cylatroButton)sender);
        }

        /// <summary>
        /// Disabling the button first blocks a second click while the list is being created. The
        /// continuation runs on the UI thread after the task ends, even if it failed, and
        /// re-enables the button and reloads the overview. The button's Tag must hold the
        /// ButtonInfo set in FillPicklistenVorlagenInQuickView.
        /// </summary>
        private void QuickslotVerarbeitung(cylatroButton btn)
        {
            if (!btn.IsEnabled) return;
            btn.IsEnabled = false;

            var btnInfo = (ButtonInfo)btn.Tag;
            Task.Factory.StartNew<int>(() => PicklisteErstellen(btnInfo.kPicklisteVorlage)).
                    ContinueWith(task => { btn.IsEnabled = true; Reload(); }, TaskScheduler.FromCurrentSynchronizationContext());
        }

        /// <summary>
        /// Runs on the worker thread. It raises the loading flags, starts the dot animation on its
        /// own task and then computes the captions synchronously. RunWorkerCompleted fires once
        /// setAuftragsVorschauTemp returns, and that stops the animation.
        /// </summary>
        private void oWorkerAuftragButton_DoWork(object sender, DoWorkEventArgs e)
        {
            bIsButton1Loading = bIsButton2Loading = bIsButton3Loading = bIsButton4Loading = bIsButton5Loading = bIsButton6Loading = bIsButton7Loading = bIsButton8Loading =
                bIsButton9Loading = true;
            bIsOnUpdate = true;
            Task.Factory.StartNew(() => showUpdateAnimation());
            setAuftragsVorschauTemp();
        }

        /// <summary>
        /// Every 500 ms it writes the dot text into the buttons still loading, for as long as the
        /// update runs and the global current view is Views.Picklisten. The text cycles through one
        /// to four dots: after four dots, appending gives five characters and the text resets to
        /// one dot.
        /// </summary>
        private void showUpdateAnimation()
        {
            string cTest = ".";
            while (bIsOnUpdate && GlobalWMS.Instance.CurrentView == WMS.Core.Hilfsklassen.Views.Picklisten)
            {
                System.Threading.Thread.Sleep(500);
                this.Dispatcher.Invoke(() => setAuftragsLoadingInButtons(cTest));
                cTest = cTest + ".";
                if (cTest.Length > 4)
                    cTest = ".";
            }
        }

        /// <summary>
        /// Raised on the thread that called RunWorkerAsync; clearing the flag ends the animation
        /// loop at its next check.
        /// </summary>
        private void oWorkerAuftragButton_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            bIsOnUpdate = false;
        }

        /// <summary>
        /// Runs on the UI thread through Dispatcher.Invoke. For each template, the button of the
        /// same slot shows the template name plus the dots padded to four characters, such as "Name
        /// (.   )", so the caption width stays constant. Hidden buttons, buttons that need a
        /// permission and buttons whose caption is already final are left alone.
        /// </summary>
        private void setAuftragsLoadingInButtons(string cText)
        {
            foreach (var oPicklisteVorlage in lPicklisteVorlagenQuickSlot)
            {
                if (btnQuick1.Visibility == System.Windows.Visibility.Visible && !btnQuick1.PermissionNeeded && oPicklisteVorlage.nQuickSlot == 1 && bIsButton1Loading && bIsOnUpdate)
                {
                    btnQuick1.Text = oPicklisteVorlage.cName + " (" + cText.PadRight(4, ' ') + ")";
                }
                if (btnQuick2.Visibility == System.Windows.Visibility.Visible && !btnQuick2.PermissionNeeded && oPicklisteVorlage.nQuickSlot == 2 && bIsButton2Loading && bIsOnUpdate)
                {
                    btnQuick2.Text = oPicklisteVorlage.cName + " (" + cText.PadRight(4, ' ') + ")";
                }
                if (btnQuick3.Visibility == System.Windows.Visibility.Visible && !btnQuick3.PermissionNeeded && oPicklisteVorlage.nQuickSlot == 3 && bIsButton3Loading && bIsOnUpdate)
                {
                    btnQuick3.Text = oPicklisteVorlage.cName + " (" + cText.PadRight(4, ' ') + ")";
                }
                if (btnQuick4.Visibility == System.Windows.Visibility.Visible && !btnQuick4.PermissionNeeded && oPicklisteVorlage.nQuickSlot == 4 && bIsButton4Loading && bIsOnUpdate)
                {
                    btnQuick4.Text = oPicklisteVorlage.cName + " (" + cText.PadRight(4, ' ') + ")";
                }
                if (btnQuick5.Visibility == System.Windows.Visibility.Visible && !btnQuick5.PermissionNeeded && oPicklisteVorlage.nQuickSlot == 5 && bIsButton5Loading && bIsOnUpdate)
                {
                    btnQuick5.Text = oPicklisteVorlage.cName + " (" + cText.PadRight(4, ' ') + ")";
                }
                if (btnQuick6.Visibility == System.Windows.Visibility.Visible && !btnQuick6.PermissionNeeded && oPicklisteVorlage.nQuickSlot == 6 && bIsButton6Loading && bIsOnUpdate)
                {
                    btnQuick6.Text = oPicklisteVorlage.cName + " (" + cText.PadRight(4, ' ') + ")";
                }
                if (btnQuick7.Visibility == System.Windows.Visibility.Visible && !btnQuick7.PermissionNeeded && oPicklisteVorlage.nQuickSlot == 7 && bIsButton7Loading && bIsOnUpdate)
                {
                    btnQuick7.Text = oPicklisteVorlage.cName + " (" + cText.PadRight(4, ' ') + ")";
                }
                if (btnQuick8.Visibility == System.Windows.Visibility.Visible && !btnQuick8.PermissionNeeded && oPicklisteVorlage.nQuickSlot == 8 && bIsButton8Loading && bIsOnUpdate)
                {
                    btnQuick8.Text = oPicklisteVorlage.cName + " (" + cText.PadRight(4, ' ') + ")";
                }
                if (btnQuick9.Visibility == System.Windows.Visibility.Visible && !btnQuick9.PermissionNeeded && oPicklisteVorlage.nQuickSlot == 9 && bIsButton9Loading && bIsOnUpdate)
                {
                    btnQuick9.Text = oPicklisteVorlage.cName + " (" + cText.PadRight(4, ' ') + ")";
                }
                if (btnQuick10.Visibility == System.Windows.Visibility.Visible && !btnQuick10.PermissionNeeded && oPicklisteVorlage.nQuickSlot == 10 && bIsButton10Loading && bIsOnUpdate)
                {
                    btnQuick10.Text = oPicklisteVorlage.cName + " (" + cText.PadRight(4, ' ') + ")";
                }
                if (btnQuick11.Visibility == System.Windows.Visibility.Visible && !btnQuick11.PermissionNeeded && oPicklisteVorlage.nQuickSlot == 11 && bIsButton11Loading && bIsOnUpdate)
                {
                    btnQuick11.Text = oPicklisteVorlage.cName + " (" + cText.PadRight(4, ' ') + ")";
                }
                if (btnQuick12.Visibility == System.Windows.Visibility.Visible && !btnQuick12.PermissionNeeded && oPicklisteVorlage.nQuickSlot == 12 && bIsButton12Loading && bIsOnUpdate)
                {
                    btnQuick12.Text = oPicklisteVorlage.cName + " (" + cText.PadRight(4, ' ') + ")";
                }
                if (btnQuick13.Visibility == System.Windows.Visibility.Visible && !btnQuick13.PermissionNeeded && oPicklisteVorlage.nQuickSlot == 13 && bIsButton13Loading && bIsOnUpdate)
                {
                    btnQuick13.Text = oPicklisteVorlage.cName + " (" + cText.PadRight(4, ' ') + ")";
                }
                if (btnQuick14.Visibility == System.Windows.Visibility.Visible && !btnQuick14.PermissionNeeded && oPicklisteVorlage.nQuickSlot == 14 && bIsButton14Loading && bIsOnUpdate)
                {
                    btnQuick14.Text = oPicklisteVorlage.cName + " (" + cText.PadRight(4, ' ') + ")";
                }
                if (btnQuick15.Visibility == System.Windows.Visibility.Visible && !btnQuick15.PermissionNeeded && oPicklisteVorlage.nQuickSlot == 15 && bIsButton15Loading && bIsOnUpdate)
                {
                    btnQuick15.Text = oPicklisteVorlage.cName + " (" + cText.PadRight(4, ' ') + ")";
                }
            }
        }

        /// <summary>
        /// Runs on the worker thread. For each template, the visibility check goes through the
        /// Dispatcher, the caption "name (ReservierenTest result)" is built on the worker thread,
        /// and the caption is written on the UI thread unless the button is in print mode. A button
        /// in print mode keeps its loading flag, so the animation keeps writing to it until the
        /// update ends. Any exception ends the loop without a message because the catch is empty.
        /// </summary>
        private void setAuftragsVorschauTemp()
        {
            try
            {
                // The Where is evaluated lazily, so cancellation is checked before each template.
                foreach (var oPicklisteVorlage in lPicklisteVorlagenQuickSlot.Where(oPicklisteVorlage => !oWorkerAuftragButton.CancellationPending))
                {
                    // The warehouse is set on the template before ReservierenTest runs for it.
                    oPicklisteVorlage.kWarenlager = GlobalWMS.Instance.cylatroWarenlager.kWarenLager;
                    if (oPicklisteVorlage.nQuickSlot == 1 && this.Dispatcher.Invoke(() => btnQuick1.Visibility == System.Windows.Visibility.Visible && !btnQuick1.PermissionNeeded))
                    {

                        cTempButtonText1 = oPicklisteVorlage.cName + " (" +
                                           oPicklisteVorlage.ReservierenTest() + ")";
                        this.Dispatcher.Invoke(() =>
                        {
                            if (!((ButtonInfo)btnQuick1.Tag).bIsDruckModus)
                            {
                                bIsButton1Loading = false;
                                btnQuick1.Text = cTempButtonText1;
                            }
                        });
                    }
                    if (oPicklisteVorlage.nQuickSlot == 2 && this.Dispatcher.Invoke(() => btnQuick2.Visibility == System.Windows.Visibility.Visible && !btnQuick2.PermissionNeeded))
                    {
                        cTempButtonText1 = oPicklisteVorlage.cName + " (" +
                                           oPicklisteVorlage.ReservierenTest() + ")";
                        this.Dispatcher.Invoke(() =>
                        {
                            if (!((ButtonInfo)btnQuick2.Tag).bIsDruckModus)
                            {
                                bIsButton2Loading = false;
                                btnQuick2.Text = cTempButtonText1;
                            }
                        });
                    }
                    if (oPicklisteVorlage.nQuickSlot == 3 && this.Dispatcher.Invoke(() => btnQuick3.Visibility == System.Windows.Visibility.Visible && !btnQuick3.PermissionNeeded))
                    {
                        cTempButtonText1 = oPicklisteVorlage.cName + " (" +
                                           oPicklisteVorlage.ReservierenTest() + ")";
                        this.Dispatcher.Invoke(() =>
                        {
                            if (!((ButtonInfo)btnQuick3.Tag).bIsDruckModus)
                            {
                                bIsButton3Loading = false;
                                btnQuick3.Text = cTempButtonText1;
                            }
                        });
                    }
                    if (oPicklisteVorlage.nQuickSlot == 4 && this.Dispatcher.Invoke(() => btnQuick4.Visibility == System.Windows.Visibility.Visible && !btnQuick4.PermissionNeeded))
                    {
                        cTempButtonText1 = oPicklisteVorlage.cName + " (" +
                                           oPicklisteVorlage.ReservierenTest() + ")";
                        this.Dispatcher.Invoke(() =>
                        {
                            if (!((ButtonInfo)btnQuick4.Tag).bIsDruckModus)
                            {
                                bIsButton4Loading = false;
                                btnQuick4.Text = cTempButtonText1;
                            }
                        });
                    }
                    if (oPicklisteVorlage.nQuickSlot == 5 && this.Dispatcher.Invoke(() => btnQuick5.Visibility == System.Windows.Visibility.Visible && !btnQuick5.PermissionNeeded))
                    {
                        cTempButtonText1 = oPicklisteVorlage.cName + " (" +
                                           oPicklisteVorlage.ReservierenTest() + ")";
                        this.Dispatcher.Invoke(() =>
                        {
                            if (!((ButtonInfo)btnQuick5.Tag).bIsDruckModus)
                            {
                                bIsButton5Loading = false;
                                btnQuick5.Text = cTempButtonText1;
                            }
                        });
                    }
                    if (oPicklisteVorlage.nQuickSlot == 6 && this.Dispatcher.Invoke(() => btnQuick6.Visibility == System.Windows.Visibility.Visible && !btnQuick6.PermissionNeeded))
                    {
                        cTempButtonText1 = oPicklisteVorlage.cName + " (" +
                                           oPicklisteVorlage.ReservierenTest() + ")";
                        this.Dispatcher.Invoke(() =>
                        {
                            if (!((ButtonInfo)btnQuick6.Tag).bIsDruckModus)
                            {
                                bIsButton6Loading = false;
                                btnQuick6.Text = cTempButtonText1;
                            }
                        });
                    }
                    if (oPicklisteVorlage.nQuickSlot == 7 && this.Dispatcher.Invoke(() => btnQuick7.Visibility == System.Windows.Visibility.Visible && !btnQuick7.PermissionNeeded))
                    {
                        cTempButtonText1 = oPicklisteVorlage.cName + " (" +
                                           oPicklisteVorlage.ReservierenTest() + ")";
                        this.Dispatcher.Invoke(() =>
                        {
                            if (!((ButtonInfo)btnQuick7.Tag).bIsDruckModus)
                            {
                                bIsButton7Loading = false;
                                btnQuick7.Text = cTempButtonText1;
                            }
                        });
                    }
                    if (oPicklisteVorlage.nQuickSlot == 8 && this.Dispatcher.Invoke(() => btnQuick8.Visibility == System.Windows.Visibility.Visible && !btnQuick8.PermissionNeeded))
                    {
                        cTempButtonText1 = oPicklisteVorlage.cName + " (" +
                                           oPicklisteVorlage.ReservierenTest() + ")";
                        this.Dispatcher.Invoke(() =>
                        {
                            if (!((ButtonInfo)btnQuick8.Tag).bIsDruckModus)
                            {
                                bIsButton8Loading = false;
                                btnQuick8.Text = cTempButtonText1;
                            }
                        });
                    }
                    if (oPicklisteVorlage.nQuickSlot == 9 && this.Dispatcher.Invoke(() => btnQuick9.Visibility == System.Windows.Visibility.Visible && !btnQuick9.PermissionNeeded))
                    {
                        cTempButtonText1 = oPicklisteVorlage.cName + " (" +
                                           oPicklisteVorlage.ReservierenTest() + ")";
                        this.Dispatcher.Invoke(() =>
                        {
                            if (!((ButtonInfo)btnQuick9.Tag).bIsDruckModus)
                            {
                                bIsButton9Loading = false;
                                btnQuick9.Text = cTempButtonText1;
                            }
                        });
                    }
                    if (oPicklisteVorlage.nQuickSlot == 10 && this.Dispatcher.Invoke(() => btnQuick10.Visibility == System.Windows.Visibility.Visible && !btnQuick10.PermissionNeeded))
                    {
                        cTempButtonText1 = oPicklisteVorlage.cName + " (" +
                                           oPicklisteVorlage.ReservierenTest() + ")";
                        this.Dispatcher.Invoke(() =>
                        {
                            if (!((ButtonInfo)btnQuick10.Tag).bIsDruckModus)
                            {
                                bIsButton10Loading = false;
                                btnQuick10.Text = cTempButtonText1;
                            }
                        });
                    }
                    if (oPicklisteVorlage.nQuickSlot == 11 && this.Dispatcher.Invoke(() => btnQuick11.Visibility == System.Windows.Visibility.Visible && !btnQuick11.PermissionNeeded))
                    {
                        cTempButtonText1 = oPicklisteVorlage.cName + " (" +
                                           oPicklisteVorlage.ReservierenTest() + ")";
                        this.Dispatcher.Invoke(() =>
                        {
                            if (!((ButtonInfo)btnQuick11.Tag).bIsDruckModus)
                            {
                                bIsButton11Loading = false;
                                btnQuick11.Text = cTempButtonText1;
                            }
                        });
                    }
                    if (oPicklisteVorlage.nQuickSlot == 12 && this.Dispatcher.Invoke(() => btnQuick12.Visibility == System.Windows.Visibility.Visible && !btnQuick12.PermissionNeeded))
                    {
                        cTempButtonText1 = oPicklisteVorlage.cName + " (" +
                                           oPicklisteVorlage.ReservierenTest() + ")";
                        this.Dispatcher.Invoke(() =>
                        {
                            if (!((ButtonInfo)btnQuick12.Tag).bIsDruckModus)
                            {
                                bIsButton12Loading = false;
                                btnQuick12.Text = cTempButtonText1;
                            }
                        });
                    }
                    if (oPicklisteVorlage.nQuickSlot == 13 && this.Dispatcher.Invoke(() => btnQuick13.Visibility == System.Windows.Visibility.Visible && !btnQuick13.PermissionNeeded))
                    {
                        cTempButtonText1 = oPicklisteVorlage.cName + " (" +
                                           oPicklisteVorlage.ReservierenTest() + ")";
                        this.Dispatcher.Invoke(() =>
                        {
                            if (!((ButtonInfo)btnQuick13.Tag).bIsDruckModus)
                            {
                                bIsButton13Loading = false;
                                btnQuick13.Text = cTempButtonText1;
                            }
                        });
                    }
                    if (oPicklisteVorlage.nQuickSlot == 14 && this.Dispatcher.Invoke(() => btnQuick14.Visibility == System.Windows.Visibility.Visible && !btnQuick14.PermissionNeeded))
                    {
                        cTempButtonText1 = oPicklisteVorlage.cName + " (" +
                                           oPicklisteVorlage.ReservierenTest() + ")";
                        this.Dispatcher.Invoke(() =>
                        {
                            if (!((ButtonInfo)btnQuick14.Tag).bIsDruckModus)
                            {
                                bIsButton14Loading = false;
                                btnQuick14.Text = cTempButtonText1;
                            }
                        });
                    }
                    if (oPicklisteVorlage.nQuickSlot == 15 && this.Dispatcher.Invoke(() => btnQuick15.Visibility == System.Windows.Visibility.Visible && !btnQuick15.PermissionNeeded))
                    {
                        cTempButtonText1 = oPicklisteVorlage.cName + " (" +
                                           oPicklisteVorlage.ReservierenTest() + ")";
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
            }
            catch
            {
            }
        }



        #endregion

        #region Events

        /// <summary>
        /// Stores the new filter values and refreshes; Reload requeries only while the overview is
        /// shown.
        /// </summary>
        private void lvPicklisten_FilterChanged(object sender, FilterChangedEventArgs e)
        {
            oSearchItem = e.Search;
            Reload();
        }
        /// <summary>
        /// Builds the overview query, one row per pick list with creator, priority, express count,
        /// order count and position total. The WHERE clause limits it to the current warehouse and
        /// to single-article templates for the mobile packing table, and drops rows whose
        /// kBestellStueckliste equals kBestellPos. Pick lists without positions drop out, because
        /// the inner joins on tBestellpos need a match.
        /// </summary>
        private void ShowPickliste()
        {
            // nEinArtikelPickliste is 2 for single-article mobile templates, 1 for other
            // single-article templates and 0 otherwise.
            string cQuery = @"SELECT tPickliste.kPickliste,
	                            tPickliste.kPicklistenVorlage,
	                            tPicklisteStatusAngelegt.dZeitstempel, 
	                            tBenutzer.cName as cBenutzer, 
                                MAX(tBestellung.nPrio) nPriorisiert, 
	                            SUM(ISNULL(tversandart.nExpress,0)) nExpress,
                                CASE WHEN tPicklisteVorlage.nEinArtikelPickliste = 1 THEN CASE WHEN tPicklisteVorlage.nMobilerPacktisch = 1 THEN 2 ELSE 1 END ELSE 0 END AS nEinArtikelPickliste,
	                            CASE tPickliste.kPicklistenVorlage WHEN -1 THEN 'EazyShipping vom WE'
                                                                   WHEN -2 THEN 'Versandbox aus WE gefüllt'
                                                                   ELSE tPicklisteVorlage.cName END as cName,
	                            tPicklisteVorlage.nQuickSlot, 
	                            COUNT(DISTINCT tBestellpos.tBestellung_kBestellung) as nAnzahlAuftraege,
	                            SUM(tPicklistepos.fAnzahl) as nAnzahlPos  
	                            ,tPickliste.nStatus,tPickliste.dGedruckt
                            FROM tPickliste
                            left JOIN tPicklisteStatus tPicklisteStatusAngelegt ON tPicklisteStatusAngelegt.kPicklisteStatus = tPickliste.kPicklisteStatusAngelegt	
                            LEFT JOIN [eazybusiness].[dbo].[tBenutzer] AS tBenutzer ON tBenutzer.kBenutzer = tPicklisteStatusAngelegt.kBenutzer
                            LEFT JOIN tPicklisteVorlage ON tPickliste.kPicklistenVorlage = tPicklisteVorlage.kPicklisteVorlage
                            LEFT JOIN tPicklistePos ON tPicklistePos.kPickliste = tPickliste.kPickliste
                            JOIN tBestellpos ON tBestellpos.kBestellpos = tPicklistePos.kBestellpos
                            JOIN Versand.vBestellPosLieferInfo ON Versand.vBestellPosLieferInfo.kBestellpos = tBestellpos.kBestellpos
                            JOIN tBestellung ON tBestellung.kBestellung = tBestellpos.tBestellung_kBestellung
                            LEFT JOIN tbestellungWMSFreigabe ON tbestellungWMSFreigabe.kBestellung = tBestellung.kBestellung AND tBEstellungWMSFreigabe.nAktiv = 1 and tBestellung.nKomplettAusgeliefert = 0
                            LEFT JOIN tversandart ON tversandart.kVersandArt = tBestellung.tVersandArt_kVersandArt and tBestellung.nKomplettAusgeliefert = 0 ";

            string cWhere = String.Format(@" WHERE tPickliste.kWarenlager = {0} AND isnull(tPickliste.kPicklistenVorlage,0) > 0 AND  tPicklisteVorlage.nEinArtikelPickliste = 1 " +
                                          @" AND tPicklisteVorlage.nMobilerPacktisch = 1 AND tBestellpos.kBestellStueckliste != tBestellpos.kBestellPos ", GlobalWMS.Instance.cylatroWarenlager.kWarenLager);

            // Example: status filter 0 appends nStatus < 40 AND nStatus != 30.
            if (oSearchItem.Get("cbStatus").asInt() == 999)
                cWhere += " AND tPickliste.nStatus < 40 ";
            else if (oSearchItem.Get("cbStatus").asInt() == 0)
                cWhere += " AND tPickliste.nStatus < 40 AND tPickliste.nStatus != 30 ";
            else if (oSearchItem.Get("cbStatus").asInt() == 35)
                cWhere += " AND tPickliste.nStatus < 30 AND tPickliste.dGedruckt IS NOT NULL ";
            else
                cWhere += String.Format(" AND tPickliste.nStatus = {0} ", oSearchItem.Get("cbStatus").asInt());

            switch (oSearchItem.Get("cbPrio").asInt())
            {
                case 1:
                    cWhere += " AND tBestellung.nPrio > 0 ";
                    break;
            }

            switch (oSearchItem.Get("cbUmlagerungen").asInt())
            {
                case 1:
                    cWhere += " AND tBestellung.cType != 'U' ";
                    break;
                case 2:
                    cWhere += " AND tBestellung.cType = 'U' ";
                    break;
            }

            // The join is appended to the query part, which comes before cWhere, so it lands
            // before the WHERE. Single quotes in the filter text are doubled so the text stays
            // inside the quoted literal.
            if (oSearchItem.Get("tbArtikel").asString().Length > 0)
            {
                cQuery += " JOIN tArtikelSpeicher ON tArtikelSpeicher.kArtikel = tBestellpos.tArtikel_kArtikel ";
                cWhere += String.Format(" AND tArtikelSpeicher.cNummer = '{0}' AND tArtikelSpeicher.nAktiv = 1 ", oSearchItem.Get("tbArtikel").asString().Replace("'", "''"));
            }

            if (oSearchItem.Get("tbBestellung").asString().Length > 0)
            {
                // The order number is matched as a prefix.
                cWhere += String.Format(" AND tBestellung.cBestellNr LIKE '{0}%' ", oSearchItem.Get("tbBestellung").asString().Replace("'", "''"));
            }

             // The GROUP BY lists every non-aggregated column of the SELECT, so a new plain column
             // in the SELECT has to be added here as well.
             cWhere += @" GROUP BY tPickliste.kPickliste, tPickliste.kPicklistenVorlage, tPicklisteStatusAngelegt.dZeitstempel, tBenutzer.cName 
                          , tPicklisteVorlage.nQuickSlot ,  tPicklisteVorlage.nEinArtikelPickliste,  tPicklisteVorlage.cName, tPickliste.nStatus, tPicklisteVorlage.cKommentar,tPickliste.dGedruckt,tPicklisteVorlage.nMobilerPacktisch ";

            // The list view receives the full query with kPickliste as the key column.
            lvPicklisten.Initialize(cQuery + cWhere,"kPickliste", 120, true);
        }

        /// <summary>
        /// Gives every template's button a ButtonInfo in Tag and sets its caption. Only templates
        /// that are single-article and meant for the mobile packing table also get the slot icon
        /// and are made visible. Other buttons keep their current visibility, and templates with a
        /// slot outside 1 to 15 are ignored.
        /// </summary>
        private void FillPicklistenVorlagenInQuickView()
        {
            foreach (var oPicklisteVorlage in lPicklisteVorlagenQuickSlot)
            {
                var oButtonInfo = new ButtonInfo
                {
                    kPicklisteVorlage = oPicklisteVorlage.kPicklisteVorlage,
                    Text = oPicklisteVorlage.cName,
                    bIsDruckModus = false
                };

                oPicklisteVorlage.kWarenlager = GlobalWMS.Instance.cylatroWarenlager.kWarenLager;

                switch (oPicklisteVorlage.nQuickSlot)
                {
                    case 1:
                        btnQuick1.Tag = oButtonInfo;
                        btnQuick1.Text = oPicklisteVorlage.cName;
                        // The icon and visibility depend on the template being single-article and
                        // meant for the mobile packing table; the same rule repeats for every
                        // slot.
                        if (oPicklisteVorlage.nEinArtikelPickliste == 1 && oPicklisteVorlage.nMobilerPacktisch == 1)
                        {
                            setEazyIcon(btnQuick1, "pack://application:,,,/WMS;component/Theme/Resources/Status/Slot1MoPack.png");
                            btnQuick1.Visibility = Visibility.Visible;
                        }
                        break;
                    case 2:
                        btnQuick2.Tag = oButtonInfo;
                        btnQuick2.Text = oPicklisteVorlage.cName;
                        if (oPicklisteVorlage.nEinArtikelPickliste == 1 && oPicklisteVorlage.nMobilerPacktisch == 1)
                        {
                            setEazyIcon(btnQuick2, "pack://application:,,,/WMS;component/Theme/Resources/Status/Slot2MoPack.png");
                            btnQuick2.Visibility = Visibility.Visible;
                        }
                        break;
                    case 3:
                        btnQuick3.Tag = oButtonInfo;
                        btnQuick3.Text = oPicklisteVorlage.cName;
                        if (oPicklisteVorlage.nEinArtikelPickliste == 1 && oPicklisteVorlage.nMobilerPacktisch == 1)
                        {
                            setEazyIcon(btnQuick3, "pack://application:,,,/WMS;component/Theme/Resources/Status/Slot3MoPack.png");
                            btnQuick3.Visibility = Visibility.Visible;
                        }
                        break;
                    case 4:
                        btnQuick4.Tag = oButtonInfo;
                        btnQuick4.Text = oPicklisteVorlage.cName;
                        if (oPicklisteVorlage.nEinArtikelPickliste == 1 && oPicklisteVorlage.nMobilerPacktisch == 1)
                        {
                            setEazyIcon(btnQuick4, "pack://application:,,,/WMS;component/Theme/Resources/Status/Slot4MoPack.png");
                            btnQuick4.Visibility = Visibility.Visible;
                        }
                        break;
                    case 5:
                        btnQuick5.Tag = oButtonInfo;
                        btnQuick5.Text = oPicklisteVorlage.cName;
                        if (oPicklisteVorlage.nEinArtikelPickliste == 1 && oPicklisteVorlage.nMobilerPacktisch == 1)
                        {
                            setEazyIcon(btnQuick5, "pack://application:,,,/WMS;component/Theme/Resources/Status/Slot5MoPack.png");
                            btnQuick5.Visibility = Visibility.Visible;
                        }
                        break;
                    case 6:
                        btnQuick6.Tag = oButtonInfo;
                        btnQuick6.Text = oPicklisteVorlage.cName;
                        if (oPicklisteVorlage.nEinArtikelPickliste == 1 && oPicklisteVorlage.nMobilerPacktisch == 1)
                        {
                            setEazyIcon(btnQuick6, "pack://application:,,,/WMS;component/Theme/Resources/Status/Slot6MoPack.png");
                            btnQuick6.Visibility = Visibility.Visible;
                        }
                        break;
                    case 7:
                        btnQuick7.Tag = oButtonInfo;
                        btnQuick7.Text = oPicklisteVorlage.cName;
                        if (oPicklisteVorlage.nEinArtikelPickliste == 1 && oPicklisteVorlage.nMobilerPacktisch == 1)
                        {
                            setEazyIcon(btnQuick7, "pack://application:,,,/WMS;component/Theme/Resources/Status/Slot7MoPack.png");
                            btnQuick7.Visibility = Visibility.Visible;
                        }
                        break;
                    case 8:
                        btnQuick8.Tag = oButtonInfo;
                        btnQuick8.Text = oPicklisteVorlage.cName;
                        if (oPicklisteVorlage.nEinArtikelPickliste == 1 && oPicklisteVorlage.nMobilerPacktisch == 1)
                        {
                            setEazyIcon(btnQuick8, "pack://application:,,,/WMS;component/Theme/Resources/Status/Slot8MoPack.png");
                            btnQuick8.Visibility = Visibility.Visible;
                        }
                        break;
                    case 9:
                        btnQuick9.Tag = oButtonInfo;
                        btnQuick9.Text = oPicklisteVorlage.cName;
                        if (oPicklisteVorlage.nEinArtikelPickliste == 1 && oPicklisteVorlage.nMobilerPacktisch == 1)
                        {
                            setEazyIcon(btnQuick9, "pack://application:,,,/WMS;component/Theme/Resources/Status/Slot9MoPack.png");
                            btnQuick9.Visibility = Visibility.Visible;
                        }
                        break;
                    case 10:
                        btnQuick10.Tag = oButtonInfo;
                        btnQuick10.Text = oPicklisteVorlage.cName;
                        if (oPicklisteVorlage.nEinArtikelPickliste == 1 && oPicklisteVorlage.nMobilerPacktisch == 1)
                        {
                            setEazyIcon(btnQuick10, "pack://application:,,,/WMS;component/Theme/Resources/Status/Slot10MoPack.png");
                            btnQuick10.Visibility = Visibility.Visible;
                        }
                        break;
                    case 11:
                        btnQuick11.Tag = oButtonInfo;
                        btnQuick11.Text = oPicklisteVorlage.cName;
                        if (oPicklisteVorlage.nEinArtikelPickliste == 1 && oPicklisteVorlage.nMobilerPacktisch == 1)
                        {
                            setEazyIcon(btnQuick11, "pack://application:,,,/WMS;component/Theme/Resources/Status/Slot11MoPack.png");
                            btnQuick11.Visibility = Visibility.Visible;
                        }
                        break;
                    case 12:
                        btnQuick12.Tag = oButtonInfo;
                        btnQuick12.Text = oPicklisteVorlage.cName;
                        if (oPicklisteVorlage.nEinArtikelPickliste == 1 && oPicklisteVorlage.nMobilerPacktisch == 1)
                        {
                            setEazyIcon(btnQuick12, "pack://application:,,,/WMS;component/Theme/Resources/Status/Slot12MoPack.png");
                            btnQuick12.Visibility = Visibility.Visible;
                        }
                        break;
                    case 13:
                        btnQuick13.Tag = oButtonInfo;
                        btnQuick13.Text = oPicklisteVorlage.cName;
                        if (oPicklisteVorlage.nEinArtikelPickliste == 1 && oPicklisteVorlage.nMobilerPacktisch == 1)
                        {
                            setEazyIcon(btnQuick13, "pack://application:,,,/WMS;component/Theme/Resources/Status/Slot13MoPack.png");
                            btnQuick13.Visibility = Visibility.Visible;
                        }
                        break;
                    case 14:
                        btnQuick14.Tag = oButtonInfo;
                        btnQuick14.Text = oPicklisteVorlage.cName;
                        if (oPicklisteVorlage.nEinArtikelPickliste == 1 && oPicklisteVorlage.nMobilerPacktisch == 1)
                        {
                            setEazyIcon(btnQuick14, "pack://application:,,,/WMS;component/Theme/Resources/Status/Slot14MoPack.png");
                            btnQuick14.Visibility = Visibility.Visible;
                        }
                        break;
                    case 15:
                        btnQuick15.Tag = oButtonInfo;
                        btnQuick15.Text = oPicklisteVorlage.cName; 
                        if (oPicklisteVorlage.nEinArtikelPickliste == 1 && oPicklisteVorlage.nMobilerPacktisch == 1)
                        {
                            setEazyIcon(btnQuick15, "pack://application:,,,/WMS;component/Theme/Resources/Status/Slot15MoPack.png");
                            btnQuick15.Visibility = Visibility.Visible;
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// Loads the icon from a pack URI and widens the button's left image area. Any exception is
        /// swallowed, so a failure leaves in place whatever steps had already run.
        /// </summary>
        private void setEazyIcon(cylatroButton btnQuick, string cUri)
        {
            try
            {
                var oImage = new BitmapImage();
                oImage.BeginInit();
                oImage.UriSource = new Uri(cUri);
                oImage.EndInit();

                // The left image is widened to twice its original width plus 10. For example, 16
                // becomes 42, and later calls keep it at 42.
                if (!dQuickIconBreiten.ContainsKey(btnQuick))
                    dQuickIconBreiten[btnQuick] = btnQuick.oImageLeft.Width;
                btnQuick.oImageLeft.Width = dQuickIconBreiten[btnQuick] + (dQuickIconBreiten[btnQuick] + 10);
                btnQuick.Image = oImage;

            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Starts a pick list from typed text. Text that is not a number is ignored without a
        /// message, and the list starts only when FindByPickliste returns exactly one entry.
        /// </summary>
        private void StartPickliste(string cPickliste)
        {
            int kPickliste;

            if (!int.TryParse(cPickliste, out kPickliste))
                return;

            var pickliste = cylatroPicklisteList.FindByPickliste(kPickliste);
            if (pickliste.Count == 1)
            {
                StartPickliste(kPickliste);
            }
            else
            {
                showMessageAndHistory(string.Format("Eingegebene Pickliste '{0}' nicht bekannt.", cPickliste), string.Format("Eingegebene Pickliste '{0}' nicht bekannt.", cPickliste), true, MessageType.Error, false);
            }
        }

        /// <summary>
        /// Groups the positions by order: an entry is created for each order's first position, and
        /// its later positions are added to that entry. Example: positions for orders 7, 8, 7 give
        /// two entries in that sequence, order 7 with two picks and order 8 with one. Missing
        /// columns default to 0 or an empty string.
        /// </summary>
        private void InitArtikelPickliste()
        {
            var oPickliste = cylatroPicklisteposList.GetAllPicksForMobilerPacktisch(kAktuellePickliste);

            if (lGlobalPickList == null)
            {
                lGlobalPickList = new List<BestellungsPick>();
            }
            else
            {
                lGlobalPickList.Clear();
            }
            BestellungsPick oPickForOrder;
            foreach (var oPickpos in oPickliste)
            {
                oPickForOrder = null;
                // There is at most one entry per order, because entries are added only when this
                // search finds none.
                foreach (var oGlobalPick in lGlobalPickList.Where(oGlobalPick => oGlobalPick.kBestellung == oPickpos.GetInt32OrDefault("kBestellung", 0)))
                {
                    oPickForOrder = oGlobalPick;
                }

                if (oPickForOrder == null)
                {
                    oPickForOrder = new BestellungsPick(oPickpos.GetInt32OrDefault("kBestellung", 0), kAktuellePickliste);
                    lGlobalPickList.Add(oPickForOrder);
                }

                oPickForOrder.AddArtikelPick(oPickpos.GetInt32OrDefault("kArtikel", 0),
                                  oPickpos.GetInt32OrDefault("kWarenlagerPlatz", 0), oPickpos.GetDecimalOrDefault("fAnzahl", 0),
                                  oPickpos.GetStringOrDefault("cArtNr", ""), oPickpos.GetStringOrDefault("cBarcode", ""), oPickpos.GetStringOrDefault("cName", ""), oPickpos.GetStringOrDefault("cLagerplatz", ""), oPickpos.GetInt32OrDefault("kArtikelBild", 0));
            }
        }
        
        /// <summary>
        /// Shows the cached preview, or collapses the image when nothing is cached.
        /// </summary>
        private void SetArtikelBild(ArtikelPick AktuellArtikelPick)
        {
            if (AktuellArtikelPick.oCachedImage != null)
            {
                oImage.Source = ToBitmapSource((Bitmap)ImageHelper.CreateFromImageData(AktuellArtikelPick.oCachedImage));
                oImage.Visibility = Visibility.Visible;
            }
            else
            {
                oImage.Source = null;
                oImage.Visibility = Visibility.Collapsed;
            }
        }

        /// <summary>
        /// Opens the full-size image, loaded again by image number, when the current pick has one;
        /// for picks without an image the click does nothing.
        /// </summary>
        private void Grid_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            if (AktuelleBestellungsPick.AktuellerPick.kArtikeBild > 0)
            {
                var oBildControl = new ArtikelBildGroß(
                    ToBitmapSource(
                        (Bitmap)
                            ImageHelper.CreateFromImageData(
                                ((IBilddaten)Bild.FindByBildNummerOhneBilddaten(AktuelleBestellungsPick.AktuellerPick.kArtikeBild))
                                    .Bilddaten)));

                GlobalWMS.Instance.MainView.ShowDialog(oBildControl, false, 600, true, ColorMode.Normal);
            }
        }

        /// <summary>
        /// Sort order: by kStueckliste; within that, the parent of a bill of materials first; then
        /// items that are not configuration items before those that are (false sorts before true);
        /// then by display article number. oList is a deferred query, so the list view enumerates
        /// it when it binds and sees the items' state at that time.
        /// </summary>
        private void LoadArtikelListViewWithBestellpackItems(BestellungsPackListe oBestellungsPackListe)
        {
            var oList =
                oBestellungsPackListe.lBestellungsPackItems
                    .OrderBy(n => n.kStueckliste)
                    .ThenBy(n => n.eTyp == BestellungsPackItem.eFreiPosTyp.StücklistenVater ? 0 : 1)
                    .ThenBy(n => n.bIsKonfiArt)
                    .ThenBy(n => n.cAnzeigeArtNr);
                    
                lvArtikel.ItemsSource = new List<BestellungsPackItem>();
                lvArtikel.ItemsSource = oList;
        }

        /// <summary>
        /// Index 0 is a placeholder with value "0" and no ValueObject. It is followed by the active
        /// own shipping methods sorted by name, each carrying its cylatroVersandart as ValueObject.
        /// Several handlers treat index 0 as "no shipping method chosen".
        /// </summary>
        private void InitVersandarten()
        {
            var oVersandarten = new cylatroVersandartList();
            oVersandarten.fillListFromDB("select * from tversandart where nEigeneVersandart = 1 and cAktiv = 'Y' ORDER BY cName", MissingPropertiesMode.Ignore);
            var oDefaultComboItem = new ComboBoxItem(GlobalWMS.Instance.getFehlertext(203000204), "0");
            cbVersandart.Items.Add(oDefaultComboItem);
            foreach (var oVersandart in oVersandarten)
            {
                var oComboItem = new ComboBoxItem(oVersandart.cName, oVersandart.kVersandArt.ToString(), oVersandart);
                cbVersandart.Items.Add(oComboItem);
            }
        }

        /// <summary>
        /// GetHbitmap creates a GDI handle that the runtime does not free, so the finally block
        /// deletes it whether the conversion succeeded or threw. A Win32Exception yields null.
        /// </summary>
        private BitmapSource ToBitmapSource(Bitmap source)
        {
            var ip = source.GetHbitmap();
            BitmapSource bs;
            try
            {
                bs = Imaging.CreateBitmapSourceFromHBitmap(ip, IntPtr.Zero, Int32Rect.Empty,
                    BitmapSizeOptions.FromEmptyOptions());
            }
            catch (Win32Exception)
            {
                bs = null;
            }
            finally
            {
                DeleteObject(ip);
            }
            return bs;
        }

        /// <summary>
        /// Frees the GDI bitmap handle created by GetHbitmap.
        /// </summary>
        [DllImport("gdi32.dll")]
        [return: MarshalAs(UnmanagedType.Bool)]
        private static extern bool DeleteObject(IntPtr hObject);

        /// <summary>
        /// Switches from the overview to the pick and pack mask, with the article and quantity
        /// boxes visible and the shipping box and weight field hidden.
        /// </summary>
        private void InitPickUndPackStartGui()
        {
            tbArtikel.Visibility = System.Windows.Visibility.Visible;
            tbVersand.Visibility = System.Windows.Visibility.Collapsed;
            tbMenge.Visibility = System.Windows.Visibility.Visible;
            tbGewicht.Visibility = System.Windows.Visibility.Collapsed;
            cbVersandart.Visibility = System.Windows.Visibility.Visible;
            PickMaske.Visibility = System.Windows.Visibility.Visible;
            VerpackAktionenMaske.Visibility = System.Windows.Visibility.Visible;
            btVerpacken.Visibility = System.Windows.Visibility.Collapsed;
            btPicken.Visibility = System.Windows.Visibility.Visible;
            PickListenMaske.Visibility = System.Windows.Visibility.Collapsed;
            tbPickliste.Visibility = System.Windows.Visibility.Collapsed;
            cbVersandart.SelectedIndex = 0;
        }

        /// <summary>
        /// Continuation on the UI thread after packing. It hides the overlay and re-enables
        /// navigation and the pack button. An order that is still not fully packed after a split
        /// gets its pack list reloaded so only open positions remain, and LoadNextPick then
        /// continues with that order or moves to the next one.
        /// </summary>
        private void setAfterVerpacken()
        {
            gVerpackstatus.Visibility = Visibility.Collapsed;
            fr.oNaviPresenter.IsEnabled = true;
            btVerpacken.IsEnabled = true;
            // When this changes the index, cbVersandart_SelectionChanged runs, clears the current
            // order's shipping method and hides the weight field, so the next parcel needs a
            // method chosen again.
            cbVersandart.SelectedIndex = 0;
            if (!AktuelleBestellungsPick.bKomplettVerpackt)
            {
                AktuelleBestellungsPick.ReloadAktuelleBestellungsPackliste();
            }
            LoadNextPick();
        }

        /// <summary>
        /// Callable from the worker thread; Invoke waits for the UI thread, and the bar changes
        /// only while the overlay is visible.
        /// </summary>
        private void setVerpackstatus(int nPercent, string cText)
        {
            this.Dispatcher.Invoke(() =>
            {
                if (gVerpackstatus.Visibility == Visibility.Visible)
                {
                    pbText.Text = cText; pbVerpackstatus.Value = nPercent;
                }
            });
        }

        /// <summary>
        /// Runs on a worker thread. The booking is tried up to ten times while it returns a
        /// negative value; results -5, -5, 0 mean three attempts. Only 0 goes on to parcels and
        /// documents. A value still negative after ten tries, or any positive value, goes to the
        /// error branch.
        /// </summary>
        private void verpackenStart(int kPickliste, int kBestellung)
        {
            var lDebugListe = new List<string>();
            try
            {
                setVerpackstatus(40, "Artikel werden gebucht...");
                lDebugListe.Add("Start verpacken_Click");
                int nRetVal = -1;
                for (int i = 0; nRetVal < 0 && i < 10; i++)
                {
                    nRetVal = PickeUndVerpackeInDB(kBestellung, kPickliste);
                }

                if (nRetVal == 0)
                {
                    MakePaketeUndDruck(kBestellung);
                    GlobalWMS.Instance.unlockVersand();
                    // The order counts as fully packed only when its pack list reports CanPack;
                    // after a split it stays open and setAfterVerpacken reloads it.
                    if (AktuelleBestellungsPick.AktuelleBestellungsPackListe.CanPack())
                        AktuelleBestellungsPick.bKomplettVerpackt = true;
                }
                else
                {
                    string cErrorDB = "";
                    // For this one return code the text comes from the last database error.
                    // Otherwise, or when that text is empty, a generic message with the number is
                    // used.
                    if (nRetVal == -203009999)
                    {
                        cErrorDB = zenreNo.GetLastDBErrorFromEazyshipping();
                    }
                    if (cErrorDB.Length == 0)
                        cErrorDB = String.Format("Fehler aus der Datenbank beim Verpacken. Nummer: {0}", nRetVal);

                    lDebugListe.Add(cErrorDB);
                    // The error dialog is shown on the UI thread, and the shipment lock is
                    // released there as well.
                    this.Dispatcher.Invoke(() =>
                    {
                        showMessageAndHistory(cErrorDB, cErrorDB, true, MessageType.Error, true);
                        cErrorDB += " ==> Es wurde nicht verpackt. Die Bestellung ist wieder auf dem Zustand vor dem Verpacken. Bitte an Admin wenden.";
                        var oMessageForm = new cylatroMessageControl();
                        oMessageForm.InitControl(cylatroMessageControl.ControlMode.Hinweis, "Fehler beim Verpacken", cErrorDB, null, null, "", "", "");
                        fr.ShowDialog(oMessageForm, false, 300, true, ColorMode.Normal);
                        GlobalWMS.Instance.unlockVersand();
                    });
                }

            }
            catch (Exception ex)
            {
                // Any exception from the steps above is reported on the UI thread with the debug
                // list attached.
                this.Dispatcher.Invoke(() =>
                {
                    ex.AddDebugInformation("Debugliste", lDebugListe);
                    cylatroErrorHandler.Show(GlobalWMS.Instance.getFehlertext(202000088), GlobalWMS.Instance.getFehlertext(203000214), ex);
                });
            }
        }

        /// <summary>
        /// Existing pack items of this order and pick list are deleted first, so each attempt of
        /// the retry loop starts from an empty state. Items with extra data are saved together with
        /// their data rows, and free positions are saved separately. InBoxLegen returns 0 on
        /// success or an error code, and the note text depends on whether the order is an outgoing
        /// transfer.
        /// </summary>
        private int PickeUndVerpackeInDB(int kBestellung, int kPickliste)
        {
            if (cylatroWmspackitemList.CheckIfAnyFromBestellung(kBestellung, kPickliste))
            {
                cylatroWmspackitemList.DeleteAllFromBestellung(kBestellung, kPickliste);
            }
            if (AktuelleBestellungsPick.AktuelleBestellungsPackListe.HasItemData())
            {
                SavePackItemsWithDataItems(AktuelleBestellungsPick.AktuelleBestellungsPackListe.lBestellungsPackItems);
            }
            else
            {
                SavePackItems(AktuelleBestellungsPick.AktuelleBestellungsPackListe.lBestellungsPackItems);
            }
            SaveFreiPosPackItems(AktuelleBestellungsPick.AktuelleBestellungsPackListe.lBestellungsPackItems);
            var cVermerk = AktuelleBestellungsPick.AktuelleBestellungsPackListe.kUmlagerung > 0 ? "Ausgehende Umlagerung mit mobilem Packtisch" : "Versand mit mobilem Packtisch";
            return AktuelleBestellungsPick.AktuelleBestellungsPackListe.InBoxLegen(kPickliste, GlobalWMS.Instance.AngemeldeterBenutzer.kBenutzer, kBestellung, GlobalWMS.Instance.cylatroWarenlager.kWarenLager, cVermerk, VerpackModus.Packtisch);
        }

        /// <summary>
        /// Created once. The timer ticks every second at input priority and refocuses the scan
        /// boxes only while the global current view is the mobile packing table.
        /// </summary>
        private void StartKeepArtikelFocusTask()
        {
            if (_keepArtikelFocusTask == null)
            {
                _keepArtikelFocusTask = new DispatcherTimer(DispatcherPriority.Input) { Interval = new TimeSpan(0, 0, 0, 1) };
                _keepArtikelFocusTask.Tick += (sender, args) =>
                {
                    if (GlobalWMS.Instance.CurrentView == WMS.Core.Hilfsklassen.Views.MobilerPacktisch)
                    {
                        setArtikelFocus();
                    }
                };
                _keepArtikelFocusTask.Start();
            }
        }

        /// <summary>
        /// Focus is left alone while the operator is on one of these buttons, a numpad or the
        /// shipping dropdown is open, or an overlay is visible, so the timer does not pull focus
        /// away in the middle of input.
        /// </summary>
        private void setArtikelFocus()
        {
            if (!btZurückstellen.IsFocused &&
                !btSplitten.IsFocused &&
                tbMenge.oNumpad.Visibility != Visibility.Visible &&
                tbGewicht.oNumpad.Visibility != Visibility.Visible &&
                !cbVersandart.IsDropDownOpen &&
                !IsOverlayVisible &&
                !btPickliste.IsFocused &&
                !btPicken.IsFocused &&
                !btVerpacken.IsFocused &&
                !btPaketPlus.IsFocused &&
                !btPaketMinus.IsFocused)
            {
                SetFocusToArtikelOrVersand();
            }
        }

        /// <summary>
        /// Adds the parcel being packed now, with the current shipping method and weight text. An
        /// entry without a shipping method is reused with its own number; otherwise the new parcel
        /// gets the highest number plus one, so parcels 1 and 2 give 3. The order's shipping method
        /// must be set, which checkIfVersandAndGewichtSet ensures before packing.
        /// </summary>
        private void erweitereListviewMitNeuemPaket()
        {
            var oVersandart = AktuelleBestellungsPick.AktuelleBestellungsPackListe.oVersandart;
            int nCounter = 0;
            PaketeInfo oFreierPaketInfo = null;
            foreach (var oObjekt in Pakete)
            {
                if (oObjekt.cCounter > nCounter)
                    nCounter = oObjekt.cCounter;

                if (oObjekt.oVersandart == null)
                {
                    oFreierPaketInfo = oObjekt;
                    nCounter = oObjekt.cCounter;
                    // The break right after Remove is needed, because continuing to enumerate a
                    // modified collection throws.
                    Pakete.Remove(oObjekt);
                    break;
                }
            }

            if (oFreierPaketInfo != null)
            {
                oFreierPaketInfo.cName = string.Format("{1} {0}", oFreierPaketInfo.cCounter, GlobalWMS.Instance.getFehlertext(203000215));
                oFreierPaketInfo.cGewicht = tbGewicht.Text.Trim();
                oFreierPaketInfo.cCounter = nCounter;
                oFreierPaketInfo.cVersandart = oVersandart.cName;
                oFreierPaketInfo.oVersandart = oVersandart;
                Pakete.Add(oFreierPaketInfo);
                PushHistory(string.Format(GlobalWMS.Instance.getFehlertext(203000118), oFreierPaketInfo.cName, oFreierPaketInfo.cGewicht, oFreierPaketInfo.cVersandart), DateTime.Now, zenreNo.Typ.PickListe);
            }
            else
            {
                var oObjekt = new PaketeInfo { cName = string.Format("{1} {0}", nCounter + 1, GlobalWMS.Instance.getFehlertext(203000215)), cCounter = nCounter + 1, cGewicht = tbGewicht.Text.Trim(), cVersandart = oVersandart.cName, oVersandart = oVersandart };
                PushHistory(string.Format(GlobalWMS.Instance.getFehlertext(203000118), oObjekt.cName, oObjekt.cGewicht, oVersandart.cName), DateTime.Now, zenreNo.Typ.PickListe);
                Pakete.Add(oObjekt);
            }
        }

        #region SetFocus

        /// <summary>
        /// The shipping box takes priority because it is visible only in the pack stage; when
        /// neither box can take focus, nothing happens.
        /// </summary>
        private void SetFocusToArtikelOrVersand()
        {
            if (tbVersand.Visibility == System.Windows.Visibility.Visible)
            {
                tbVersand.SetFocus();
            }
            else if (tbArtikel.IsEnabled)
            {
                tbArtikel.SetFocus();
            }
        }

        #endregion

        #region DBSave

        /// <summary>
        /// Inserts the stored pack item of each packed free position of the listed types as a new
        /// row. Items without a stored pack item are skipped, and WMS articles are saved by the
        /// other two methods.
        /// </summary>
        private void SaveFreiPosPackItems(List<BestellungsPackItem> lBestellungsPackItems)
        {
            var lFreipos = lBestellungsPackItems.Where(o => o.fAnzahlGepackt > 0
                                               && (o.eTyp == BestellungsPackItem.eFreiPosTyp.EbayFremdangebot ||
                                                o.eTyp == BestellungsPackItem.eFreiPosTyp.FreiPos ||
                                                o.eTyp == BestellungsPackItem.eFreiPosTyp.Geschenckverpackung ||
                                                o.eTyp == BestellungsPackItem.eFreiPosTyp.InaktivArtikel ||
                                                o.eTyp == BestellungsPackItem.eFreiPosTyp.OhneLagerbestand ||
                                                o.eTyp == BestellungsPackItem.eFreiPosTyp.VariationsArtikel)).ToList();

            var oWmspackitemlist = new cylatroWmspackitemList();

            foreach (var oBestellungsPackListe in lFreipos)
            {
                if (oBestellungsPackListe.oWmspackitem != null)
                    oWmspackitemlist.Add(oBestellungsPackListe.oWmspackitem);
            }

            oWmspackitemlist.insertInDB();
        }

        /// <summary>
        /// For packed WMS articles, the quantity to save is first set to the packed amount. Each
        /// item is then saved before its data rows, because the rows need the key that Save assigns
        /// to kWMSPackItem.
        /// </summary>
        private void SavePackItemsWithDataItems(List<BestellungsPackItem> lBestellungsPackItems)
        {
            var lWmsPackItems = lBestellungsPackItems
                .Where(o => o.fAnzahlGepackt > 0 && o.eTyp == BestellungsPackItem.eFreiPosTyp.WMSArtikel)
                .ToList();

            foreach (var oWmsPackItem in lWmsPackItems)
                oWmsPackItem.oWmspackitem.fMenge = oWmsPackItem.fAnzahlGepackt;

            foreach (var oWmsPackItem in lWmsPackItems)
            {
                if (oWmsPackItem.oWmspackitem != null && oWmsPackItem.eTyp == BestellungsPackItem.eFreiPosTyp.WMSArtikel)
                {
                    oWmsPackItem.oWmspackitem.Save();

                    if (oWmsPackItem.lWmspackitemdataListe.Count > 0)
                    {
                        foreach (var oWmsPacldata in oWmsPackItem.lWmspackitemdataListe)
                        {
                            oWmsPacldata.kWMSPackItem = oWmsPackItem.oWmspackitem.kWMSPackItem;
                        }
                        oWmsPackItem.lWmspackitemdataListe.insertInDB();
                    }
                }
            }
        }

        /// <summary>
        /// Builds new pack item rows from article, order, pick list and packed quantity only, and
        /// inserts them all in one call.
        /// </summary>
        private void SavePackItems(List<BestellungsPackItem> lBestellungsPackItems)
        {
            var lWmspackitems = new List<cylatroWmspackitem>();

            var lWmsPackItems = lBestellungsPackItems
                .Where(o => o.fAnzahlGepackt > 0 && o.eTyp == BestellungsPackItem.eFreiPosTyp.WMSArtikel)
                .ToList();

            foreach (var oWmsPackItem in lWmsPackItems)
            {
                var oPackItem = new cylatroWmspackitem();
                oPackItem.kArtikel = oWmsPackItem.oWmspackitem.kArtikel;
                oPackItem.kBestellung = oWmsPackItem.oWmspackitem.kBestellung;
                oPackItem.kPickliste = oWmsPackItem.oWmspackitem.kPickliste;
                oPackItem.fMenge = oWmsPackItem.fAnzahlGepackt;
                lWmspackitems.Add(oPackItem);
            }

            var oWmspackitemlist = new cylatroWmspackitemList();
            oWmspackitemlist.AddRange(lWmspackitems);
            oWmspackitemlist.insertInDB();
        }

        #endregion

        #region Artikelfunktionen

        /// <summary>
        /// Only orders in the pick list that are not yet fully packed are counted. Skipping needs
        /// at least two.
        /// </summary>
        private void AktuelleBestellungZurückstellen()
        {
            // Moves the current order to the end, so LoadNextPick(true) picks the first order not
            // fully packed, which is now another one. Example: A, B, C with A current become B, C,
            // A, and B is next. The skipped order keeps its pack list with everything scanned so
            // far.
            if (lGlobalPickList.Count(o => !o.bKomplettVerpackt) > 1)
            {
                ShowMessage(string.Format("Auftrag {0} wurde übersprungen.", AktuelleBestellungsPick.AktuelleBestellungsPackListe.oBestellung.cBestellNr), MessageType.Success, true);
                PushHistory(string.Format("Auftrag {0} wurde übersprungen.", AktuelleBestellungsPick.AktuelleBestellungsPackListe.oBestellung.cBestellNr), DateTime.Now, zenreNo.Typ.PickListe);
                lGlobalPickList.Remove(AktuelleBestellungsPick);
                lGlobalPickList.Add(AktuelleBestellungsPick);

                LoadNextPick(true);
            }
            else
            {
                ShowMessage("Auftrag ist einziger in der Pickliste.", MessageType.Error, true);
                PushHistory("Auftrag ist einziger in der Pickliste.", DateTime.Now, zenreNo.Typ.PickListe);
            }
        }

        private void bMinusArtikel_Click(object sender, RoutedEventArgs e)
        {
            AlterArtikel(false);
        }

        private void bPlusArtikel_Click(object sender, RoutedEventArgs e)
        {
            AlterArtikel(true);
        }

        /// <summary>
        /// Works on the item selected in lvArtikel, which must exist. Plus fills the gap up to the
        /// maximum and minus removes everything packed: with a maximum of 5 and 2 packed, plus adds
        /// 3 and minus removes 2. The follow-up check passes quantity 0, so the pick positions do
        /// not change.
        /// </summary>
        private void AlterArtikel(bool Addieren)
        {
            var oitem = (BestellungsPackItem)lvArtikel.SelectedItem;
            if (Addieren)
            {
                oitem.FillWithMenge(Convert.ToDecimal(oitem.fMaxAnzahl) - Convert.ToDecimal(oitem.fAnzahlGepackt));
            }
            else
            {
                oitem.SubstractMenge(Convert.ToDecimal(oitem.fAnzahlGepackt));
            }
            checkUndAktualisiereBestellung();
        }
        private void Button_GotFocus(object sender, System.Windows.RoutedEventArgs e)
        {
        }
        #endregion

        #region Artikelchecks

        /// <summary>
        /// Runs only while HasOnlyOneOrZeroArtScanned holds for the input. Without a shipping
        /// method it just shows the combo; with one, it selects the method and shows the weight
        /// field according to that method's weighing rule.
        /// </summary>
        private void CheckAndSetVersandUndGewicht(string cScanInput = "")
        {
            if (AktuelleBestellungsPick.AktuelleBestellungsPackListe.HasOnlyOneOrZeroArtScanned(cScanInput))
            {
                if (AktuelleBestellungsPick.AktuelleBestellungsPackListe.oVersandart == null)
                {
                    cbVersandart.Visibility = System.Windows.Visibility.Visible;
                    return;
                }

                SetVersandartCombobox(AktuelleBestellungsPick.AktuelleBestellungsPackListe.oVersandart);

                if (AktuelleBestellungsPick.AktuelleBestellungsPackListe.oVersandart != null && AktuelleBestellungsPick.AktuelleBestellungsPackListe.oVersandart.nVerwiegePflicht != cylatroVersandart.VersandartVerwiegepflichtTypes.KeineVerwiegung)
                {
                    switch (AktuelleBestellungsPick.AktuelleBestellungsPackListe.oVersandart.nVerwiegePflicht)
                    {
                        case cylatroVersandart.VersandartVerwiegepflichtTypes.MitBerechnet:
                            showGewichtFeldMitBerechnetenWerten(AktuelleBestellungsPick.AktuelleBestellungsPackListe);
                            break;
                        case cylatroVersandart.VersandartVerwiegepflichtTypes.OhneBerechnet:
                            showGewichtFeldOhneBerechnetenWerten(AktuelleBestellungsPick.AktuelleBestellungsPackListe);
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// Fills the weight only when the field is empty or hidden. The first time, the value is
        /// the order weight plus the method's extra weight (1.2 + 0.3 = 1.5) and is stored in Text
        /// and Tag; a result within EPSILON of 0 leaves the field empty. Later calls restore the
        /// value from Tag, which PaketHinzufuegen lowers for each parcel.
        /// </summary>
        private void showGewichtFeldMitBerechnetenWerten(BestellungsPackListe oBestellungsPackListe, bool bFocusGewicht = false)
        {
            if (string.IsNullOrWhiteSpace(tbGewicht.Text) || tbGewicht.Visibility != System.Windows.Visibility.Visible)
            {
                if (tbGewicht.Tag == null || string.IsNullOrWhiteSpace(tbGewicht.Tag.ToString()))
                {
                    double dgewicht = (oBestellungsPackListe.fGesammtGewichtAuftrag + (AktuelleBestellungsPick.AktuelleBestellungsPackListe.oVersandart != null ? AktuelleBestellungsPick.AktuelleBestellungsPackListe.oVersandart.fZusatzGewicht : 0));
                    tbGewicht.Text = (Math.Abs(dgewicht - 0.0) < GlobalWMS.Instance.EPSILON) ? "" : dgewicht.ToString();
                    tbGewicht.Tag = tbGewicht.Text;
                }
                else
                {
                    tbGewicht.Text = tbGewicht.Tag.ToString();
                }
                tbGewicht.Visibility = System.Windows.Visibility.Visible;
            }

            if (bFocusGewicht)
            {
                fr.SetFocus(tbGewicht);
            }
            ShowMessage(GlobalWMS.Instance.getFehlertext(203000054), MessageType.Warning, false);
        }

        /// <summary>
        /// Defaults to "0", which checkIfVersandAndGewichtSet rejects, so the operator has to type
        /// a weight before packing.
        /// </summary>
        private void showGewichtFeldOhneBerechnetenWerten(BestellungsPackListe oBestellungsPackListe, bool bFocusGewicht = false)
        {
            if (string.IsNullOrWhiteSpace(tbGewicht.Text) || tbGewicht.Visibility != System.Windows.Visibility.Visible)
            {
                if (tbGewicht.Tag == null || string.IsNullOrWhiteSpace(tbGewicht.Tag.ToString()))
                {
                    tbGewicht.Text = ("0");
                    tbGewicht.Tag = tbGewicht.Text;
                }
                else
                {
                    tbGewicht.Text = tbGewicht.Tag.ToString();
                }
                tbGewicht.Visibility = System.Windows.Visibility.Visible;
            }

            if (bFocusGewicht)
            {
                fr.SetFocus(tbGewicht);
            }
            ShowMessage(GlobalWMS.Instance.getFehlertext(203000054), MessageType.Warning, false);
        }

        /// <summary>
        /// A null method leaves the combo as it is. Selecting the matching item raises
        /// SelectionChanged, which keeps the pack list's method when the ids agree. The combo
        /// becomes visible whether or not a match was found.
        /// </summary>
        private void SetVersandartCombobox(cylatroVersandart oVersandart)
        {
            if (oVersandart == null)
            {
                return;
            }

            bool bVersandartFound = false;
            foreach (var oItem in cbVersandart.Items.Cast<ComboBoxItem>().Where(oItem => oItem.Value == oVersandart.kVersandArt.ToString()))
            {
                bVersandartFound = true;
                cbVersandart.SelectedIndex = cbVersandart.Items.IndexOf(oItem);
                cbVersandart.Visibility = System.Windows.Visibility.Visible;
                break;
            }
            if (!bVersandartFound)
            {
                cbVersandart.Visibility = System.Windows.Visibility.Visible;
            }
        }


        private void SetFocusAfterArtikelScan()
        {
            switch (eFocusedAfterScan)
            {
                case FocusedAfterScan.Artikel:
                    fr.SetFocus(tbArtikel);
                    break;
                case FocusedAfterScan.Gewicht:
                    tbGewicht.TextBox.SelectAll();
                    fr.SetFocus(tbGewicht);
                    break;
                case FocusedAfterScan.Versandart:
                    fr.SetFocus(cbVersandart);
                    break;
                default:
                    break;
            }
        }
        #endregion

        #region Errorhandling

        /// <summary>
        /// Maps an error code to its message; KeineFehler and codes not listed show nothing.
        /// ScanAlsMenge is shown as a warning, LoeschungErfolgreich as a success and the rest as
        /// errors. The article box is enabled and focused in every case.
        /// </summary>
        private void ShowScanFehler(BestellungsPackListe.eCheckArtikelErrors eCheckArtikelErrors)
        {
            switch (eCheckArtikelErrors)
            {
                case BestellungsPackListe.eCheckArtikelErrors.WrongArtikel:
                    showMessageAndHistory("Sie haben den falschen Artikel gescannt.", "Sie haben den falschen Artikel gescannt.", true, MessageType.Error, false);
                    break;
                case BestellungsPackListe.eCheckArtikelErrors.MengeZuGroß:
                    showMessageAndHistory(GlobalWMS.Instance.getFehlertext(203000162), GlobalWMS.Instance.getFehlertext(203000162), true, MessageType.Error, false);
                    break;
                case BestellungsPackListe.eCheckArtikelErrors.BestWMSGesperrt:
                    showMessageAndHistory(GlobalWMS.Instance.getFehlertext(203000157), "", true, MessageType.Error, false);
                    break;
                case BestellungsPackListe.eCheckArtikelErrors.SplittErrorAuftrHatRechnung:
                    showMessageAndHistory(GlobalWMS.Instance.getFehlertext(203000699), "", true, MessageType.Error, false);
                    break;
                case BestellungsPackListe.eCheckArtikelErrors.SplittErrorAuftragNichtVollInPL:
                    showMessageAndHistory(GlobalWMS.Instance.getFehlertext(203000472), "", true, MessageType.Error, false);
                    break;
                case BestellungsPackListe.eCheckArtikelErrors.SplittErrorKonfiOderStueckList:
                    showMessageAndHistory(GlobalWMS.Instance.getFehlertext(203000476), "", true, MessageType.Error, false);
                    break;
                case BestellungsPackListe.eCheckArtikelErrors.ArtikelNichtEindeutig:
                    showMessageAndHistory("Die Eingabe konnte einen Artikel nicht eindeutig zugeordnet werden.", "", true, MessageType.Error, false);
                    break;
                case BestellungsPackListe.eCheckArtikelErrors.ArtikelNichtInPickliste:
                    showMessageAndHistory("Artikel in Pickliste nicht vorhanden.", "", true, MessageType.Error, false);
                    break;
                case BestellungsPackListe.eCheckArtikelErrors.KeineSerNoEingegeben:
                    showMessageAndHistory(GlobalWMS.Instance.getFehlertext(203000052), "", true, MessageType.Error, false);
                    break;
                case BestellungsPackListe.eCheckArtikelErrors.KeineChargeEingegeben:
                    showMessageAndHistory(GlobalWMS.Instance.getFehlertext(203000050), "", true, MessageType.Error, false);
                    break;
                case BestellungsPackListe.eCheckArtikelErrors.KeineMHDEingegeben:
                    showMessageAndHistory(GlobalWMS.Instance.getFehlertext(203000051), "", true, MessageType.Error, false);
                    break;
                case BestellungsPackListe.eCheckArtikelErrors.MHDUngültig:
                    showMessageAndHistory(GlobalWMS.Instance.getFehlertext(203000048), "", true, MessageType.Error, false);
                    break;
                case BestellungsPackListe.eCheckArtikelErrors.ChargeUngültig:
                    showMessageAndHistory(GlobalWMS.Instance.getFehlertext(203000047), "", true, MessageType.Error, false);
                    break;
                case BestellungsPackListe.eCheckArtikelErrors.ScanAlsMenge:
                    showMessageAndHistory(GlobalWMS.Instance.getFehlertext(203000713), "", true, MessageType.Warning, true);
                    break;
                case BestellungsPackListe.eCheckArtikelErrors.UmbuchungsPlatzUngueltig:
                    showMessageAndHistory("Auf diesen Platz kann aktuell aufgrund der MHD bzw. Charge nicht umgelagert werden.", "", true, MessageType.Error, false);
                    break;
                case BestellungsPackListe.eCheckArtikelErrors.LoeschungErfolgreich:
                    showMessageAndHistory("Artikel erfolgreich umgelagert und von Pickliste gelöscht.", "", true, MessageType.Success, false);
                    break;
                case BestellungsPackListe.eCheckArtikelErrors.UngueltigeMenge:
                    showMessageAndHistory("Bitte gültige Menge der Artikel angeben.", "", true, MessageType.Error, false);
                    break;
            }

            setFocusAndEnableArtikel();
        }

        /// <summary>
        /// A blank history text falls back to the message itself.
        /// </summary>
        private void showMessageAndHistory(string cMessage, string cHistoryText = "", bool IsScanFehlerMeldung = false, MessageType eMessageType = MessageType.Error, bool bWriteLog = true)
        {
            ShowMessage(cMessage, eMessageType, IsScanFehlerMeldung);
            PushHistory((String.IsNullOrWhiteSpace(cHistoryText) ? cMessage : cHistoryText), DateTime.Now, zenreNo.Typ.PickListe, bWriteLog);
        }

        private void setFocusAndEnableArtikel()
        {
            tbArtikel.IsEnabled = true;
            tbArtikel.SetFocus();
        }

        #endregion

        #region DataLoad

        private cylatroWarenlagereingangList loadChargenList(int kArtikel, int kPickliste)
        {
            var oWareneingangChargenList = new cylatroWarenlagereingangList();
            oWareneingangChargenList.getChargenList(kArtikel, kPickliste, GlobalWMS.Instance.cylatroWarenlager.kWarenLager);
            return oWareneingangChargenList;
        }

        private cylatroWarenlagereingangList loadMhdList(int kArtikel, int kPickliste, string cCharge)
        {
            var oWareneingangMhdList = new cylatroWarenlagereingangList();
            oWareneingangMhdList.getMhdList(kArtikel, kPickliste, GlobalWMS.Instance.cylatroWarenlager.kWarenLager, cCharge);
            return oWareneingangMhdList;
        }
        #endregion

        #region Artikel/Checks

        /// <summary>
        /// Treats a wrong or unknown article as a quantity when the quantity box is visible, the
        /// input parses as a float, and the input is short: under 5 characters, or under 10 with a
        /// comma or dot. Example: "12" and "2,5" become the quantity, while "123456" stays an
        /// article error.
        /// </summary>
        private BestellungsPackListe.eCheckArtikelErrors CheckAndSetInputAsMenge(string cInputArtikel, BestellungsPackListe.eCheckArtikelErrors eCheckArtikelErrors)
        {
            if (eCheckArtikelErrors == BestellungsPackListe.eCheckArtikelErrors.ArtikelNichtInPickliste || eCheckArtikelErrors == BestellungsPackListe.eCheckArtikelErrors.WrongArtikel)
            {
                float menge;
                if (tbMenge.Visibility == System.Windows.Visibility.Visible && (float.TryParse(cInputArtikel, out menge)))
                {
                    if (cInputArtikel.Length < 5 || (cInputArtikel.Length < 10 && (cInputArtikel.Contains(",") || cInputArtikel.Contains("."))))
                    {
                        tbMenge.Text = cInputArtikel;
                        eCheckArtikelErrors = BestellungsPackListe.eCheckArtikelErrors.ScanAlsMenge;
                    }
                }
            }
            return eCheckArtikelErrors;
        }

        /// <summary>
        /// rest_max sums the batch quantity over all rows of the batch, and gepickt is what this
        /// pack list already holds. With exactly one row for the batch, the place limit is checked
        /// too and, on success, the quantity is recorded for that place. Example: a total of 10
        /// with 8 already picked and an input of 3 gives 11 &gt; 10 and fails.
        /// </summary>
        private bool checkIfChargeValid(cylatroWarenlagereingangList oWareneingangChargenList, string cCharge, int kArtikel, decimal fMenge)
        {
            decimal rest_max = oWareneingangChargenList.Where(oWarenlagereingang => oWarenlagereingang.cChargenNr == cCharge).Sum(oWarenlagereingang => oWarenlagereingang.GetDecimalOrDefault("fChargenMenge", 0));
            decimal gepickt = AktuelleBestellungsPick.AktuelleBestellungsPackListe.GetMengeOfChargenForArtikel(kArtikel, cCharge);

            var nLagerplaetze = oWareneingangChargenList.Where(oWarenlagereingang => oWarenlagereingang.cChargenNr == cCharge).Select(oWarenlagereingang => oWarenlagereingang.GetInt32OrDefault("Platz", -1));
            // Count() counts matching rows, not distinct places.
            if (nLagerplaetze.Count() == 1)
            {
                var kWarenlagerplatz = nLagerplaetze.FirstOrDefault();
                decimal gepickt_pro_platz = AktuelleBestellungsPick.AktuelleBestellungsPackListe.getErfasstePlatzMengeFromArtikelCharge(kArtikel, kWarenlagerplatz);
                decimal rest_pro_platz = oWareneingangChargenList.Where(oWarenlagereingang => oWarenlagereingang.GetInt32OrDefault("Platz", -1) == kWarenlagerplatz).Max(oWarenlagereingang => oWarenlagereingang.GetDecimalOrDefault("MaxAnzahlVonPlatz", 0));

                // Fails when the place would exceed its limit or the batch its total; otherwise
                // the place quantity is recorded before returning true.
                if (gepickt_pro_platz + fMenge > rest_pro_platz || rest_max < gepickt + fMenge)
                {
                    return false;
                }
                else
                {
                    AktuelleBestellungsPick.AktuelleBestellungsPackListe.SavePlatzMengeChargen(kArtikel, kWarenlagerplatz, fMenge);
                    return true;
                }
            }
            else
            {
                // With several rows for the batch, no place is recorded and only the total counts.
                return rest_max >= gepickt + fMenge;
            }
        }

        /// <summary>
        /// Applies the same rules as checkIfChargeValid to best-before dates; the batch passed in
        /// narrows the amount already picked.
        /// </summary>
        private bool checkIfMhdValid(cylatroWarenlagereingangList oWareneingangMhdList, string cMhd, int kArtikel, decimal fMenge, string cCharge)
        {
            decimal rest_max = oWareneingangMhdList.Where(oWarenlagereingang => oWarenlagereingang.GetStringOrDefault("cMhd", null) == cMhd).Sum(oWarenlagereingang => oWarenlagereingang.GetDecimalOrDefault("fMhdMenge", 0));
            decimal gepickt = AktuelleBestellungsPick.AktuelleBestellungsPackListe.GetMengeOfMHDForArtikel(kArtikel, cMhd, cCharge);

            var nLagerplaetze = oWareneingangMhdList.Where(oWarenlagereingang => oWarenlagereingang.GetStringOrDefault("cMhd", null) == cMhd).Select(oWarenlagereingang => oWarenlagereingang.GetInt32OrDefault("Platz", -1));
            if (nLagerplaetze.Count() == 1)
            {
                var kWarenlagerplatz = nLagerplaetze.FirstOrDefault();
                decimal gepickt_pro_platz = AktuelleBestellungsPick.AktuelleBestellungsPackListe.getErfasstePlatzMengeFromArtikelMhd(kArtikel, kWarenlagerplatz);
                decimal rest_pro_platz = oWareneingangMhdList.Where(oWarenlagereingang => oWarenlagereingang.GetInt32OrDefault("Platz", -1) == kWarenlagerplatz).Max(oWarenlagereingang => oWarenlagereingang.GetDecimalOrDefault("MaxAnzahlVonPlatz", 0));

                if (gepickt_pro_platz + fMenge > rest_pro_platz || rest_max < gepickt + fMenge)
                {
                    return false;
                }
                else
                {
                    AktuelleBestellungsPick.AktuelleBestellungsPackListe.SavePlatzMengeMhd(kArtikel, kWarenlagerplatz, fMenge);
                    return true;
                }
            }
            else
            {
                return rest_max >= gepickt + fMenge;
            }
        }

        /// <summary>
        /// With pick-by-light on, removes all of the user's records and then creates new ones for
        /// the pick list's places.
        /// </summary>
        public void CreatePickByLightForPicklistePlaetze(int kPickliste)
        {
            if (cylatroOptions.PickByLight)
            {
                var oBylightList = cylatroWmsbylightList.FindByBenutzer(GlobalWMS.Instance.AngemeldeterBenutzer.kBenutzer);
                oBylightList.deleteInDB(true);
                cylatroWmsbylightList.CreateForPicklistePlaetze(kPickliste, GlobalWMS.Instance.AngemeldeterBenutzer.kBenutzer);
            }
        }

        /// <summary>
        /// cCharge stays null unless the batch is valid. An empty string from the dialog means
        /// nothing was entered, and any other value is checked by checkIfChargeValid.
        /// </summary>
        private BestellungsPackListe.eCheckArtikelErrors CheckCharge(int kArtikel, int kPickliste, double fInputMenge, out string cCharge)
        {
            cCharge = null;
            var oSelectFromListForm = new cylatroSelectFromListviewControl();

            var oWareneingangChargenList = loadChargenList(kArtikel, kPickliste);

            oSelectFromListForm.InitControl(cylatroSelectFromListviewControl.ControlMode.StringAuswahl, oWareneingangChargenList,
                                                "cChargenNr", GlobalWMS.Instance.getFehlertext(203000205), GlobalWMS.Instance.getFehlertext(203000206), GlobalWMS.Instance.getFehlertext(203000207), "", "", "", "", true);

            fr.ShowDialog(oSelectFromListForm, false, 600, true, ColorMode.Normal);

            // A null value passes this check and goes on to checkIfChargeValid.
            if (oSelectFromListForm.cValue != null && oSelectFromListForm.cValue.Length == 0)
            {
                return BestellungsPackListe.eCheckArtikelErrors.KeineChargeEingegeben;
            }
            if (!checkIfChargeValid(oWareneingangChargenList, oSelectFromListForm.cValue, kArtikel, (decimal)fInputMenge))
            {
                return BestellungsPackListe.eCheckArtikelErrors.ChargeUngültig;
            }
            else
            {
                cCharge = oSelectFromListForm.cValue;
                return BestellungsPackListe.eCheckArtikelErrors.KeineFehler;
            }
        }

        /// <summary>
        /// Follows the same flow as CheckCharge for the best-before date, with the dialog set to
        /// date input and the list limited to the batch.
        /// </summary>
        private BestellungsPackListe.eCheckArtikelErrors CheckMHD(int kArtikel, int kPickliste, double fInputMenge, string cCharge, out string cMHD)
        {
            cMHD = null;
            var oSelectFromListForm = new cylatroSelectFromListviewControl();

            var oWareneingangMhdList = loadMhdList(kArtikel, kPickliste, cCharge);

            oSelectFromListForm.InitControl(cylatroSelectFromListviewControl.ControlMode.StringAuswahl, oWareneingangMhdList,
                                                "cMhd", GlobalWMS.Instance.getFehlertext(203000208), GlobalWMS.Instance.getFehlertext(203000206), GlobalWMS.Instance.getFehlertext(203000207), "", "", "", "", true);

            oSelectFromListForm.IsDate = true;

            fr.ShowDialog(oSelectFromListForm, false, 600, true, ColorMode.Normal);

            if (oSelectFromListForm.cValue != null && oSelectFromListForm.cValue.Length == 0)
            {
                return BestellungsPackListe.eCheckArtikelErrors.KeineMHDEingegeben;
            }
            if (!checkIfMhdValid(oWareneingangMhdList, oSelectFromListForm.cValue, kArtikel, (decimal)fInputMenge, cCharge))
            {
                return BestellungsPackListe.eCheckArtikelErrors.MHDUngültig;
            }
            else
            {
                cMHD = oSelectFromListForm.cValue;
                return BestellungsPackListe.eCheckArtikelErrors.KeineFehler;
            }
        }

        /// <summary>
        /// Checks the weight first, when its field is visible: a value of 0 or below shows a
        /// warning and fails, and any other value becomes the order weight. Then a shipping method
        /// is required, with focus going to the shipping box when it is visible and to the combo
        /// otherwise. eFocusedAfterScan becomes Gewicht whenever the weight field is visible, even
        /// when the check passes.
        /// </summary>
        private bool checkIfVersandAndGewichtSet()
        {
            if (tbGewicht.Visibility == System.Windows.Visibility.Visible)
            {
                double nBestellGewicht;
                prireTec.cylatroLocalizer.TryParseDouble(tbGewicht.Text, out nBestellGewicht);
                eFocusedAfterScan = FocusedAfterScan.Gewicht;

                if (nBestellGewicht <= 0)
                {
                    ShowMessage(GlobalWMS.Instance.getFehlertext(203000045), MessageType.Warning, false);
                    return false;
                }
                AktuelleBestellungsPick.fBestellungsGewicht = nBestellGewicht;
            }

            if (AktuelleBestellungsPick.AktuelleBestellungsPackListe.oVersandart == null)
            {
                ShowMessage(GlobalWMS.Instance.getFehlertext(203000044), MessageType.Warning, false);
                if (tbVersand.Visibility == System.Windows.Visibility.Visible)
                {
                    tbVersand.SetFocus();
                }
                else
                {
                    eFocusedAfterScan = FocusedAfterScan.Versandart;
                    cbVersandart.Focus();
                }
                return false;
            }

            return true;
        }

        #endregion

        #region checking_after_artikel_scan
        /// <summary>
        /// Decides the GUI after a scan or a manual change. When the order can be packed, it shows
        /// the pack controls and lowers the pick quantity. If shipping method and weight are set
        /// and direct packing is on, it packs at once, unless free positions without a parent or
        /// pack hints need attention first. Otherwise it shows the wait screen when no pick is
        /// open, or the next pick.
        /// </summary>
        private void checkUndAktualisiereBestellung(decimal fGepickteMenge = 0)
        {
            LoadArtikelListViewWithBestellpackItems(AktuelleBestellungsPick.AktuelleBestellungsPackListe);

            if (AktuelleBestellungsPick.AktuelleBestellungsPackListe.CanPack())
            {
                GuiSetterAllesGescanntKannVerpacken();
                AktualisierePick(fGepickteMenge);
                eFocusedAfterScan = FocusedAfterScan.Versandart;
                PushHistory(GlobalWMS.Instance.getFehlertext(203000172), DateTime.Now, zenreNo.Typ.PickListe);

                if (checkIfVersandAndGewichtSet())
                {
                    if (AktuelleBestellungsPick.AktuelleBestellungsPackListe.HasFreiposOhneStuecklistenVater() && AktuelleBestellungsPick.AktuelleBestellungsPackListe.bDirektVerpacken)
                    {
                        ShowMessage(GlobalWMS.Instance.getFehlertext(203000196), MessageType.Warning, true);
                        return;
                    }
                    else if (AktuelleBestellungsPick.AktuelleBestellungsPackListe.HasHints() && AktuelleBestellungsPick.AktuelleBestellungsPackListe.bDirektVerpacken)
                    {
                        ShowMessage(GlobalWMS.Instance.getFehlertext(203000900), MessageType.Warning, true);
                        return;
                    }

                    ShowMessage(GlobalWMS.Instance.getFehlertext(203000055), MessageType.Success, true);
                    
                    if (AktuelleBestellungsPick.AktuelleBestellungsPackListe.bDirektVerpacken)
                    {
                        tbGewicht.Visibility = System.Windows.Visibility.Collapsed;
                        // btVerpacken_Click only starts the background packing, so the
                        // LoadNextPick below runs before the order is marked fully packed;
                        // setAfterVerpacken calls LoadNextPick again when packing ends.
                        btVerpacken_Click(null, null);
                        GuiSetterArtikelWerdenNochGescannt();
                        eFocusedAfterScan = FocusedAfterScan.Artikel;
                        LoadNextPick();
                    }
                }
            }
            else
            {
                if (AktuelleBestellungsPick.AktuellerPick == null)
                {
                    AktualisierePick(fGepickteMenge);
                    GuiSetterAllesGepicktWarteAufFreiPosZumVerpacken();
                }
                else
                {
                    GuiSetterArtikelWerdenNochGescannt();
                    eFocusedAfterScan = FocusedAfterScan.Artikel;
                    AktualisierePickUndLoadNextPick(fGepickteMenge);
                }
            }
        }

        /// <summary>
        /// Pick stage: the article and quantity boxes and the pick details are visible, while the
        /// pack button and the shipping box are hidden.
        /// </summary>
        private void GuiSetterArtikelWerdenNochGescannt()
        {
            tbVersand.Visibility = Visibility.Collapsed;
            btVerpacken.Visibility = Visibility.Collapsed;
            tbArtikel.Visibility = Visibility.Visible;
            tbMenge.Visibility = Visibility.Visible;
            btPicken.Visibility = Visibility.Visible;
            tbShowPickliste.Visibility = Visibility.Visible;
            btPickliste.Visibility = Visibility.Visible;
            tbPlatz.Visibility = Visibility.Visible;
            ArtikelDetails.Visibility = Visibility.Visible;
            btPickliste.IsEnabled = true;
            btSplitten.IsEnabled = true;
            tbArtikel.IsEnabled = true;
            btZurückstellen.IsEnabled = true;
            oImage.Visibility = Visibility.Visible;
            tbAnzahl.Visibility = Visibility.Visible;
            Verpackhinweise.Visibility = Visibility.Collapsed;

            SetFocusToArtikelOrVersand();
        }

        /// <summary>
        /// Pack stage: the article box is disabled and the shipping box is shown. cVerpackhinweise
        /// must have been set by SetAktuelleBestellungsPackliste, and because it always carries the
        /// wrapper tags, the hints panel is shown for every order that reaches this point.
        /// </summary>
        private void GuiSetterAllesGescanntKannVerpacken()
        {
            btVerpacken.Visibility = Visibility.Visible;
            btVerpacken.IsEnabled = true;
            btPicken.Visibility = Visibility.Collapsed;
            tbArtikel.IsEnabled = false;
            tbVersand.Visibility = System.Windows.Visibility.Visible;
            tbMenge.Visibility = Visibility.Collapsed;
            tbShowPickliste.Visibility = System.Windows.Visibility.Visible;
            btPickliste.Visibility = Visibility.Visible;
            btSplitten.IsEnabled = false;
            btPickliste.IsEnabled = true;
            tbPlatz.Visibility = Visibility.Collapsed;
            ArtikelDetails.Visibility = Visibility.Collapsed;
            tbAnzahl.Text = "";
            tbArtikelNr.Text = "Auftrag kann verpackt werden";
            tbPlatz.Text = "";
            oImage.Visibility = Visibility.Collapsed;
            SetFocusToArtikelOrVersand();

            if (AktuelleBestellungsPick.cVerpackhinweise.Length > 0)
            {
                Verpackhinweise.Visibility = Visibility.Visible;
                HtmlStr = AktuelleBestellungsPick.cVerpackhinweise;
            }
        }

        /// <summary>
        /// Shown when every stock position is picked but the pack list cannot be packed yet; the
        /// scan boxes and the pick details are hidden.
        /// </summary>
        private void GuiSetterAllesGepicktWarteAufFreiPosZumVerpacken()
        {            
            tbAnzahl.Text = "";
            tbMenge.Text = "";
            tbArtikelNr.Text = "Alle Lagerartikel gepickt, bitte alle Freipositionen picken";
            tbPlatz.Text = "";
            tbVersand.Visibility = Visibility.Collapsed;
            ArtikelDetails.Visibility = Visibility.Collapsed;
            tbArtikelLabel.Visibility = Visibility.Collapsed;
            tbEanLabel.Visibility = Visibility.Collapsed;
            tbArtikel.Visibility = Visibility.Collapsed;
            tbMenge.Visibility = Visibility.Collapsed;
            tbPlatz.Visibility = Visibility.Collapsed;
            btSplitten.IsEnabled = true;
            btPickliste.IsEnabled = true;
            btZurückstellen.IsEnabled = true;
            oImage.Visibility = Visibility.Collapsed;
            btPicken.Visibility = Visibility.Collapsed;
            Verpackhinweise.Visibility = Visibility.Collapsed;
            AuftragDetails.Bestellung = AktuelleBestellungsPick.kBestellung;

            SetFocusToArtikelOrVersand();
        }

        /// <summary>
        /// Overview mode: hides every pick and pack control and makes tbPickliste the initial
        /// focus, so a list number can be scanned right away.
        /// </summary>
        private void GuiSetterSetPicklistenMaske()
        {
            tbArtikel.Visibility = System.Windows.Visibility.Collapsed;
            tbVersand.Visibility = System.Windows.Visibility.Collapsed;
            tbMenge.Visibility = Visibility.Collapsed;
            tbGewicht.Visibility = System.Windows.Visibility.Collapsed;
            cbVersandart.Visibility = System.Windows.Visibility.Collapsed;
            PickMaske.Visibility = System.Windows.Visibility.Collapsed;
            VerpackAktionenMaske.Visibility = System.Windows.Visibility.Collapsed;
            tbShowPickliste.Visibility = System.Windows.Visibility.Collapsed;
            btPickliste.Visibility = System.Windows.Visibility.Collapsed;
            tbPickliste.Text = "";
            PickListenMaske.Visibility = Visibility.Visible;
            tbPickliste.Visibility = Visibility.Visible;
            Verpackhinweise.Visibility = Visibility.Collapsed;
            InitialFocus = tbPickliste;
            tbPickliste.Focus();
        }


        /// <summary>
        /// A quantity of 0, as passed by AlterArtikel, leaves the pick positions untouched and does
        /// not advance.
        /// </summary>
        private void AktualisierePickUndLoadNextPick(decimal fGepickteMenge)
        {
            if (fGepickteMenge > 0)
            {
                AktuelleBestellungsPick.PickMenge(fGepickteMenge);
                LoadNextPick();
            }
        }

        private void AktualisierePick(decimal fGepickteMenge)
        {
            if (fGepickteMenge > 0)
            {
                AktuelleBestellungsPick.PickMenge(fGepickteMenge);
            }
        }

        #endregion

        #region MakePaketeUndDruck
        /// <summary>
        /// Runs on the worker thread after a successful booking. It creates the delivery note,
        /// books out a transfer, turns every parcel into a shipment and stores the shipping method.
        /// It then creates the invoice when required, prints, exports, asks for tracking IDs and
        /// closes the shipment. Any exception ends the process and is reported on the UI thread.
        /// </summary>
        private void MakePaketeUndDruck(int kBestellung)
        {
            var lDebugListe = new List<string>();

            try
            {
                setVerpackstatus(50, "");
                lDebugListe.Add("Lieferscheinposition wird nun über oVersand_Controller.bucheBestaendeAufLieferschein erstellt");
                var oVersand_Controller = new WMS.Core.Controller.Versand_Controller();

                setVerpackstatus(60, "Lieferscheine werden erstellt...");
                // The transfer booking, the shipments and the documents below all use this
                // delivery note.
                var oLieferschein = oVersand_Controller.GetLieferschein(kBestellung, GlobalWMS.Instance.AngemeldeterBenutzer.kBenutzer);

                // Umlagerung ausbuchen
                if (AktuelleBestellungsPick.AktuelleBestellungsPackListe.kUmlagerung > 0)
                {
                    // For a transfer, the stock is booked out of the source against this delivery
                    // note.
                    var oUmlagerung = new cylatroUmlagerung(AktuelleBestellungsPick.AktuelleBestellungsPackListe.kUmlagerung);
                    oUmlagerung.UmlagerungAusQuelleAusbuchen(oLieferschein.kLieferschein);
                }

                var oVersandart = new cylatroVersandart();

                setVerpackstatus(75, "Packete werden erstellt...");
                // With no parcels, only a history entry is written and the method ends before
                // documents are printed or the shipment is closed.
                if (!Pakete.Any())
                {
                    this.Dispatcher.Invoke(() =>
                    {
                        PushHistory(string.Format(GlobalWMS.Instance.getFehlertext(203000112), AktuelleBestellungsPick.AktuelleBestellungsPackListe.oBestellung.cBestellNr), DateTime.Now, zenreNo.Typ.PickListe);
                    });
                    return;
                }

                // The shipments are created from a copy of the collection.
                var Differenzgewichtperpackage = new ObservableCollection<PaketeInfo>(Pakete);

                var lAlleVersaende = new cylatroVersandList();
                lDebugListe.Add(string.Format("Es werden nun {0} Pakete erstellt", Differenzgewichtperpackage.Count()));
                foreach (var oObjekt in Differenzgewichtperpackage)
                {
                    double gewichtInput;
                    // A weight that does not parse in the current culture becomes 0, since
                    // TryParse sets its output to 0 on failure.
                    double.TryParse(oObjekt.cGewicht, out gewichtInput);
                    oObjekt.oVersand = WMS.Core.Controller.Versand_Controller.erstelleVersand(oLieferschein, oObjekt.oVersandart, gewichtInput, 0);
                    lAlleVersaende.Add(oObjekt.oVersand);
                }
                
                // The order's shipping method is only updated when all parcels share one method.
                // With mixed methods, oVersandart stays the empty cylatroVersandart created above, and
                // that object is passed to setzeVersandAbschluss.
                var lAllVersandarten = Differenzgewichtperpackage.Select(p => p.oVersandart).Distinct();

                oLieferschein.Versand = lAlleVersaende;

                var oBestellung = new prireTec.classes.virtualDBClasses.cylatroAuftrag(kBestellung);

                if (lAllVersandarten.Count() == 1)
                {
                    oVersandart = lAllVersandarten.ElementAt(0);
                    oBestellung.tVersandArt_kVersandArt = oVersandart.kVersandArt;
                }

                // The order is written back whether or not its shipping method changed.
                oBestellung.updateInDB();

                setVerpackstatus(80, "Dokumentendruck wird aufgerufen...");

                //--------------------------------------------------------
                // Dokumente drucken

                //erstmal anlegen für checks
                Versandkonfiguration oVersandkonfiguration = new Versandkonfiguration(oLieferschein, GlobalWMS.Instance.cylatroWarenlager.kWarenLager, AktuelleBestellungsPick.AktuelleBestellungsPackListe.kUmlagerung > 0);

                // An invoice is created only when the order exists, has no invoice and is not a
                // transfer, and either the configuration wants an invoice printed or the warehouse
                // option against invoices without printing is off. The flag records that creation
                // was attempted, so the invoice notifications go out at the end.
                var bMobilerPacktischImAuftragDieRechnungausloesen = false;
                //Rechnung
                if (oBestellung.kBestellung > 0 && oBestellung.tRechnung_kRechnung == 0 
                    && !oVersandkonfiguration.IstUmlagerung
                    && (oVersandkonfiguration.IsRechnungZuDrucken() 
                    || !GlobalWMS.Instance.cylatroWarenlager.WarenlagerOptionen.istMobilerPacktischKeinenRechnungOhneDruck))
                {
                    // Example: a total of 0 with istMobilerPacktischKeineRechnungBeiNullEuro set
                    // skips the invoice.
                    var fBestWert = oBestellung.Positionen.Sum(oBestellPos => oBestellPos.fVKPreis * oBestellPos.nAnzahl);
                    if (fBestWert > 0 || !GlobalWMS.Instance.cylatroWarenlager.WarenlagerOptionen.istMobilerPacktischKeineRechnungBeiNullEuro)
                    {
                        var oRechnungCreator = new RechnungCreator();
                        int nRetVal;
                        oRechnungCreator.TryCreate(oBestellung.kBestellung, out nRetVal, "", false);
                        // The flag is set once TryCreate has been called, whatever nRetVal holds.
                        bMobilerPacktischImAuftragDieRechnungausloesen = true;
                    }
                }

                lDebugListe.Add("Dokumentendruck wird aufgerufen");
                try
                {
                    // A printer name equal to the literal "Drucker aus Vorlage" is passed as an
                    // empty string.
                    oVersandkonfiguration.DruckeDokumente(GlobalWMS.Instance.ArbeitsplatzInfos.cDruckerStandard == "Drucker aus Vorlage" ? "" : GlobalWMS.Instance.ArbeitsplatzInfos.cDruckerStandard, false, GlobalWMS.Instance.ArbeitsplatzInfos.cDruckerVersandetikett == "Drucker aus Vorlage" ? "" : GlobalWMS.Instance.ArbeitsplatzInfos.cDruckerVersandetikett);
                }
                catch (VorlageNichtGefundenException)
                {
                    // Nicht alle Dokumente haben Vorlagen
                    this.Dispatcher.Invoke(() =>
                    {
                        ShowMessage(GlobalWMS.Instance.getFehlertext(202000208), MessageType.Error, false);
                        PushHistory(GlobalWMS.Instance.getFehlertext(202000208), zenreNo.Typ.Versand, true);
                    });
                }

                //--------------------------------------------------------

                setVerpackstatus(85, "Versanddatenexport wird aufgerufen...");
                lDebugListe.Add("Versanddatenexport wird aufgerufen");
                var oVersanddatenExport = new WMS.Core.Controller.VersanddatenExportWMS();
                oVersanddatenExport.Export(oLieferschein);

                // Adds the delivery note to the global shipment store after the export.
                GlobalWMS.Instance.AddToVersandSpeicher(oLieferschein);

                setVerpackstatus(90, "Tracking ID wird abgefragt...");

                // Tracking IDs need dialogs, so this block runs synchronously on the UI thread.
                // Parcels without a method, or whose method needs no tracking ID and has an
                // interface value of at most KEINE, are marked shipped and saved. Parcels that
                // need a formatted ID and have none go through the input loop, and other parcels
                // are not saved here.
                this.Dispatcher.Invoke(new Action(() =>
                {
                    int nPaket = 0;

                    foreach (var oObjekt in Pakete)
                    {
                        lDebugListe.Add("Paket wird verpackt. Speichern oder Tracking-ID Eingabe");
                        nPaket++;
                        if (oObjekt.oVersandart == null || (oObjekt.oVersandart.nTrackingIDEingabePflicht == cylatroVersandart.TrackingIDEingabePflichtTypes.Nein && oObjekt.oVersandart.nVersandSchnittstelle <= cylatroVersandart.VersandSchnittstelle.KEINE))
                        {
                            oObjekt.oVersand.dVersendet = DateTime.Now;
                            oObjekt.oVersand.nVerpackZeitSek = 0;
                            oObjekt.oVersand.Save();
                        }
                        else if (oObjekt.oVersandart.nTrackingIDEingabePflicht == cylatroVersandart.TrackingIDEingabePflichtTypes.JaMitFormat && string.IsNullOrEmpty(oObjekt.oVersand.cIdentCode))
                        {
                            var cTrackingIdForm = String.IsNullOrWhiteSpace(oObjekt.cGewicht) ? String.Format(GlobalWMS.Instance.getFehlertext(202000066), oObjekt.cVersandart) : String.Format(GlobalWMS.Instance.getFehlertext(202000067), oObjekt.cVersandart, oObjekt.cGewicht);

                            string cValidatedTrackingId = "";
                            bool bEingabeAbgebrochen = false;
                            // Repeats until CheckAndEditTrackingId accepts the input, showing an
                            // error after each rejected entry; Abort leaves the loop. The title
                            // counts parcels, such as (2/3).
                            while (true)
                            {
                                var oFormControl = new cylatroMessageControl();
                                lDebugListe.Add("Bitte Tracking-ID eingeben");
                                oFormControl.InitControl(cylatroMessageControl.ControlMode.Eingabe_Text, GlobalWMS.Instance.getFehlertext(203000114) + " (" + nPaket + "/" + Pakete.Count + ")", GlobalWMS.Instance.getFehlertext(203000115), null, null,
                                    GlobalWMS.Instance.getFehlertext(203000114), cTrackingIdForm, "", false, true, oObjekt.oVersand.Lieferadresse);

                                if (new MessageControlModal(fr).ShowDialog(oFormControl, false, 300, false, ColorMode.Normal) == ModalDialogResult.Abort)
                                {
                                    bEingabeAbgebrochen = true;
                                    break;
                                }

                                cValidatedTrackingId = "";
                                if (oObjekt.oVersandart.CheckAndEditTrackingId(oFormControl.Eingabe, out cValidatedTrackingId))
                                {
                                    break;
                                }

                                ShowMessage(GlobalWMS.Instance.getFehlertext(203000554), MessageType.Error, true);
                            }
                            // After an abort this parcel is not saved and the next parcel is
                            // handled.
                            if (bEingabeAbgebrochen)
                                continue;

                            oObjekt.oVersand.dVersendet = DateTime.Now;
                            oObjekt.oVersand.nVerpackZeitSek = 0;
                            oObjekt.oVersand.cIdentCode = cValidatedTrackingId;
                            oObjekt.oVersand.Save();
                        }
                    }
                    showMessageAndHistory(String.Format(GlobalWMS.Instance.getFehlertext(203000056), oBestellung.cBestellNr), "",true, MessageType.Success);

                    // Pakete neu erstellen, wegen der Datenstruktur
                    Pakete.Clear();

                }));

                var oVersandSetzenWMS = new WMS.Core.Controller.VersandSetzenWMS();
                lDebugListe.Add("Setze Versandabschluss wird aufgerufen");
                // Receives a newly loaded delivery note object for the same key, not oLieferschein
                // itself.
                oVersandSetzenWMS.setzeVersandAbschluss(new cylatroLieferschein(oLieferschein.kLieferschein), oVersandart);

                setVerpackstatus(95, "Versandvorgang wird abgeschloßen...");
                // Dispatcher
                cyteVo.cyteVo.NotifyReceiver(oBestellung, 4, cyteVo.cyteVo.Senders.QUADEDOR);
                // The order and the delivery note are announced to the receivers. When an invoice
                // was created here, it is announced as well, with a further notice when it is
                // marked paid with "Y".
                cyteVo.cyteVo.NotifyReceiver(oLieferschein, 1, cyteVo.cyteVo.Senders.QUADEDOR);

                if (bMobilerPacktischImAuftragDieRechnungausloesen)
                {
                    cyteVo.cyteVo.NotifyReceiver(oBestellung.Rechnung, 1, cyteVo.cyteVo.Senders.QUADEDOR);
                    if (oBestellung.Rechnung.cBezahlt == "Y")
                    {
                        cyteVo.cyteVo.NotifyReceiver(oBestellung.Rechnung, 3, cyteVo.cyteVo.Senders.QUADEDOR);
                    }
                }

            }
            catch (Exception ex)
            {
                this.Dispatcher.Invoke(() =>
                {
                    ex.AddDebugInformation("kBestellung", kBestellung);
                    ex.AddDebugInformation("Debugliste", lDebugListe);
                    cylatroErrorHandler.Show(GlobalWMS.Instance.getFehlertext(203000213), GlobalWMS.Instance.getFehlertext(203000214), ex);
                });
            }
        }
        #endregion

        #endregion

        #region Keydown

        /// <summary>
        /// Handles the shipping box in the pack stage. A trailing # is removed and means "pack
        /// right after a match": "Express#" selects the item with text Express, case-insensitively,
        /// and starts packing. The literal #VERPACKEN packs without changing the method. The box is
        /// disabled while this runs and cleared afterwards.
        /// </summary>
        private void tbVersand_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Tab || e.Key == Key.Return)
            {
                if (tbVersand.Text.Trim().Length > 0)
                {
                    bool bDirektVerpacken = false;
                    bool bSearchSuccesfull = false;
                    {
                        tbVersand.IsEnabled = false;
                        if (tbVersand.Text.Trim().ElementAt(tbVersand.Text.Trim().Length - 1) == '#')
                        {
                            tbVersand.Text = tbVersand.Text.Trim().Remove(tbVersand.Text.Trim().Length - 1, 1);
                            bDirektVerpacken = true;
                        }
                        foreach (ComboBoxItem oItem in cbVersandart.Items)
                        {
                            if (oItem.Text.ToUpper() == tbVersand.Text.Trim().ToUpper())
                            {
                                bSearchSuccesfull = true;
                                cbVersandart.SelectedIndex = cbVersandart.Items.IndexOf(oItem);
                                break;
                            }
                        }
                        if (bSearchSuccesfull)
                        {
                            showMessageAndHistory(String.Format("Versandart geändert auf {0}.", tbVersand.Text.Trim()), String.Format("Versandart geändert auf {0}.", tbVersand.Text.Trim()), false, MessageType.Success);

                            if (bDirektVerpacken)
                                btVerpacken_Click(null, null);
                        }
                        else if (tbVersand.Text.Trim() == "#VERPACKEN")
                        {
                            showMessageAndHistory("Direktes Verpacken wird ausgeführt.", "Direktes Verpacken wird ausgeführt.", false, MessageType.Success);
                            btVerpacken_Click(null, null);
                        }
                        else
                        {
                            ShowMessage("Keine gültige Versandart in der Eingabe gefunden.", MessageType.Error, true);
                        }
                        tbVersand.Text = "";
                        tbVersand.IsEnabled = true;
                        e.Handled = true;
                    }
                }
            }
        }

        /// <summary>
        /// Only pick lists currently shown in the filtered overview can be started by number;
        /// StartPickliste then checks the number again in the database.
        /// </summary>
        private void tbPickliste_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Tab || e.Key == Key.Return)
            {
                if (tbPickliste.Text.Trim().Length > 0)
                {
                    bool bWasPicklisteFound = false;

                    foreach (cylatroObject item in lvPicklisten.Items)
                    {
                        if (item.GetInt32OrDefault("kPickliste", -1).ToString() == tbPickliste.Text.Trim())
                        {
                            bWasPicklisteFound = true;
                            break;
                        }
                    }
                    if (bWasPicklisteFound)
                    {
                        StartPickliste(tbPickliste.Text.Trim());
                    }
                    else
                    {
                        showMessageAndHistory("Pickliste nicht bekannt. Bitte geben Sie eine aus der Liste ein.", "", true);
                    }
                }
            }
        }

        #endregion

        #region BindingsDefinitions

        /// <summary>
        /// Manual confirm: uses the displayed article number as the scan input, with the quantity
        /// from tbMenge.
        /// </summary>
        private void btPicken_Click(object sender, RoutedEventArgs e)
        {
            if (tbArtikelNr.Text.Trim().Length > 0)
            {
                CheckArtikel(tbArtikelNr.Text.Trim());
            }
        }

        private void btZurückstellen_Click(object sender, RoutedEventArgs e)
        {
            AktuelleBestellungZurückstellen();
        }

        private void btPickliste_Click(object sender, RoutedEventArgs e)
        {
            // Abandons the pick list in progress and returns to the overview.
            PickAbbrechenZurueckZurPickliste();    
        }

        /// <summary>
        /// Starts the list only when exactly one row is selected and its kPickliste is numeric.
        /// </summary>
        private void lvPicklisten_MouseDoubleClick(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            if (lvPicklisten.SelectedItems.Count == 1)
            {
                var oItem = (cylatroObject)lvPicklisten.SelectedItem;
                int kPickliste;
                if (int.TryParse(oItem.GetStringOrDefault("kPickliste"), out kPickliste))
                {
                    StartPickliste(kPickliste);
                }
            }
        }

        private void lvArtikel_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
        }

        /// <summary>
        /// Packs the articles packed so far as one shipment. The button is re-enabled here only
        /// when the check fails. verpackenStart marks the order fully packed only when CanPack
        /// holds, so the rest of the order stays open.
        /// </summary>
        private void btSplitt_Click(object sender, RoutedEventArgs e)
        {
            btSplitten.IsEnabled = false;
            if(!checkIfVersandAndGewichtSet())
            {
                btSplitten.IsEnabled = true;
                return;
            }
            VerpackenAktuellGepicktes();
        }

        private void btPaketPlus_Click(object sender, RoutedEventArgs e)
        {
            PaketHinzufuegen();
        }

        private void btPaketMinus_Click(object sender, RoutedEventArgs e)
        {
            PaketEntfernen();
        }

        /// <summary>
        /// Adds a parcel for the values entered now. A shipping method is required (index 0 is the
        /// placeholder) and, when the weight field is visible, a weight above 0. The remaining
        /// weight then becomes the new default: Tag 5 with an entry of 2 gives 3 in Text and Tag, a
        /// result below 0 gives 0, and without a total in Tag the field is emptied.
        /// </summary>
        private void PaketHinzufuegen()
        {
            if (cbVersandart.SelectedIndex == 0)
            {
                showMessageAndHistory("Bitte wählen Sie eine Versandart für das Paket aus.", "", true);
                return;
            }

            if (tbGewicht.Visibility == System.Windows.Visibility.Visible)
            {
                decimal nGewicht;
                decimal.TryParse(tbGewicht.Text.Trim(), out nGewicht);

                if (nGewicht <= 0)
                {
                    showMessageAndHistory("Diese Versandart ist hat eine Gewichtpflicht. Bitte geben Sie ein Gewicht ein.", "", true);
                    return;
                }
            }

            fillDummyPaketInfo();

            if (tbGewicht.Visibility == System.Windows.Visibility.Visible)
            {
                decimal nGewichtGlobal = 0;
                if (tbGewicht.Tag != null)
                {
                    decimal.TryParse(tbGewicht.Tag.ToString(), out nGewichtGlobal);
                }
                if (nGewichtGlobal > 0)
                {
                    decimal nGewichtCurr;
                    decimal.TryParse(tbGewicht.Text.Trim(), out nGewichtCurr);
                    tbGewicht.Text = ((Convert.ToDouble(nGewichtGlobal - nGewichtCurr) < 0) ? 0 : Convert.ToDouble(nGewichtGlobal - nGewichtCurr)).ToString();
                }
                else
                {
                    tbGewicht.Text = "";
                }

                tbGewicht.Tag = tbGewicht.Text;
            }

            showMessageAndHistory(string.Format("Ein Paket wurde hinzugefügt. Aktuell besteht die Lieferung aus {0} bereits verpackten Paketen + 1 Paket, das Sie gerade verpacken.", Pakete.Count), "", true, MessageType.Warning);
        }

        /// <summary>
        /// Removes the newest parcel; the weight PaketHinzufuegen took off the remaining total is
        /// not added back.
        /// </summary>
        private void PaketEntfernen()
        {
            if (Pakete.Count > 0)
            {
                Pakete.RemoveAt(Pakete.Count - 1);
                showMessageAndHistory(string.Format("Ein Paket wurde entfernt. Aktuell besteht die Lieferung aus {0} bereits verpackten Paketen + 1 Paket, das Sie gerade verpacken.", Pakete.Count), "", true, MessageType.Warning);
            }
        }

        /// <summary>
        /// The new parcel's number is the highest existing number plus 1. The appended 0 makes it 1
        /// for an empty collection, and numbers 1 and 3 give 4.
        /// </summary>
        private void fillDummyPaketInfo()
        {
            var selectedItems = Pakete.Select(oObjekt => oObjekt.cCounter);
            int nPaketcounter = (selectedItems.Concat(new[] { 0 })).Max();
            ComboBoxItem oVersandart;
            oVersandart = cbVersandart.SelectedItem as ComboBoxItem;

            var oObjekt = new PaketeInfo { cName = string.Format(GlobalWMS.Instance.getFehlertext(203000119), nPaketcounter + 1), cCounter = nPaketcounter + 1, cVersandart = oVersandart.Text, cGewicht = tbGewicht.Text.Trim(), oVersandart = (cylatroVersandart)oVersandart.ValueObject };
            Pakete.Add(oObjekt);
        }

        #region Combobox Events
        /// <summary>
        /// For a real shipping method, the pack list's method is replaced by a new object for that
        /// id unless it already has the same id. The weighing rule then either shows the weight
        /// field with focus or hides and clears it. The placeholder, or no selection at all, clears
        /// the method and the weight when an order is current.
        /// </summary>
        private void cbVersandart_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            ComboBoxItem oVersandart;
            oVersandart = cbVersandart.SelectedItem as ComboBoxItem;

            if (cbVersandart.SelectedIndex > 0)
            {
                int kVersandart;

                int.TryParse(oVersandart.Value, out kVersandart);

                var oSelectedVersandart = (cylatroVersandart)oVersandart.ValueObject;
                int Versandartstamm = AktuelleBestellungsPick.AktuelleBestellungsPackListe.oVersandart != null ? AktuelleBestellungsPick.AktuelleBestellungsPackListe.oVersandart.kVersandArt : 0;

                if (kVersandart > 0)
                {
                    if (kVersandart != Versandartstamm || Versandartstamm == 0)
                        AktuelleBestellungsPick.AktuelleBestellungsPackListe.oVersandart = new cylatroVersandart(kVersandart);
                }

                if (oSelectedVersandart.nVerwiegePflicht == cylatroVersandart.VersandartVerwiegepflichtTypes.MitBerechnet)
                {
                    showGewichtFeldMitBerechnetenWerten(AktuelleBestellungsPick.AktuelleBestellungsPackListe, true);
                }
                else if (oSelectedVersandart.nVerwiegePflicht == cylatroVersandart.VersandartVerwiegepflichtTypes.OhneBerechnet)
                {
                    showGewichtFeldOhneBerechnetenWerten(AktuelleBestellungsPick.AktuelleBestellungsPackListe, true);
                }
                else
                {
                    tbGewicht.Tag = null;
                    tbGewicht.Visibility = System.Windows.Visibility.Hidden;
                    tbGewicht.Text = "";
                }
            }
            else
            {
                if (AktuelleBestellungsPick != null)
                {
                    AktuelleBestellungsPick.AktuelleBestellungsPackListe.oVersandart = null;
                    tbGewicht.Tag = null;
                    tbGewicht.Visibility = System.Windows.Visibility.Hidden;
                    tbGewicht.Text = "";
                }
            }
        }
        #endregion

        /// <summary>
        /// The box is cleared and disabled while CheckArtikel runs, so a second scan cannot enter
        /// during the check. It is enabled again afterwards in every case, and focus goes to the
        /// control named in eFocusedAfterScan.
        /// </summary>
        private void tbArtikel_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Tab || e.Key == Key.Return)
            {
                if (tbArtikel.Text.Length > 0)
                {
                    string cEingabe = tbArtikel.Text.Trim();
                    eFocusedAfterScan = FocusedAfterScan.Artikel;
                    tbArtikel.Text = "";
                    tbArtikel.IsEnabled = false;

                    CheckArtikel(cEingabe);
                    if (!btVerpacken.IsEnabled)
                    { tbArtikel.IsEnabled = true; }

                    tbArtikel.IsEnabled = true;
                    SetFocusAfterArtikelScan();
                }
            }
        }

        /// <summary>
        /// Disabling the button prevents a second start. It is re-enabled here when the check fails
        /// and by setAfterVerpacken after packing; other methods call this handler with null
        /// arguments.
        /// </summary>
        private void btVerpacken_Click(object sender, RoutedEventArgs e)
        {
            btVerpacken.IsEnabled = false;
            if (!checkIfVersandAndGewichtSet())
            {
                btVerpacken.IsEnabled = true;
                return;
            }
            VerpackenAktuellGepicktes();
        }

        #endregion

        #region Interfaces

        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(string name)
        {
            // Copying the delegate to a local before the null check keeps a handler that is
            // removed between the check and the call from causing a null invocation.
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs(name));
            }
        }

        #endregion

        /// <summary>
        /// Fills the quick buttons first, because the worker reads their visibility and Tag. Each
        /// Loaded event creates a new worker, attaches its handlers and starts it.
        /// </summary>
        private void Picklisten_Loaded(object sender, RoutedEventArgs e)
        {
            FillPicklistenVorlagenInQuickView();

            // Worker anlegen
            oWorkerAuftragButton = new BackgroundWorker();
            oWorkerAuftragButton.DoWork += this.oWorkerAuftragButton_DoWork;
            oWorkerAuftragButton.RunWorkerCompleted += this.oWorkerAuftragButton_RunWorkerCompleted;
            oWorkerAuftragButton.WorkerReportsProgress = true;
            oWorkerAuftragButton.WorkerSupportsCancellation = true;
            oWorkerAuftragButton.RunWorkerAsync();
        }

        /// <summary>
        /// Runs when the garbage collector finalizes the control, and detaches the handlers
        /// attached in the constructor.
        /// </summary>
        ~MobilerPacktisch()
        {
            Loaded -= Picklisten_Loaded;

            // Handler für Buttons abmelden
            btnQuick1.Click -= new RoutedEventHandler(btnQuick_Click);
            btnQuick2.Click -= new RoutedEventHandler(btnQuick_Click);
            btnQuick3.Click -= new RoutedEventHandler(btnQuick_Click);
            btnQuick4.Click -= new RoutedEventHandler(btnQuick_Click);
            btnQuick5.Click -= new RoutedEventHandler(btnQuick_Click);
            btnQuick6.Click -= new RoutedEventHandler(btnQuick_Click);
            btnQuick7.Click -= new RoutedEventHandler(btnQuick_Click);
            btnQuick8.Click -= new RoutedEventHandler(btnQuick_Click);
            btnQuick9.Click -= new RoutedEventHandler(btnQuick_Click);
            btnQuick10.Click -= new RoutedEventHandler(btnQuick_Click);
            btnQuick11.Click -= new RoutedEventHandler(btnQuick_Click);
            btnQuick12.Click -= new RoutedEventHandler(btnQuick_Click);
            btnQuick13.Click -= new RoutedEventHandler(btnQuick_Click);
            btnQuick14.Click -= new RoutedEventHandler(btnQuick_Click);
            btnQuick15.Click -= new RoutedEventHandler(btnQuick_Click);
        }

        /// <summary>
        /// Target for SetFocusAfterArtikelScan.
        /// </summary>
        private enum FocusedAfterScan
        {
            Artikel,
            Gewicht,
            Versandart
        }
    }
}
