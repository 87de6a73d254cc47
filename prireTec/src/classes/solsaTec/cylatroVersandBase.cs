namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Die Spalten eines Datensatzes aus tVersand, die ein Versandetikett braucht.
    /// </summary>
    public abstract class cylatroVersandBase : cylatroObject
    {
        /// <summary>
        /// Der Stand der Übertragung des Pakets an das Versandtool (Spalte nStatus). Versendet (3) ist gewählt: keine Datei
        /// nennt seine Zahl.
        /// </summary>
        public enum CylatroShippingVersandStatus
        {
            /// <summary>Ein neues Paket, noch nicht übertragen (0: wie ein Paket ohne gespeicherten Stand liest).</summary>
            Nichts = 0,
            UEBERTRAGUNGSFEHLER = 1,
            Fehler = 2,
            Versendet = 3,

            /// <summary>Beim Erstellen des Lieferscheins erzeugt, ohne Übertragung an ein Versandtool (die Pakete der Amazon-Bestellübernahme; gewählt: 4).</summary>
            GeneriertLieferschein = 4
        }

        protected cylatroVersandBase()
            : base("tVersand", "kVersand")
        {
        }
    }
}
