namespace CYLATRO.Wawi.Delivery.Contracts.Domain;

/// <summary>
/// The name of each member may be used as a serialization key for dialog settings, so renaming or
/// reordering members can change the stored values.
/// </summary>
public enum AuslieferungContextSerializationContext
{
    Workflow,
    AuftragAllgemein,
    AuftragLieferbar,
    AuftragTeillieferbar,
    AuftragDropshipping,
    AuftragPicken,
    Picklisten,
    AuftragVerkauf,
    AuftragFehlbestand,
    AuftragLieferbarEinWarenlager,
    AuftragTeillieferbarEinWarenlager,
    AuftragFehlbestandEinWarenlager,
    Umlagerung,
    GutscheinAuftrag,
    AuftragAufPickliste,
    AuftragAufPicklisteEinWarenlager
}
