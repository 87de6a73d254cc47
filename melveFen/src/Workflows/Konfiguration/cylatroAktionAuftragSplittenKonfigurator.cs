/*
 * Edits a cylatroAktionAuftragSplitten action. initializeBindings adds a title label and one
 * checkbox tying Aktion.MitVersandpositionen to the MitVersandposition property. That property
 * reads and writes the checkbox stored in _checkBoxes under the same key.
 */
using melveFen.Forms.Workflows;
using System.Linq.Expressions;
using System.ComponentModel;
using prireTec.classes.solsaTec;
using melveFen.Workflows.Aktionen;
namespace melveFen.Workflows.Konfiguration
{
    public class cylatroAktionAuftragSplittenKonfigurator : WorkflowAktionConfigurator
    {
        /// <summary>
        /// Hidden from designer serialization because the value lives only in the checkbox, which
        /// has to exist under the key "MitVersandposition" before this property is read or set.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool MitVersandposition
        {
            get
            {
                return _checkBoxes["MitVersandposition"].Checked;
            }
            set
            {
                _checkBoxes["MitVersandposition"].Checked = value;
            }
        }
        /// <summary>
        /// A direct cast, so it throws InvalidCastException if the data source is any other
        /// non-null action type.
        /// </summary>
        public cylatroAktionAuftragSplitten Aktion => (cylatroAktionAuftragSplitten)DataSource;
        public cylatroAktionAuftragSplittenKonfigurator(evneRel workflow, cylatroAktion aktion) : base(workflow, aktion)
        {
        }
        protected override void initializeBindings()
        {
            // The base bindings come first, then the title label and the checkbox.
            base.initializeBindings();
            AddLabel("Offene Auftragsmenge in neuen Auftrag übernehmen", "lblTitle", true);
            BindCheckBox("MitVersandposition", "Mit Versandposition:", () => Aktion.MitVersandpositionen, () => MitVersandposition);
        }
    }
}
