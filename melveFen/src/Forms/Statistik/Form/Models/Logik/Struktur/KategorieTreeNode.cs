using CYLATRO.Statistik.Oeffentlich.Baukaesten.Module;

namespace melveFen.Forms.Statistik.Form.Models.Logik.Struktur;

/// <summary>
/// A category of a module in the picker's module tree.
/// </summary>
public class KategorieTreeNode : BaumKnoten
{
    public KategorieTreeNode(BausteinModulKategorie kategorie, int nodeId) : base(nodeId, -kategorie.Modul.Id, kategorie.Name)
    {
        Kategorie = kategorie;
    }

    public BausteinModulKategorie Kategorie { get; }
}
