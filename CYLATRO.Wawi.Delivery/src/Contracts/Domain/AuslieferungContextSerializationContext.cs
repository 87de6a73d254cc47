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
    AuftragAufPicklisteEinWarenlager,
    // The shipping window's smart pick list filters (Versandverwaltung.ActionAusliefern), in no other file: added last,
    // so the stored values of the members above stay.
    AuftragAllgemeinTeilweisePickbar,
    AuftragAllgemeinTeilweisePickbarStEndkontrollLagerspezifisch,
    AuftragAllgemeinStorno,
    AuftragAllgemeinStornoLagerspezifisch,
    AuftragAufteilenAuffuellen,
    AuftragAufteilenAuffuellenLagerspezifisch,
    Sonstige,
    SonstigeLagerspezifisch
}
