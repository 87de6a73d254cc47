using System.Collections.Generic;
using prireTec.classes.solsaTec;

namespace melveFen.Forms.Verkaufsverwaltung.Auftragsliste.Forms;

/// <summary>
/// Holds the order ids and the hold reason to give all of them (the order list's and the shipping window's "hold back"
/// menu). The sequence is stored by reference.
/// </summary>
public class AuftragZurückhaltenAction
{
    public AuftragZurückhaltenAction(IEnumerable<int> aufträge, cylatroRueckhaltegrund rückhaltegrund)
    {
        Aufträge = aufträge;
        Rückhaltegrund = rückhaltegrund;
    }

    public IEnumerable<int> Aufträge { get; set; }

    public cylatroRueckhaltegrund Rückhaltegrund { get; set; }
}
