namespace lanvaFen
{
    /// <summary>
    /// Ein Verzeichnis für Dateien, die nur für einen Vorgang gebraucht werden (z. B. Anhänge einer Mail).
    /// </summary>
    public class TemporaryDirectory
    {
    }
}
