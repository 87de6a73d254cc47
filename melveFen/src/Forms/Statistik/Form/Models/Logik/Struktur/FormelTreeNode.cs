using CYLATRO.Statistik.Oeffentlich.Baukaesten.Module;

namespace melveFen.Forms.Statistik.Form.Models.Logik.Struktur;

/// <summary>
/// A formula in the picker's module tree, under its category.
/// </summary>
public class FormelTreeNode : BaumKnoten
{
    public FormelTreeNode(BausteinStatistikFormel formel, int kategorieNodeId) : base(formel.Id, kategorieNodeId, formel.Name)
    {
        Formel = formel;
    }

    public BausteinStatistikFormel Formel { get; }
}
