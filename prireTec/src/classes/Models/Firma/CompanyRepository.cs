namespace prireTec.classes.Models.Firma
{
    /// <summary>
    /// Die Firmen (tFirma), wie die Verwaltung der Versanddienstleister-Konten sie liest.
    /// </summary>
    public class CompanyRepository
    {
    }
}
