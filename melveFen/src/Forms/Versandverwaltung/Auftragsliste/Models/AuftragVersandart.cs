using System.Collections.Generic;
using prireTec.BusinessLayer.Versandverwaltung.Auftragsliste;
using prireTec.classes.solsaTec;

namespace melveFen.Forms.Versandverwaltung.Auftragsliste.Models;

/// <summary>
/// The chosen orders and the shipping method to give them (in no file of the first commit; written from the window's
/// handler, as <c>AuftragPrioritaetAction</c> carries the orders and their priority).
/// </summary>
public class AuftragVersandart
{
    public AuftragVersandart(IEnumerable<Auftrag> auftrage, cylatroVersandart versandart)
    {
        Auftrage = auftrage;
        Versandart = versandart;
    }

    public IEnumerable<Auftrag> Auftrage { get; }

    public cylatroVersandart Versandart { get; }
}
