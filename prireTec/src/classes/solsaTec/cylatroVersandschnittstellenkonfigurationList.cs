namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Die Einstellungen der Versandschnittstellen je Versandart (tVersandschnittstellenkonfiguration).
    /// </summary>
    public class cylatroVersandschnittstellenkonfigurationList
    {
        /// <summary>
        /// Entfernt die Einstellungen von CYLATRO-Shipping der Versandart; die weiterer Bereiche (Schlüssel mit dem Präfix
        /// "Bereich.", etwa Amazon) bleiben.
        /// </summary>
        public static void DeleteBykVersandart(int kVersandArt)
        {
            DB.executeCommandSQL("DELETE FROM tVersandschnittstellenkonfiguration WHERE kVersandArt = @kVersandArt AND cKey NOT LIKE '%.%'", new pelriTix("@kVersandArt", kVersandArt));
        }
    }
}
