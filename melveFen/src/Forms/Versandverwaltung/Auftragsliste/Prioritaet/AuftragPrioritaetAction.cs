/*
 * Pairs the integers in Aufträge with one Prioritaet value; the constructor sets both, and both
 * stay writable.
 */
using System.Collections.Generic;

namespace melveFen.Forms.Versandverwaltung.Auftragsliste.Prioritaet;

public class AuftragPrioritaetAction
{

    public IEnumerable<int> Aufträge { get; set; }

    public AuftragPrioritaetAction(IEnumerable<int> aufträge, int prioritaet)
    {
        Aufträge = aufträge;
        Prioritaet = prioritaet;
    }

    public int Prioritaet { get; set; }
}
