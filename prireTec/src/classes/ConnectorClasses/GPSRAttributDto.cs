namespace prireTec.classes.ConnectorClasses
{
    /// <summary>
    /// A product safety (GPSR) attribute of an article as the sync hands it to the shop with the product: its name and
    /// value in a language. No file names its fields (its one caller passes none): chosen, README.
    /// </summary>
    public class GPSRAttributDto
    {
        public string LanguageISO { get; set; }

        public string Name { get; set; }

        public string Value { get; set; }
    }
}
