namespace prireTec.classes.Interfaces
{
    /// <summary>
    /// Ein Artikel (tArtikel), wie ihn die Verträge des Amazon-Listings übergeben; keine Zeile liest ein Mitglied davon.
    /// </summary>
    public interface IJallaZa
    {
    }
}
