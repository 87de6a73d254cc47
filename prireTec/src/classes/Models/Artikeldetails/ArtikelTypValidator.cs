namespace prireTec.classes.Models.Artikeldetails
{
    /// <summary>
    /// Prüft, in welche Art ein Artikel wechseln darf; <see cref="Info"/> gibt die Ergebnisse der Prüfungen zurück.
    /// </summary>
    public class ArtikelTypValidator
    {
        private readonly ArtikelTyp _artikelTyp;
        private readonly ArtikelTypValidatorInfo _info = new ArtikelTypValidatorInfo();

        public ArtikelTypValidator(ArtikelTyp artikelTyp)
        {
            _artikelTyp = artikelTyp;
        }

        /// <summary>
        /// Ein Vater von Variationskombinationen darf keine Stückliste werden: sein Bestand ist der seiner Kinder, der einer
        /// Stückliste der ihrer Komponenten (keine Datei nennt die Regel: gewählt, README).
        /// </summary>
        public ArtikelTypValidator DarfStuecklisteWerden()
        {
            _info.DarfStuecklisteWerden = !_artikelTyp.IstVariationsKombiVater;
            return this;
        }

        /// <summary>
        /// Ein Vater von Variationskombinationen darf keine einfachen Variationen bekommen: seine Variationen sind die seiner
        /// Kombinationen (keine Datei nennt die Regel: gewählt, README).
        /// </summary>
        public ArtikelTypValidator DarfEinfacheVariationWerden()
        {
            _info.DarfEinfacheVariationWerden = !_artikelTyp.IstVariationsKombiVater;
            return this;
        }

        public ArtikelTypValidatorInfo Info() => _info;
    }
}
