namespace prireTec.classes.Models.Land
{
    /// <summary>
    /// Die Länder (tLand), wie die Verwaltung der Versanddienstleister-Konten sie liest.
    /// </summary>
    public class CountryRepository
    {
    }
}
