/*
 * Shows the positions of a LieferscheinCtrl in a list view and tells subscribers which articles
 * the user has selected. The constructor creates a binder over LVHuman. Initialize then sets up
 * the columns according to the controller's Mode. After that, the controller's positions become
 * the data source. Each selection change turns the selected positions into article keys, adds the
 * components from their BestellStueckliste, and raises PositionSelected with the result.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using talteNor.cylatroListViewEx;
using melveFen.ControllerClasses.DbObjectController;
using melveFen.Forms.Binder;
using prireTec.classes.solsaTec;
using mellaRel.StructsAndEnums;

namespace melveFen.Forms.Versand.Auslieferungsprozess.Controls
{
    public partial class EinzelauslieferungControl : privaNix.cylatroUserControl
    {
        private readonly LieferscheinCtrl m_oLieferscheinController;
        /// <summary>
        /// Binder over LVHuman; it holds the header definitions that Initialize configures and the
        /// bound data list.
        /// </summary>
        private readonly cylatroListViewExBinder<LieferscheinPosCtrl> m_oPosBinder;

        // Protokoll dass eine neue Position aus gew√§hlt wurde
        public delegate void PositionSelectedDelegate(List<int> lArtikel);

        /// <summary>
        /// Raised only from LVHuman_SelectedIndexChanged, and only when at least one handler is
        /// attached.
        /// </summary>
        public event PositionSelectedDelegate PositionSelected;


        /// <summary>
        /// Erstellt ein neues <see cref="EinzelauslieferungControl"/>
        /// </summary>
        public EinzelauslieferungControl(LieferscheinCtrl oLieferscheinController)
        {
            InitializeComponent();

            // In the designer the constructor returns here, so the fields stay null and Initialize
            // and the data binding are skipped.
            if (DesignMode)
            {
                return;
            }

            m_oLieferscheinController = oLieferscheinController;
            m_oPosBinder = new cylatroListViewExBinder<LieferscheinPosCtrl>(LVHuman);

           // Must follow the creation of m_oPosBinder, because Initialize reads its
           // AvailableHeaders.
           Initialize();

            DataSource = new prireTec.Collections.brireRix<LieferscheinPosCtrl>(m_oLieferscheinController.Positionen);
        }

        private void Initialize()
        {
                #region LV Header

                // Name of the one mode-dependent column, passed as the fifth entry to
                // SelectHeaders below.
                string strFilter;

                // Each mode chooses the list view ID and which headers are visible by default;
                // Delivery and Picklist also enable attribute settings.
                switch (m_oLieferscheinController.Mode)
                {
                    case WarenLagerAusgangCtrl.EditMode.Delivery:

                        //Ansicht Manuelle Auslieferung
                        LVHuman.SettingsColumnAvailable = SettingsColumn.AttributesAvailable;
                        LVHuman.ListViewID = 250;

                        m_oPosBinder.AvailableHeaders["Picklist"].StdVisible = false;
                        m_oPosBinder.AvailableHeaders["VKNetto"].StdVisible = false;
                        m_oPosBinder.AvailableHeaders["VKNettoGesamt"].StdVisible = false;
                        m_oPosBinder.AvailableHeaders["VKNettoGesamtWaehrung"].StdVisible = false;
                        m_oPosBinder.AvailableHeaders["WarenlagerName"].StdVisible = false;

                        strFilter = "Delivery";
                        break;

                    case WarenLagerAusgangCtrl.EditMode.Picklist:
                        LVHuman.ListViewID = 254;
                        LVHuman.SettingsColumnAvailable = SettingsColumn.AttributesAvailable;
                        strFilter = "Picklist";

                        // Ansicht Picklisten-Erstellung
                        LVHuman.ListViewID = 254;
                        m_oPosBinder.AvailableHeaders["Bestand"].StdVisible = false;
                        m_oPosBinder.AvailableHeaders["WarenlagerName"].StdVisible = false;
                        m_oPosBinder.AvailableHeaders["VKNettoGesamtWaehrung"].StdVisible = false;

                        break;

                    // Any other mode disables settings columns, shows stock and currency columns,
                    // and makes Fazit editable as data and Auftragsrest editable through a
                    // user-select combo box.
                    default:

                        LVHuman.SettingsColumnAvailable = SettingsColumn.None;
                        m_oPosBinder.AvailableHeaders["Picklist"].StdVisible = true;
                        m_oPosBinder.AvailableHeaders["Lieferung"].StdVisible = true;
                        m_oPosBinder.AvailableHeaders["Bestand"].StdVisible = true;
                        m_oPosBinder.AvailableHeaders["VKNettoGesamtWaehrung"].StdVisible = true;
                        

                        m_oPosBinder.AvailableHeaders["Auftragsrest"].StdVisible = true;
                        m_oPosBinder.AvailableHeaders["Fazit"].StdVisible = true;
                        m_oPosBinder.AvailableHeaders["Fazit"].EditMode = cylatroListViewExHeader.cylatroListViewExHeaderSelect.Data;
                        m_oPosBinder.AvailableHeaders["Auftragsrest"].EditMode = cylatroListViewExHeader.cylatroListViewExHeaderSelect.ComboBox;
                        m_oPosBinder.AvailableHeaders["Auftragsrest"].ComboBoxSelect = ComboBoxDataSet.ComboBoxSelect.UserSelect;

                        strFilter = string.Empty;
                        break;
                }

                // Every available header is made non-clickable, not just the selected ones.
                foreach (cylatroListViewExHeader oHeader in m_oPosBinder.AvailableHeaders.Values)
                {
                    oHeader.Clickable = false;
                }
                

                m_oPosBinder.AvailableHeaders["kLieferscheinPos"].Size = 100;
                m_oPosBinder.AvailableHeaders["kWarenLager"].Size = 100;

                // Loads all warehouses so that kWarenLager values in the WarenlagerName column are
                // displayed as warehouse names.
                var lWarenLager = new cylatroWarenlagerList();
            lWarenLager.getAllObjects();

                // The key "-1" is shown as an empty cell.
                m_oPosBinder.AvailableHeaders["WarenlagerName"].ValueMappings.pushValue("-1", "");

                foreach (cylatroWarenlager oLager in lWarenLager)
                {
                    m_oPosBinder.AvailableHeaders["WarenlagerName"].ValueMappings.pushValue(oLager.kWarenLager, oLager.cName);
                }

                // In the default mode strFilter is string.Empty instead of a column name.
                m_oPosBinder.SelectHeaders("Nr", "PosTyp",
                    "Artikelnummer", "ArtikelName", strFilter, "Gesamt",
                    "VKNettoGesamt", "Merkmale", "Auftragsmenge", "WarenlagerName");

                #endregion
        }

        /// <inherit/>
        public BindingList<LieferscheinPosCtrl> DataSource
        {
            get
            {
                return m_oPosBinder.DataSource;
            }
            set
            {
                // Assigning the same list instance again does not rebind.
                if (DataSource == value)
                {
                    return;
                }
                m_oPosBinder.DataSource = value;
            }
        }

        private void button1_Click(object sender, EventArgs e)
        {
        }



        private void LVHuman_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Without subscribers the selection is not evaluated at all.
            if (PositionSelected != null)
            {
                //Alle ausgew√§hlten LS-Pos holen
                var oLSPos = LVHuman.SelectedCYLATROObjects.Cast<LieferscheinPosCtrl>().Select(c => c.Auftragsposition).ToList();

                //Alle kArtikel aus den LS-Pos holen
                var lArtikel = oLSPos.Select(c => (int) c.tArtikel_kArtikel).ToList();

                //F√ºr alle Position mit St√ºckliste+Komponenten alle Komponenten holen
                foreach (var oKomponente in oLSPos.Where(c => c.BestellStueckliste.Any()).SelectMany(c => c.BestellStueckliste).Select(c => c).Where(oKomponente => !lArtikel.Contains(oKomponente.kArtikel)))
                {
                    // The Contains check runs lazily while lArtikel grows, so a component listed
                    // twice is added only once. Duplicates among the selected positions themselves
                    // remain. Example: selected positions with articles 5 and 5, where 5 has
                    // components 7 and 5, give [5, 5, 7].
                    lArtikel.Add(oKomponente.kArtikel);
                }

                // Receives position articles first, in selection order, followed by the new
                // component articles.
                PositionSelected(lArtikel);
            }
        }
    }
}
