/*
 * View model contract for the group selector: a BindingList of IMerkmalGruppeModel, the
 * IMerkmalGruppenRepository it uses, and methods to add a new group or remove a given one.
 */
using prireTec.classes.Models.MerkmalGruppen;
using System.ComponentModel;

namespace melveFen.Forms.Einstellungen.MerkmalGruppen.GruppenMerkmalSelector
{
    public interface IGruppenSelectorViewModel
    {
        BindingList<IMerkmalGruppeModel> MerkmalGruppen { get; set; }

        IMerkmalGruppenRepository MerkmalGruppenRepository { get; set; }

        void AddNewGruppe();

        void RemoveGruppe(IMerkmalGruppeModel gruppe);
    }
}
