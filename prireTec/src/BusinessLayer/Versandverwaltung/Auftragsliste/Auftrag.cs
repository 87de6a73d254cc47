namespace prireTec.BusinessLayer.Versandverwaltung.Auftragsliste
{
    /// <summary>
    /// Ein Auftrag der Auftragsliste der Versandverwaltung.
    /// </summary>
    public class Auftrag
    {
    }
}
