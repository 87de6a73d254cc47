namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Die Einstellungen der Versandschnittstellen je Versandart (tVersandschnittstellenkonfiguration).
    /// </summary>
    public class cylatroVersandschnittstellenkonfigurationList
    {
        /// <summary>Entfernt alle Einstellungen der Versandart.</summary>
        public static void DeleteBykVersandart(int kVersandArt)
        {
            DB.executeCommandSQL("DELETE FROM tVersandschnittstellenkonfiguration WHERE kVersandArt = @kVersandArt", new pelriTix("@kVersandArt", kVersandArt));
        }
    }
}
