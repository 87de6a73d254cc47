namespace CYLATRO.Wawi.ArtikelVerwaltung.Core.Contracts.DeleteArtikel
{
    /// <summary>Warum ein Artikel nicht gelöscht werden kann.</summary>
    public enum ArtikelDeleteFailure
    {
        /// <summary>Kein Grund: der Artikel wurde gelöscht.</summary>
        Keiner,

        /// <summary>Der Artikel steht auf einer Pickliste, deren Position nicht abgeschlossen ist.</summary>
        ArtikelAufOffenenPicklisten,

        /// <summary>Der Artikel liegt auf einem Lagerplatz, auf dem eine Inventur läuft.</summary>
        ArtikelAufLagerplatzMitInventur,

        /// <summary>Das Löschen in der Datenbank schlug fehl.</summary>
        Allgemein
    }
}
