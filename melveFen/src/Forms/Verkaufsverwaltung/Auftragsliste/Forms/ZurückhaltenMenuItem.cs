using System.Windows.Forms;
using melveFen.Forms.Verkaufsverwaltung.Resources;
using prireTec.classes.solsaTec;

namespace melveFen.Forms.Verkaufsverwaltung.Auftragsliste.Forms;

/// <summary>
/// One entry of the "hold back" menu: keeps the hold reason beside its name. The reason without a key (0) releases
/// the order and shows "Auftrag freigegeben".
/// </summary>
internal class ZurückhaltenMenuItem : ToolStripMenuItem
{
    public ZurückhaltenMenuItem(cylatroRueckhaltegrund rückhaltegrund)
        : base(rückhaltegrund.kRueckhalteGrund > 0 ? rückhaltegrund.cName : VerkaufsverwaltungResources.ZurückhaltenMenuItem_ZurückhaltenMenuItem_Auftrag_freigegeben)
    {
        Rückhaltegrund = rückhaltegrund;
    }

    public cylatroRueckhaltegrund Rückhaltegrund { get; private set; }
}
