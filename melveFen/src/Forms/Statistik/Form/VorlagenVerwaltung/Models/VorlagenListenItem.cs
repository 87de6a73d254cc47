// Written: a row of the template manager's template list; the first commit holds only its caller VorlagenVerwaltungController.
using CYLATRO.Statistik.Oeffentlich.Models;

namespace melveFen.Forms.Statistik.Form.VorlagenVerwaltung.Models;

/// <summary>A template in the template manager's list: its name and its formula (none for a broken template).</summary>
public class VorlagenListenItem
{
    public VorlagenListenItem(StatistikAuswertungsVorlage vorlage)
    {
        Vorlage = vorlage;
    }

    public StatistikAuswertungsVorlage Vorlage { get; }

    public string Name => Vorlage.Name;

    public string Auswertungsformel => Vorlage.Auswertungsformel?.Name ?? string.Empty;
}
