using System;
using System.Windows.Forms;
using prireTec.classes.solsaTec;
using talteNor.cylatroListViewEx;

namespace melveFen.Forms.Einstellungen.VersandZahlung.Versandkonfiguration
{
    /// <summary>
    /// The dialog's construction, its lists and the handlers that the other parts name: it shows the rule, fills the
    /// choices from the database, and shows a restriction's tab while its box is checked.
    /// </summary>
    public partial class VersandkonfigurationBearbeiten
    {
        private cylatroVersandartList Versandarten;

        private cylatroLandList Laender;

        /// <summary>Edits <paramref name="oVersandkonfiguration"/>; a new one (no key yet) is saved on OK.</summary>
        public VersandkonfigurationBearbeiten(cylatroVersandkonfiguration oVersandkonfiguration)
        {
            Versandkonfiguration = oVersandkonfiguration;
            InitializeComponent();
            Load += VersandkonfigurationBearbeiten_Load;
        }

        public void InitializeLocalizations()
        {
        }

        private void VersandkonfigurationBearbeiten_Load(object sender, EventArgs e)
        {
            // The restriction tabs are shown only while their box is checked (InitializeGui checks them).
            tcEinschränkungen.TabPages.Clear();
            FillAuftragUmlagComboBox();
            FillTeillieferungComboBox();
            FillVorgangComboBox();
            FillDiffRechnungLiefAdressComboBox();
            FillWarenlagerComboBox();
            FillKonfigurationsComboBox();
            InitializeVersandArtenListView();
            InitializeLaenderListView();
            InitializeWarengruppenListView();
            InitializeZahlungsartListView();
            InitializeFirmenListView();
            InitializeBenutzerListView();
            InitializeKundengruppenListView();
            InitializePlattformenListView();
            InitializeVersandklassenListView();
            InitializeEigeneFelderListView();
            InitializeArtikelZustandListView();
            FillEigeneFelderListView();
            FillArtikelZustandListView();
            InitializeGui();
        }

        private void FillWarenlagerComboBox()
        {
            cmbWarenlager.Items.Clear();
            foreach (cylatroWarenlager oWarenlager in cylatroWarenlagerList.FindAll())
            {
                cmbWarenlager.Items.Add(new cylatroComboBoxFilterItem(oWarenlager.cName, oWarenlager.kWarenLager.ToString(), oWarenlager));
            }
        }

        private void cbEigeneFelder_CheckedChanged(object sender, EventArgs e)
        {
            ZeigeEinschraenkung(cbEigeneFelder.Checked, tpEigeneFelder, lvEigeneFelder);
        }

        private void cbArtikelzustand_CheckedChanged(object sender, EventArgs e)
        {
            ZeigeEinschraenkung(cbArtikelzustand.Checked, tpArtikelzustand, lvArtikelZustand);
        }

        /// <summary>As the other restrictions: checked, its tab shows and its list is all checked; unchecked, both go.</summary>
        private void ZeigeEinschraenkung(bool bAn, TabPage oSeite, cylatroListViewEx oListe)
        {
            if (!bAn)
            {
                oListe.UncheckAll();
                tcEinschränkungen.TabPages.Remove(oSeite);
            }
            else
            {
                oListe.CheckAll();
                if (!tcEinschränkungen.TabPages.Contains(oSeite))
                {
                    tcEinschränkungen.TabPages.Add(oSeite);
                    tcEinschränkungen.SelectedTab = oSeite;
                }
            }
            SetVisiblilityOfTapControlltEinschränkungen();
        }
    }
}
