using System.Collections.Generic;
using CYLATRO.Statistik.Oeffentlich.Baukaesten;
using melveFen.Forms.Statistik.Form.VorlagenPicker;

namespace melveFen.Forms.Statistik.Form.Models.Logik.Struktur;

/// <summary>
/// The picker's module tree: each module of the catalogue, its categories under it and their formulas under them.
/// </summary>
public class StatistikModuleTreeViewCollection : List<ITreeNode>
{
    public StatistikModuleTreeViewCollection()
    {
        foreach (var modul in BaukastenAuswertungsModule.Alle)
        {
            Add(new ModulTreeNode(modul));
            for (var i = 0; i < modul.Kategorien.Count; i++)
            {
                var kategorie = new KategorieTreeNode(modul.Kategorien[i], -(modul.Id * 100 + i + 1));
                Add(kategorie);
                foreach (var formel in kategorie.Kategorie.Formeln)
                {
                    Add(new FormelTreeNode(formel, kategorie.NodeId));
                }
            }
        }
    }
}
