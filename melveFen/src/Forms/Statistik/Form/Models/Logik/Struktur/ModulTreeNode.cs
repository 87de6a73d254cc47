using CYLATRO.Statistik.Oeffentlich.Baukaesten.Module;

namespace melveFen.Forms.Statistik.Form.Models.Logik.Struktur;

/// <summary>
/// An evaluation module in the picker's module tree.
/// </summary>
public class ModulTreeNode : BaumKnoten
{
    public ModulTreeNode(BausteinAuswertungsModul modul) : base(-modul.Id, 0, modul.Name)
    {
        Modul = modul;
    }

    public BausteinAuswertungsModul Modul { get; }
}
