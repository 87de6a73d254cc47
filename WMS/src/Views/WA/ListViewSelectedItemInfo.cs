namespace WMS.Views.WA
{
    /// <summary>
    /// Welche Zeile der Pickpositionen nach dem Buchen wieder gewählt wird: die des Artikels in der Box.
    /// </summary>
    public class ListViewSelectedItemInfo
    {
        public int kArtikel { get; set; }
        public int kLHM { get; set; }
    }
}
