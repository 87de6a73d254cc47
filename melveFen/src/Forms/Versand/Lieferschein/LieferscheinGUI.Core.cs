using System.Linq;
using System.Windows.Forms;
using talteNor.cylatroForm;
using talteNor.cylatroListViewEx;
using prireTec.classes.solsaTec;

namespace melveFen.Forms.Versand.Lieferschein
{
    /// <summary>
    /// The window's own steps that its parts call and no file holds, written from their callers: filling the choices when a new
    /// note is prepared, the enabled state of its controls, the best-before check of the open positions and the step when the
    /// dialog closes with OK.
    /// </summary>
    public partial class LieferscheinGUI : cylatroForm
    {
        /// <summary>The mode under which the window keeps its settings (the mode <see cref="SaveControlSetting"/> saves under).</summary>
        private const string SettingModusA = "MW66Yrt5ZJIYbWsS7RU47g==";

        /// <summary>The silent mode's settings (<see cref="cylatroLieferscheinsettingList.ModusSilent"/>).</summary>
        private const string SettingModusB = cylatroLieferscheinsettingList.ModusSilent;

        /// <summary>
        /// Fills the choices of a new note from its open positions: the carriers of the tracking box, the address export templates,
        /// the warehouse choice and the drop shipping suppliers, then the saved settings.
        /// </summary>
        private void InitializeGui()
        {
            var lLogistiker = new cylatroLogistikList();
            lLogistiker.fillAlleLogistiker();
            this.cbxTrackingVersandUnternehmen.Items.Clear();
            foreach (cylatroLogistik oLogistik in lLogistiker)
            {
                this.cbxTrackingVersandUnternehmen.Items.Add(new cylatroComboBoxFilterItem(oLogistik.cName, oLogistik.kLogistik.ToString(), oLogistik));
            }

            this.InitWarenlagerAuswahl();
            this.LoadDropShippingSuppliers();
            this.LoadSettings();
        }

        /// <summary>
        /// The address export templates of the shipping module (the prefix the export and the extra line option read), the
        /// standard template first chosen.
        /// </summary>
        private void PLugVersandlandInit()
        {
            var lVorlagen = new cylatroAdressexportvorlageList();
            lVorlagen.fillListFromDB("SELECT * FROM tAdressExportVorlage ORDER BY nStandard DESC, cName", true);
            this.eoPTSuq7wv5.Items.Clear();
            foreach (cylatroAdressexportvorlage oVorlage in lVorlagen)
            {
                this.eoPTSuq7wv5.Items.Add(new cylatroComboBoxFilterItem(oVorlage.cName, oVorlage.kAdressExportVorlage.ToString(), oVorlage));
            }
            if (this.eoPTSuq7wv5.Items.Count > 0)
            {
                this.eoPTSuq7wv5.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// The enabled state after a change: a new note can be created while a position has a quantity (an existing one is
        /// always recalculated), the order split follows the quantities, and the hints go with a printed delivery note.
        /// </summary>
        private void UpdateControlStates()
        {
            this.btnLieferscheinAnlegen.Enabled = this.m_bIsEditing || this.oLieferschein.PositionenOffen.Any(oPosition => oPosition.fAnzahl > 0);
            this.aktualisiereSplitOption();
            this.chkHinweiseAnzeigen.Enabled = this.chkLieferscheinFormularDrucken.Enabled && this.chkLieferscheinFormularDrucken.Checked;
        }

        /// <summary>
        /// Marks the open positions whose article keeps best-before dates or batches (cMHDBetrag 1): their quantity is taken
        /// through the best-before dialog, and the window shows it in its best-before column.
        /// </summary>
        private void berpruefePositionenAufMHD()
        {
            foreach (cylatroLieferscheinpos oPosition in this.oLieferschein.PositionenOffen)
            {
                bool bMhd = oPosition.getInt("nIstMHD") == 1 || oPosition.getInt("nIstCHARGE") == 1;
                oPosition.addOrSetMember("cMHDBetrag", bMhd ? 1 : 0);
            }
        }

        /// <summary>
        /// When the dialog closes with OK: the window's settings are kept; an edited note keeps its changed hint.
        /// </summary>
        private void OnDialogOk()
        {
            this.SaveSettings();
            if (this.m_bIsEditing && this.txtInlayText.Text != this.txtInlayText.initialValue && this.txtInlayText.Text != this.oLieferschein.cHinweis)
            {
                this.oLieferschein.cHinweis = this.txtInlayText.Text;
                this.oLieferschein.updateInDB();
            }
        }
    }
}
