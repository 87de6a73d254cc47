namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Der Datensatz aus ebay_mapitem (<see cref="cylatroEbay_mapitem"/>) mit dem Stand seiner Zuordnung zu einem Artikel.
    /// </summary>
    public class cylatroEbay_mapitemBase : cylatroObject
    {
        /// <summary>
        /// Wie weit ein geladenes Angebot einem Artikel zugeordnet ist; die Namen sind die, die der Angebotsimport setzt und
        /// prüft. Keine Datei nennt ihre Zahlen: sie sind nach der Reihenfolge des Imports gewählt (geladen, zugeordnet,
        /// Artikel erstellt, ohne Artikel).
        /// </summary>
        public enum ZuordnungsStatus
        {
            /// <summary>Geladen, noch keinem Artikel zugeordnet: "Artikel erstellen" legt für dieses Angebot einen an.</summary>
            Neu = 0,

            /// <summary>Von Hand oder per CSV einem vorhandenen Artikel zugeordnet.</summary>
            Einzelzuordnung = 1,

            /// <summary>Für das Angebot wurde ein Artikel mit Bestand erstellt.</summary>
            OK_Bestand_Angeboten = 2,

            /// <summary>Das Angebot hat keinen Artikel: beim Speichern wird kein Artikel aktualisiert.</summary>
            keineArtikelZuordnung = 3
        }

        protected cylatroEbay_mapitemBase(string cTabelle, params string[] aPrimaerschluessel)
            : base(cTabelle, aPrimaerschluessel)
        {
        }
    }
}
