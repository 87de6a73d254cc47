namespace melveFen.Forms.Statistik
{
    /// <summary>
    /// Auflistung der Statistik Typen
    /// </summary>
    public enum RankingListViewTypes
    {
        /// <summary>
        /// Umsatzstärkste Artikel
        /// </summary>
        ArtikelGlobalAlle,
        /// <summary>
        /// Umsatzstärkste Artikel im Zeitraum
        /// </summary>
        ArtikelZeitraumAlle,
        /// <summary>
        /// Umsatzstärkste Kunden
        /// </summary>
        KundenGlobalAlle,
        /// <summary>
        /// Umsatzstärkste Kunden im Zeitraum
        /// </summary>
        KundenZeitraumAlle,
        /// <summary>
        /// Umsatzstärkste Lieferanten
        /// </summary>
        LieferantenGlobalAlle,
        /// <summary>
        /// Umsatzstärkste Lieferanten im Zeitraum
        /// </summary>
        LieferantenZeitraumAlle
    }
}
