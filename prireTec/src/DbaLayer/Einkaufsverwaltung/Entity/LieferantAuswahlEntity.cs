namespace prireTec.DbaLayer.Einkaufsverwaltung.Entity
{
    /// <summary>
    /// A supplier to choose for an article on the purchase list: its key and the text shown.
    /// </summary>
    public class LieferantAuswahlEntity
    {
        public int kLieferant { get; set; }

        public string DisplayValue { get; set; }
    }
}
