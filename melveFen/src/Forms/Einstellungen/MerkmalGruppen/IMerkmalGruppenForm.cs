/*
 * Form contract that exposes its two child views, the group selector and the Merkmal selector, as
 * read-only properties.
 */
using melveFen.Forms.Einstellungen.MerkmalGruppen.GruppenMerkmalSelector;
using melveFen.Forms.Einstellungen.MerkmalGruppen.MerkmalSelector;

namespace melveFen.Forms.Einstellungen.MerkmalGruppen
{
    public interface IMerkmalGruppenForm
    {
        IGruppenSelectorView GruppenSelectorView { get; }

        IMerkmalSelectorView MerkmalSelector { get; }
    }
}
