namespace prireTec
{
    /// <summary>
    /// Eine Zeile einer Liste der Oberfläche, die kein Datensatz einer Tabelle ist: ihre Spalten sind die Eigenschaften
    /// der abgeleiteten Klasse.
    /// </summary>
    public class cylatroObjectTable
    {
    }
}
