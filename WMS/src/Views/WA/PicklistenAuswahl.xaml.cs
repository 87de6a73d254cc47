/*
 * Lets the user pick a picklist template for one warehouse and turn it into a real picklist. The
 * constructor stores the warehouse key and fills the list from tPicklisteVorlage. Selecting a row
 * parses its kPicklisteVorlage into a field that enables the buttons. Create or a double click
 * copies the template into a new non-template row, reserves it and reports the result, while View
 * opens the template editor as a dialog instead. Where a picklist key comes back, the
 * cylatroPicklisteErstellt event carries it to subscribers.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using prireTec;
using prireTec.classes;
using melveFen.Forms.WMS;
using WMS.Core;
using WMS.Controls;
using prireTec.classes.solsaTec;
using CYLATRO.Data.Contracts.TransferObjects.Authorization;
using static prireTec.classes.solsaTec.cylatroPickliste;
using cyteVo;

using System.Windows.Input;

namespace WMS.Views.WA
{
    /// <summary>
    /// Interaktionslogik für PicklistenAuswahl.xaml
    /// </summary>
    public partial class PicklistenAuswahl : BaseView
    {
        /// <summary>
        /// Warehouse key from the constructor; it filters the template query, is written into each
        /// new picklist and is passed to the template editor.
        /// </summary>
        private int kWarenlager;

        /// <summary>
        /// Key of the selected template; 0 means nothing is selected, which disables both buttons
        /// and makes creating or viewing do nothing.
        /// </summary>
        private int kPicklisteVorlage = 0;
        #region p_cylatroPicklisteErstellt
        public delegate void cylatroPicklisteErstelltEventHandler(cylatroPicklisteErstellt e);
        public event cylatroPicklisteErstelltEventHandler cylatroPicklisteErstellt;
        /// <summary>
        /// Raises the event only when a handler is attached; without a subscriber the result is
        /// only shown as a message.
        /// </summary>
        protected void ONjtlPicklisteErstellt(cylatroPicklisteErstellt e)
        {
            if (cylatroPicklisteErstellt != null)
            {
                cylatroPicklisteErstellt(e);
            }
        }
        #endregion

        #region Constructor
        public PicklistenAuswahl(MainView oMain, int kWarenlager)
            : base(oMain)
        {
            InitializeComponent();
            lvPicklisteVorlagen.ConfigurationElementId = 335;
            this.kWarenlager = kWarenlager;
            // Without the right to view templates the view button gets PermissionNeeded set; the
            // template list is loaded in either case.
            if (!melveFen.Classes.Rechteverwaltung.Rechte.Instance.CheckRecht(BenutzerRecht.RECHT_PICKLISTENVORLAGE_ANSEHEN))
            {
                this.btVorlageEinsehen.PermissionNeeded = true;
            }

            loadPicklistenVorlagen();
        }
        #endregion

        #region Interface IDrillDown
        public void Reload()
        {
            loadPicklistenVorlagen();
        }
        #endregion

        #region Methods

        public void loadPicklistenVorlagen()
        {
            // Lists templates (nIstVorlage = 1) for this warehouse or for all warehouses
            // (kWarenlager 0); a zero quick slot shows as empty and sorts last through 9999. The
            // single-article filter becomes IN (1) when nVersandboxenProzess is 0, otherwise IN
            // (1,0). For example, warehouse 3 with the option set gives "IN (1,0)" and "in (3,0)".
            lvPicklisteVorlagen.Initialize(
                string.Format(@"select kPicklisteVorlage
                                                            ,CASE isnull(tPicklisteVorlage.nQuickSlot,0) WHEN 0 THEN NULL ELSE nQuickSlot END as nQuickSlot
                                                            , CASE tPicklisteVorlage.nEinArtikelPickliste WHEN 1 THEN 1 END as nEinArtikelPickliste
                                                            ,tPicklisteVorlage.cName
                                                            ,tPicklisteVorlage.cKommentar
                                                            , CASE tPicklisteVorlage.kWarenlager WHEN 0 THEN 'Alle Warenläger' ELSE tWarenlager.cName END as cWarenlager
                                                          from tPicklisteVorlage
                                                          LEFT JOIN tWarenlager on tPicklisteVorlage.kWarenlager = tWarenlager.kWarenlager
                                                          where tPicklisteVorlage.nIstVorlage = 1
                                                            and nEinArtikelPickliste IN (1{0}) 
                                                            and (tPicklisteVorlage.kwarenlager in ({1},0))"
                    ,GlobalWMS.Instance.cylatroWarenlager.WarenlagerOptionen.nVersandboxenProzess == 0 ? "" : ",0", kWarenlager)
                , " CASE isnull(nQuickslot,0) WHEN 0 THEN 9999 ELSE nQuickslot END"
                , 120
                , true
                , System.ComponentModel.ListSortDirection.Ascending);
        }


        #endregion

        #region EventHandler

        private void btAbbrechen_Click(object sender, RoutedEventArgs e)
        {
            HideOverlay(false);
        }

        /// <summary>
        /// Closes the overlay and opens the editor modally. On OK or Retry with a positive picklist
        /// key it reports the key and raises the event; Retry uses a message box instead of the
        /// in-view message.
        /// </summary>
        private void btVorlageEinsehen_Click(object sender, RoutedEventArgs e)
        {
            if (kPicklisteVorlage > 0)
            {

                this.HideOverlay(false);
                var slotEditor = new PicklistenVorlage(false, 0, kWarenlager, kPicklisteVorlage, false);
                slotEditor.ShowDialog();
                if (slotEditor.DialogResult == System.Windows.Forms.DialogResult.OK && slotEditor.kPickliste > 0)
                {
                    this.ShowMessage(String.Format(GlobalWMS.Instance.getFehlertext(202000020), slotEditor.kPickliste), MessageType.Success, false);
                    this.ONjtlPicklisteErstellt(new cylatroPicklisteErstellt(slotEditor.kPickliste));
                }
                else if (slotEditor.DialogResult == System.Windows.Forms.DialogResult.Retry && slotEditor.kPickliste > 0)
                {
                    System.Windows.MessageBox.Show(String.Format(GlobalWMS.Instance.getFehlertext(202000021), slotEditor.kPickliste));
                    this.ONjtlPicklisteErstellt(new cylatroPicklisteErstellt(slotEditor.kPickliste));

                }
            }
        }


        private void picklisteErstellen()
        {
            if (kPicklisteVorlage > 0)
            {
                int detailInfoNutzen = 0;
                int sessionid = 0;

                // With detail info checked, a new session id is taken from a
                // cylatroWarenlagereingang instance; the same id goes to Reservieren and later to
                // the error display.
                if (cbDetailInfo.IsChecked == true )
                {
                    detailInfoNutzen = 1;
                    var tmp = new cylatroWarenlagereingang();
                    sessionid = tmp.SessionID_New;
                }

                //neue Pickliste aus vorlage erstellen
                var vorlage = new cylatroPicklistevorlage();
                // The template row is loaded and its key is kept in kVorlage, then cleared on the
                // object before insertInDB.
                vorlage.fillFromDB(kPicklisteVorlage);
                var kVorlage = vorlage.kPicklisteVorlage;
                vorlage.SetValue("kPicklisteVorlage", null);
                // Blank storage-location bounds are stored as null rather than as empty or
                // whitespace strings.
                if (String.IsNullOrWhiteSpace(vorlage.cWarenLagerPlatzBis))
                {
                    vorlage.cWarenLagerPlatzBis = null;
                }

                if (String.IsNullOrWhiteSpace(vorlage.cWarenLagerPlatzVon))
                {
                    vorlage.cWarenLagerPlatzVon = null;
                }

                // The copy is bound to this view's warehouse even when the template applies to all
                // warehouses (0). It is also stamped with the current time, marked as a
                // non-template and given rolling picking cart 0.
                vorlage.kWarenlager = kWarenlager;
                vorlage.dAngelegt = System.DateTime.Now;
                vorlage.nIstVorlage = 0;
                vorlage.kRollendeKommissionierungPickwagen = 0;
                // The return value of insertInDB becomes the new key. BoxenKopieren then copies
                // boxes from the original template key, so it has to run after the insert.
                vorlage.kPicklisteVorlage = vorlage.insertInDB();
                vorlage.BoxenKopieren(kVorlage);

                // The result of Reservieren picks the outcome. The special value -999999999 shows
                // an error and returns before the overlay step. Any other negative value reports
                // an error with the negated key and still raises the event with it. Zero is an
                // error without an event, and a positive value means success. For example, -42
                // formats the error text with 42 and raises the event for picklist 42.
                var kPickliste = vorlage.Reservieren(sessionid, detailInfoNutzen, 0, 0);
                if (kPickliste == -999999999)
                {
                    this.ShowMessage(GlobalWMS.Instance.getFehlertext(202000022), MessageType.Error, false);
                    return;
                }

                if (kPickliste < 0)
                {
                    this.ShowMessage(String.Format(GlobalWMS.Instance.getFehlertext(202000023), -(kPickliste)), MessageType.Error, false);
                    this.ONjtlPicklisteErstellt(new cylatroPicklisteErstellt(-(kPickliste)));
                }
                else if (kPickliste == 0)
                {
                    this.ShowMessage(GlobalWMS.Instance.getFehlertext(202000024), MessageType.Error, false);
                }
                else
                {
                    this.ShowMessage(String.Format(GlobalWMS.Instance.getFehlertext(202000020), kPickliste), MessageType.Success, false);
                    this.ONjtlPicklisteErstellt(new cylatroPicklisteErstellt(kPickliste));
                }

                // With detail info, the overlay is replaced by the error display for this session
                // at width 1024; otherwise the overlay is closed.
                if (cbDetailInfo.IsChecked == true)
                {
                    var letOverlay = new PicklistenFehlerAnzeige(this.fr, sessionid, false);
                    this.ShowOverlay(letOverlay, true, 1024d, ColorMode.Normal);
                }
                else
                {
                    this.HideOverlay(false);
                }

            }
        }
        private void btErstellen_Click(object sender, RoutedEventArgs e)
        {
            this.picklisteErstellen();
        }

        private void lvPicklisteVorlagen_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            
            var row = (cylatroObject)this.lvPicklisteVorlagen.SelectedItem;
            // TryParse sets the field to 0 when no row is selected or the value doesn't parse,
            // which disables both buttons.
            Int32.TryParse( row?.GetStringOrDefault("kPicklisteVorlage"), out kPicklisteVorlage);

            this.btErstellen.IsEnabled = !(kPicklisteVorlage == 0);
            this.btVorlageEinsehen.IsEnabled = !(kPicklisteVorlage == 0);

        }

        private void lvPicklisteVorlagen_MouseDoubleClick(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {

                
            var row = (cylatroObject)this.lvPicklisteVorlagen.SelectedItem;
            // Reads the row again instead of relying on SelectionChanged and then creates
            // directly; with no row the key is 0 and nothing happens.
            Int32.TryParse(row?.GetStringOrDefault("kPicklisteVorlage"), out kPicklisteVorlage);


            this.picklisteErstellen();
           
        }

        #endregion


    }

    /// <summary>
    /// EventArgs Klasse für Event <see cref="PicklistenAuswahl.cylatroPicklisteErstelltEventHandler"/>
    /// </summary>
    public class cylatroPicklisteErstellt : EventArgs
    {
        /// <summary>
        /// Key of the created picklist, set only by the constructor and exposed read-only through
        /// Pickliste.
        /// </summary>
        private int kPickliste;

        public int Pickliste
        {
            get
            {
                return this.kPickliste;
            }

        }

        public cylatroPicklisteErstellt(int kPickliste)
        {
            this.kPickliste = kPickliste;
        }
    }
}
