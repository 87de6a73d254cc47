/*
 * Pairs a sequence of int ids in Aufträge with one Prioritaet value; both properties stay settable
 * after construction.
 */
namespace melveFen.Forms.Verkaufsverwaltung.Auftragsliste.Prioritaet;

public class AuftragPrioritaetAction
{
    public AuftragPrioritaetAction(IEnumerable<int> aufträge, int prioritaet)
    {
        Aufträge = aufträge;
        Prioritaet = prioritaet;
    }

    public IEnumerable<int> Aufträge { get; set; }

    public int Prioritaet { get; set; }
}
