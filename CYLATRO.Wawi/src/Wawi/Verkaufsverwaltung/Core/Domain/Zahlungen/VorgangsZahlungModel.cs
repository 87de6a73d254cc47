using System;
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Wawi.Verkaufsverwaltung.Core.Contracts.Domain.Zahlungen;

namespace CYLATRO.Wawi.Verkaufsverwaltung.Core.Domain.Zahlungen
{
    /// <inheritdoc cref="IVorgangsZahlungModel"/>
    public class VorgangsZahlungModel : IVorgangsZahlungModel
    {
        public string Zuweisungsinfo { get; set; }

        public int Zuweisungswertung { get; set; }

        public string Hinweis { get; set; }

        public Zuweisungstyp Zuweisungstyp { get; set; }

        public ZahlungKey ZahlungKey { get; set; }

        public Zahlungstyp Zahlungstyp { get; set; }

        public IZahlungsartModel ZahlungsartModel { get; set; }

        public DateTime Datum { get; set; }

        public decimal Betrag { get; set; }

        public VerkaufAuftragKey AuftragKey { get; set; }

        public RechnungKey RechnungKey { get; set; }

        public GutschriftKey GutschriftKey { get; set; }

        public EingangsrechnungKey EingangsrechnungKey { get; set; }

        public BenutzerKey BenutzerKey { get; set; }

        public bool Anzahlung { get; set; }

        public bool KeinExport { get; set; }

        public string Skr { get; set; }

        public string TransaktionsId { get; set; }

        public ZahlungsabgleichUmsatzKey ZahlungsabgleichUmsatzKey { get; set; }
    }
}
