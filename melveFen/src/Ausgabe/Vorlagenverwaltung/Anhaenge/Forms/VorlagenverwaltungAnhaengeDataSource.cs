namespace melveFen.Ausgabe.Vorlagenverwaltung.Anhaenge.Forms
{
    /// <summary>
    /// Eine gespeicherte Datei der Vorlagen (ein Anhang): ihr Name und die Datei, deren Inhalt sie erhält (leer: kein Inhalt).
    /// </summary>
    internal sealed class VorlagenverwaltungAnhaengeDataSource
    {
        public string Name { get; set; } = string.Empty;

        public string Path { get; set; } = string.Empty;
    }
}
