/*
 * Edits a cylatroAktionAuftragsSprache action. A combo box lists the languages from
 * cylatroSpracheusedList and stores the chosen kSprache. A DotLiquid field holds an optional ISO
 * code. Each of the three properties calls SpracheChanged on set, and initializeBindings calls it
 * once after loading the list. SpracheChanged copies the selected language's German name into
 * Aktion.SprachBezeichnung, so the stored name follows the chosen id.
 */
using prireTec.classes.solsaTec;
using talteNor;
using melveFen.Forms.Workflows;
using System.Linq.Expressions;
using System.ComponentModel;
using melveFen.Workflows.Aktionen;
namespace melveFen.Workflows.Konfiguration
{
    public class cylatroAktionAuftragsSpracheKonfigurator : WorkflowAktionConfigurator
    {
        /// <summary>
        /// Maps a language to its kSprache id, and a null selection to 0, so a SpracheId of 0 means
        /// no language is chosen.
        /// </summary>
        private readonly ComboBoxBindingHelper<cylatroSpracheused, int> _cmbSpracheBindingHelper = new ComboBoxBindingHelper<cylatroSpracheused, int>((cylatroSpracheused sprache) => sprache?.kSprache ?? 0);

        private string _spracheIso;

        private bool _useDotLiquidSpracheIso;

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public int SpracheId
        {
            get
            {
                return _cmbSpracheBindingHelper.Value;
            }
            set
            {
                _cmbSpracheBindingHelper.Value = value;
                SpracheChanged();
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public string SpracheIso
        {
            get
            {
                return _spracheIso;
            }
            set
            {
                _spracheIso = value;
                SpracheChanged();
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool UseDotLiquidSpracheIso
        {
            get
            {
                return _useDotLiquidSpracheIso;
            }
            set
            {
                _useDotLiquidSpracheIso = value;
                SpracheChanged();
            }
        }

        public cylatroAktionAuftragsSprache Aktion => (cylatroAktionAuftragsSprache)DataSource;

        public cylatroAktionAuftragsSpracheKonfigurator(evneRel workflow, cylatroAktion aktion) : base(workflow, aktion)
        {
        }

        protected override void initializeBindings()
        {
            base.initializeBindings();
            // The last lambda reads cNameDeu from SelectedItem without a null check.
            BindCombobox("SpracheId", "Sprache:", () => Aktion.SpracheId, () => SpracheId, _cmbSpracheBindingHelper, () => _cmbSpracheBindingHelper.SelectedItem.cNameDeu);
            BindDotLiquid("SpracheIso", "Beschreibung:", () => Aktion.SpracheIso, () => Aktion.UseDotLiquidSpracheIso, () => Aktion.SpracheIso);
            AddLabel("Wenn ein ISO-Code angegeben ist, wird dieser verwendet anderenfalls die gewählte Sprache.", "SpracheIsoLabel", false);
            // The items load only after the combo is bound, then SpracheChanged syncs the name for
            // the id already set.
            var spracheused = cylatroSpracheusedList.FindAll();
            _cmbSpracheBindingHelper.DataSource = spracheused;
            SpracheChanged();
        }

        private void SpracheChanged()
        {
            // This runs only when an action exists and the id is positive. For SpracheId 0,
            // SprachBezeichnung keeps its old value. For an id greater than 0, SelectedItem is
            // expected to be non-null.
            if (Aktion != null && SpracheId > 0)
            {
                Aktion.SprachBezeichnung = _cmbSpracheBindingHelper.SelectedItem.cNameDeu;
            }
        }
    }
}
