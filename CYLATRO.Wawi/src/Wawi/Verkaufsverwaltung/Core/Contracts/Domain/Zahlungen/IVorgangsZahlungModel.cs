namespace CYLATRO.Wawi.Verkaufsverwaltung.Core.Contracts.Domain.Zahlungen
{
    /// <summary>
    /// A payment on a sales document before it is saved (a row of tZahlung): how it was assigned and why.
    /// </summary>
    public interface IVorgangsZahlungModel
    {
        /// <summary>The rules that scored the assignment, e.g. "RechnungsNrPerfectMatchRule (2.0)".</summary>
        string Zuweisungsinfo { get; set; }

        /// <summary>The assignment's score scaled to an integer.</summary>
        int Zuweisungswertung { get; set; }

        string Hinweis { get; set; }

        Zuweisungstyp Zuweisungstyp { get; set; }
    }
}
