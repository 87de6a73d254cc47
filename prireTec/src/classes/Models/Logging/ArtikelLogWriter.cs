namespace prireTec.classes.Models.Logging
{
    /// <summary>
    /// Das Protokoll der Änderungen an einem Artikel, das ein <see cref="Artikeldetails.Artikel"/> mitbekommt. Keiner seiner
    /// Aufrufer ruft ein Mitglied.
    /// </summary>
    public class ArtikelLogWriter
    {
    }
}
