namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Ob der Lieferschein versandt ist, wie die manuelle Lieferantenbestellung es für Streckengeschäfte prüft.
    /// </summary>
    public partial class cylatroLieferschein
    {
        /// <summary>Wahr, wenn ein Paket des Lieferscheins als versandt gebucht ist (tVersand.dVersendet).</summary>
        public bool Versendet
        {
            get
            {
                return kLieferschein > 0 && DB.getScalar("SELECT COUNT(*) FROM tVersand WHERE kLieferschein = @kLieferschein AND dVersendet IS NOT NULL",
                    new pelriTix("@kLieferschein", kLieferschein)) != "0";
            }
        }
    }
}
