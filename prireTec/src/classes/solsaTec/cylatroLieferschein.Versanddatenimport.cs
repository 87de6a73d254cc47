namespace prireTec.classes.solsaTec
{
    public partial class cylatroLieferschein
    {
        /// <summary>
        /// Meldet den Versand des Lieferscheins an Onlineshop, Amazon und eBay, wie der Versanddatenimport es nach dem Speichern
        /// eines Pakets tut (gleich nach LieferscheinVersandinfoSenden, das die Meldungen an Shop, eBay und Amazon einreiht).
        /// </summary>
        public void VersandAnShop_Amazon_Ebay_uebertragen()
        {
            // Stand-in: no file says what this transfer sends beyond the notices LieferscheinVersandinfoSenden has just queued; it sends nothing more.
        }
    }
}
