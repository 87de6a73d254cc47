namespace drariLin.Model
{
    /// <summary>
    /// Plain field bag for article data; nothing here fills or checks the fields.
    /// </summary>
    public class ArtikelDaten
    {
        public int kArtikel;

        public string cArtNr;

        public string cBarcode;

        public string cISBN;

        public string cUPC;

        /// <summary>
        /// Kept as the raw stored value; other models compare it with "Y".
        /// </summary>
        public string cTeilbar;

        public double fMenge;

        public string cPlatzName;

        /// <summary>
        /// EAN (Barcode) des Gebindes
        /// </summary>
        public string cGebindeEAN;

        /// <summary>
        /// Anzahl Basiseinheiten im Gebinde
        /// </summary>
        public double fGebindeAnzahl;

        /// <summary>
        /// HAN des Artikels
        /// </summary>
        public string cHAN;

        /// <summary>
        /// Artikelname
        /// </summary>
        public string cName;

        /// <summary>
        /// Feature f?r MHD
        /// </summary>
        public int nMHD;

        /// <summary>
        /// Feature f?r Charge
        /// </summary>
        public int nCharge;
    }
}
