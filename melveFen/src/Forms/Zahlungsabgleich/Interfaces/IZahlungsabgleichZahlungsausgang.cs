namespace melveFen.Forms.Zahlungsabgleich.Interfaces
{
    /// <summary>
    /// An outgoing payment of the payment matching (a row of tZahlungsabgleichAusgang): the amount to pay back or pay
    /// out, to whom, from which account, and whether and when the provider booked it.
    /// </summary>
    public interface IZahlungsabgleichZahlungsausgang : IZahlungsabgleichZahlungsausgangRestricted
    {
        int AnlagebenutzerId { get; }

        DateTime Anlagedatum { get; }

        int? BuchungsbenutzerId { get; }

        /// <summary>When the provider booked the payment; null while it is not sent or was refused.</summary>
        DateTime? Buchungsdatum { get; }

        int? EingangsrechnungId { get; }

        string Fehler { get; }

        DateTime? Fehlerdatum { get; }

        int? GutschriftId { get; }

        int? AuftragId { get; }

        int? RechnungId { get; }

        int? KundeId { get; }

        int? LieferantId { get; }

        string TransaktionId { get; set; }

        int? ZahlungEingangId { get; set; }

        int ZahlungsabgleichKontoId { get; set; }

        int? ZahlungsabgleichUmsatzAusgangId { get; }

        int? ZahlungsabgleichUmsatzEingangId { get; }
    }
}
