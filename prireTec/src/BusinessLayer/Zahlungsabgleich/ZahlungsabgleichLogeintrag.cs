using prireTec.BusinessLayer.Logging;

namespace prireTec.BusinessLayer.Zahlungsabgleich
{
    /// <summary>
    /// An entry of a payment matching log session (dbo.tZahlungsabgleichLogeintrag) as the log viewer lists it.
    /// </summary>
    public class ZahlungsabgleichLogeintrag : Logeintrag
    {
    }
}
