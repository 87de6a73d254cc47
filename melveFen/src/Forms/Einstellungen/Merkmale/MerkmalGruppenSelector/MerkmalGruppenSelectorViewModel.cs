using System.ComponentModel;
using System.Linq;
using melveFen.Models.MVCModels.ViewModels;
using prireTec.classes.Models.MerkmalGruppen;
using prireTec.classes.Models.Merkmale.MerkmalGruppenSelector;
using prireTec.Collections;

namespace melveFen.Forms.Einstellungen.Merkmale.MerkmalGruppenSelector
{
    /// <summary>
    /// The feature groups, of which the feature in <see cref="BasicUserControlViewModel{TModel}.Model"/> is ticked into
    /// some; saving writes the groups that changed.
    /// </summary>
    public class MerkmalGruppenSelectorViewModel : BasicUserControlViewModel<IMerkmalGruppenSelectorModel>, IMerkmalGruppenSelectorViewModel
    {
        private BindingList<IMerkmalGruppeModel> _merkmalGruppen = new BindingList<IMerkmalGruppeModel>();

        public BindingList<IMerkmalGruppeModel> MerkmalGruppen
        {
            get => _merkmalGruppen;
            set
            {
                _merkmalGruppen = value;
                RaisePropertyChanged(nameof(MerkmalGruppen));
            }
        }

        /// <inheritdoc />
        public override bool HasChanged => _merkmalGruppen.Any(g => g.HasChanged) || (_merkmalGruppen is IDeltaList<IMerkmalGruppeModel> liste && liste.HasChanged);

        /// <summary>Writes the groups whose features changed.</summary>
        public void SyncToDatabase()
        {
            if (_merkmalGruppen is ICanSaveToDatabase gruppen)
                gruppen.SyncToDatabase();
        }
    }
}
