using System;
using CYLATRO.Wawi.Kundenverwaltung.Contracts;
using prireTec.classes.solsaTec.Kunde;

namespace melveFen.Workflows.Services;

/// <summary>
/// The customer history (dbo.tHistorie) that workflows write: an entry of the kind <see cref="EHistoryJob.WORKFLOW"/> about
/// the workflow's object.
/// </summary>
public class KundeHistorieService : IKundeHistorieService
{
    public IKundeHistorieEintrag CreateHistoryEntry(string objektTyp, int objektKey, string text, int kundeKey, string wert, int auftragKey)
    {
        return new KundeHistorieEintrag(new cylatroHistorie
        {
            kKunde = kundeKey,
            kAuftrag = auftragKey,
            kVorgang = (int)EHistoryJob.WORKFLOW,
            kKey = objektKey,
            cValue1 = text,
            cValue2 = objektTyp,
            cValue3 = wert,
            dErstellt = DateTime.Now
        });
    }
}
