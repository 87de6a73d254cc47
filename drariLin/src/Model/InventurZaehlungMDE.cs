/*
 * Builds one count row from an article, quantity, charge, date and EAN, and derives two composite
 * keys from them. The constructor first sets id to the article number and idEAN to the EAN. It
 * then appends "-charge" when the charge is not blank, and "-date" when the date is later than
 * DateTime.MinValue. Rows with the same article, charge and date therefore get equal keys.
 */
using System;

namespace drariLin.Model
{
    public class InventurZaehlungMDE
    {
        private string _id;
        private string _idEAN;
        private string _cArtNr;
        private float _fMenge;
        private string _cCharge;
        private string _cMHD;
        private string _cError;
        private int _kArtikel;
        private string _cEAN;
        private string _cName;
        private string _cEingabe;

        public string id { get => _id; set => _id = value; }
        public string idEAN { get => _idEAN; set => _idEAN = value; }
        public string cArtNr { get => _cArtNr; set => _cArtNr = value; }
        public float fMenge { get => _fMenge; set => _fMenge = value; }
        public string cCharge { get => _cCharge; set => _cCharge = value; }
        public string cMHD { get => _cMHD; set => _cMHD = value; }
        /// <summary>
        /// The constructor does not set this, so it stays null until assigned.
        /// </summary>
        public string cError { get => _cError; set => _cError = value; }
        public int kArtikel { get => _kArtikel; set => _kArtikel = value; }
        public string cEAN { get => _cEAN; set => _cEAN = value; }
        public string cName { get => _cName; set => _cName = value; }
        public string cEingabe { get => _cEingabe; set => _cEingabe = value; }

        public InventurZaehlungMDE(string cArtikel, float fMenge, string cCharge, DateTime dMHD, string cEAN, string cName)
        {
            cArtNr = cArtikel;
            cEingabe = cArtikel;
            this.fMenge = fMenge;
            // Charge and MHD start as empty strings, so they are never null after construction,
            // even when the optional parts below are skipped.
            this.cCharge = "";
            cMHD = "";
            id = cArtikel;
            idEAN = cEAN;
            this.cEAN = cEAN;
            this.cName = cName;

            // Example: article A1, EAN 400 and charge C7 give id A1-C7 and idEAN 400-C7. A
            // whitespace-only charge leaves both keys unchanged and cCharge empty.
            if (!String.IsNullOrWhiteSpace(cCharge))
            {
                this.cCharge = cCharge;
                this.id = this.id + "-" + cCharge;
                this.idEAN = this.idEAN + "-" + cCharge;
            }

            // DateTime.MinValue means no date. ToShortDateString follows the current culture, so
            // keys and cMHD built under different cultures can differ.
            if (dMHD > DateTime.MinValue) // für mindesthaltbarkeit
            {
                id = id + "-" + dMHD.ToShortDateString();
                idEAN = idEAN + "-" + dMHD.ToShortDateString();
                cMHD = dMHD.ToShortDateString();
            }
        }
    }
}
