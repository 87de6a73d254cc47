namespace prireTec.BusinessLayer.Versandverwaltung.Auftragsliste
{
    /// <summary>
    /// Ein Auftrag der Auftragsliste der Versandverwaltung.
    /// </summary>
    public class Auftrag
    {
        /// <summary>Der Auftrag (kAuftrag), wie die Versandverwaltung ihn ausliefert (ActionAusliefern).</summary>
        public int Id { get; set; }

        /// <summary>Der Kunde des Auftrags (kKunde), den die Versandverwaltung bei der Auswahl im Kunden-Widget zeigt.</summary>
        public int KundeId { get; set; }

        /// <summary>Der Name der Versandart; die Versandverwaltung setzt ihn, wenn sie die Versandart ändert.</summary>
        public string VersandartName { get; set; }

        /// <summary>Die Smart-Pickliste, in der die Liste den Auftrag geladen hat.</summary>
        public AuftragFilter.FilterModus FilterModus { get; set; }

        /// <summary>Die Auftragsnummer (cAuftragsNr), die die Auftragsliste zeigt.</summary>
        public string Nummer { get; set; }

        /// <summary>Die Kundennummer (tKunde.cKundenNr), die die Auftragsliste zeigt.</summary>
        public string KundenNummer { get; set; }
    }
}
