/*
 * Holds the feature groups loaded from the repository when constructed and edits that list in
 * memory only. Adding appends a group made by the repository, and removing takes one out of the
 * list. The form saves the list later.
 */
using System.ComponentModel;
using prireTec.classes.Models.MerkmalGruppen;

namespace melveFen.Forms.Einstellungen.MerkmalGruppen.GruppenMerkmalSelector
{
    /// <inheritdoc cref="IGruppenSelectorViewModel" />
    public sealed class GruppenSelectorViewModel : IGruppenSelectorViewModel
    {
        public GruppenSelectorViewModel(IMerkmalGruppenRepository repository)
        {
            MerkmalGruppenRepository = repository;
            // The list is read only here. Assigning MerkmalGruppen afterwards does not rebind a
            // view that is already bound to the old list.
            MerkmalGruppen = repository.GetMerkmalGruppen();
        }

        public BindingList<IMerkmalGruppeModel> MerkmalGruppen { get; set; }

        public IMerkmalGruppenRepository MerkmalGruppenRepository { get; set; }

        /// <summary>Adds a group without a name, which the user then names.</summary>
        public void AddNewGruppe() => MerkmalGruppen.Add(MerkmalGruppenRepository.NeueGruppe(""));

        /// <summary>
        /// A group that is not in the list is left alone, since BindingList.Remove then changes
        /// nothing.
        /// </summary>
        public void RemoveGruppe(IMerkmalGruppeModel gruppe) => MerkmalGruppen.Remove(gruppe);
    }
}
