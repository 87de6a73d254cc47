/*
 * Controller contract whose only member is a settable, nullable IGruppenSelectorView.
 */
namespace melveFen.Forms.Einstellungen.MerkmalGruppen.GruppenMerkmalSelector
{
    public interface IMerkmalGruppenSelectorController
    {
        IGruppenSelectorView? GruppenSelectorView { get; set; }

    }
}
