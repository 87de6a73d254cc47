/*
 * View contract for the Merkmal group selector: it holds a nullable view model and raises an event
 * carrying the newly selected IMerkmalGruppeModel.
 */
using prireTec.classes.Models.MerkmalGruppen;
using System;

namespace melveFen.Forms.Einstellungen.MerkmalGruppen.GruppenMerkmalSelector
{
    public interface IGruppenSelectorView
    {
        IGruppenSelectorViewModel? ViewModel { get; set; }

        public event Action<IMerkmalGruppeModel> OnSelectedItemChanged;
    }
}
