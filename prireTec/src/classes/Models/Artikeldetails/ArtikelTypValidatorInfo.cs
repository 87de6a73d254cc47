namespace prireTec.classes.Models.Artikeldetails
{
    /// <summary>
    /// Die Ergebnisse der Prüfungen eines <see cref="ArtikelTypValidator"/>.
    /// </summary>
    public class ArtikelTypValidatorInfo
    {
        public bool DarfStuecklisteWerden { get; set; }

        public bool DarfEinfacheVariationWerden { get; set; }
    }
}
