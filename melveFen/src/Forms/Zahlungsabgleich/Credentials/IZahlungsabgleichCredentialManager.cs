namespace melveFen.Forms.Zahlungsabgleich.Credentials
{
    /// <summary>
    /// Stellt eine allgemeine Verwaltung für Authentisierungs-Token zur Verfügung.
    /// </summary>
    public interface IZahlungsabgleichCredentialManager
    {
        /// <summary>
        /// Ruft die zwischengespeicherten Anmeldedaten für die derzeit angezeigte Bankverbindung ab.
        /// </summary>
        /// <param name="credentials">Zwischengespeicherte Anmeldedaten für die derzeit angezeigte Bankverbindung</param>
        /// <returns>True, wenn zwischengespeicherte Anmeldedaten für die derzeit angezeigte Bankverbindung vorhanden sind, andernfalls false.</returns>
        bool TryGet(out string credentials);

        /// <summary>
        /// Aktualisiert die zwischengespeicherten Anmeldedaten für die derzeit angezeigte Bankverbindung.
        /// </summary>
        void Update(string credentials);

        /// <summary>
        /// Hebt die zwischengespeicherten Anmeldedaten für die derzeit angezeigte Bankverbindung auf.
        /// </summary>
        void Invalidate();
    }
}
