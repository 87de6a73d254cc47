namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Die Einstellungen der Versandschnittstellen je Versandart (tVersandschnittstellenkonfiguration).
    /// </summary>
    public class cylatroVersandschnittstellenkonfigurationList : cylatroObjectList<cylatroVersandschnittstellenkonfiguration>
    {
        /// <summary>Die Einstellung <paramref name="cKey"/> aller Versandarten.</summary>
        public static cylatroVersandschnittstellenkonfigurationList FindByKey(string cKey)
        {
            var lEinstellungen = new cylatroVersandschnittstellenkonfigurationList();
            lEinstellungen.fillListFromDB("SELECT * FROM tVersandschnittstellenkonfiguration WHERE cKey = @cKey", true, new pelriTix("@cKey", cKey));
            return lEinstellungen;
        }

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
