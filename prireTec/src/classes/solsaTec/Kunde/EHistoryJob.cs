namespace prireTec.classes.solsaTec.Kunde
{
    /// <summary>
    /// Die Vorgänge der Kundenhistorie (tHistorie.kVorgang): ein Zahlungsausgang, der einen Teil oder den ganzen Betrag eines
    /// Zahlungseingangs zurückbucht; ein Eintrag, den ein Workflow schreibt (Aktion "Historieneintrag schreiben"). Keine Datei
    /// nennt ihre Nummern.
    /// </summary>
    public enum EHistoryJob
    {
        ZAHLUNGABLEICH_TEILRUECKBUCHUNG = 1,
        ZAHLUNGABLEICH_VOLLRUECKBUCHUNG = 2,
        WORKFLOW = 3
    }
}
