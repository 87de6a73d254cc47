namespace melveFen.Forms.ArtikelVerwaltung.Preisvergleich.Models
{
    /// <summary>
    /// One marketplace of the price comparison, as the chart series draws it: its line colour, its name and its country.
    /// </summary>
    public class PricePattern
    {
        public string ColorCode { get; set; }

        public string Marktplatz { get; set; }

        public string LandIso { get; set; }
    }
}
