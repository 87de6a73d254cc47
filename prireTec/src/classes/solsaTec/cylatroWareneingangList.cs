namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Eine Liste der letzten Wareneingänge, einer je Artikel.
    /// </summary>
    public class cylatroWareneingangList : cylatroObjectList<cylatroWareneingang>
    {
        /// <summary>Lädt je Artikel das Lieferdatum seines letzten Wareneingangs (tWarenLagerEingang.dGeliefertAM).</summary>
        public void fillWithLastReceipt()
        {
            fillListFromDB("SELECT kArtikel, MAX(dGeliefertAM) AS cDatum FROM tWarenLagerEingang WHERE dGeliefertAM IS NOT NULL GROUP BY kArtikel", true);
        }
    }
}
