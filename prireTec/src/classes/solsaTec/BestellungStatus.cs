namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Zustände einer Bestellung, wie Abfragen sie mit tBestellung.cStatus vergleichen. Die Zahl nennt keine Datei: gewählt
    /// ist eine, die kein Zustandstext der Bestellungen ('Versandt', …) trägt.
    /// </summary>
    public enum BestellungStatus
    {
        Deleted = -1
    }
}
