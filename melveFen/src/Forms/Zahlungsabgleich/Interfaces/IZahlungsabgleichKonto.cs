using CYLATRO.Entities.dbo.Table;

namespace melveFen.Forms.Zahlungsabgleich.Interfaces
{
    /// <summary>
    /// Ein Konto eines Zahlungsabgleichsmoduls: die gespeicherte Zeile, seine Anzeige und die Zahlungsarten, unter denen
    /// seine Umsätze gebucht werden.
    /// </summary>
    public interface IZahlungsabgleichKonto
    {
        /// <summary>Der Schlüssel der gespeicherten Zeile (tZahlungsabgleichKonto).</summary>
        int Id { get; }

        /// <summary>Was das Konto in seinem Modul bezeichnet (Kontonummer, IBAN oder die Modul-ID).</summary>
        string Identifikation { get; }

        ZahlungsabgleichKontoEntity AccountEntity { get; }

        IZahlungsabgleichModul Modul { get; }

        string Anzeigename { get; }

        string Bezeichnung { get; set; }

        string Beschreibung { get; set; }

        int InternerZahlungsartenschluesselUeberweisung { get; set; }

        int InternerZahlungsartenschluesselLastschrift { get; set; }

        int InternerZahlungsartenschluesselRueckbuchung { get; set; }

        bool Visible { get; set; }

        bool AutomatischerAbgleichGesperrt { get; set; }

        /// <summary>True, wenn das Konto zum Empfangen den Benutzer braucht (etwa eine Datei wählen oder eine TAN).</summary>
        bool NeedsInteractionToReceiveTransactions { get; }

        bool CanHandleSepaTransactions { get; }
    }
}
