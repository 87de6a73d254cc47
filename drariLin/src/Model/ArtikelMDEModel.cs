/*
 * Holds an article entry as typed in (input text, quantity, batch, best-before text, article key)
 * and builds the reply record that is listed back. The reply record's id and idEAN strings join
 * the article number or EAN with the batch and the best-before date, using " - " as the separator.
 * One constructor copies from an ArtikelMDEModel plus an error text. The other builds from
 * separate values, such as those InventurViewModel reads from inventory log entries.
 */
using System;

namespace drariLin.Model
{
    public class ArtikelMDEModel
    {
        public string cEingabe { get; set; }
        public decimal fMenge { get; set; }
        public string cCharge { get; set; }
        public string cMHD { get; set; }
        public int kArtikel { get; set; }
    }

    public class ArtikelMDEBackModel
    {
        public string id { get; set; }
        public string idEAN { get; set; }

        public string cArtNr { get; set; }
        public Single fMenge { get; set; }
        public string cCharge { get; set; }
        public string cMHD { get; set; }
        public string cError { get; set; }
        public int kArtikel { get; set; }
        public string cEAN { get; set; }
        public string cName { get; set; }
        public string cEingabe { get; set; }

        /// <summary>
        /// Uses the entered text as both cArtNr and cEingabe and as the start of id; cEAN and cName
        /// are not filled here. The decimal quantity is narrowed to float, so very precise values
        /// may round.
        /// </summary>
        public ArtikelMDEBackModel(ArtikelMDEModel artikel, string cError)
        {
            this.kArtikel = artikel.kArtikel;
            this.cArtNr = artikel.cEingabe;
            this.cEingabe = artikel.cEingabe;
            this.fMenge = (float)artikel.fMenge;
            this.cCharge = artikel.cCharge;
            this.cMHD = artikel.cMHD;

            // cMHD is parsed with the current culture. If it is null or can't be parsed, TryParse
            // leaves dMHD at MinValue, the date suffix below is skipped, and cMHD keeps its
            // entered text.
            DateTime dMHD = DateTime.MinValue;
            DateTime.TryParse(this.cMHD, out dMHD);

            this.id = this.cArtNr;
            this.cName = this.cName;

            this.cError = cError;

            if (!string.IsNullOrWhiteSpace(this.cCharge))
            {
                this.cCharge = cCharge;
                this.id += " - " + cCharge;
                this.idEAN += " - " + cCharge;
            }

            // Example: input "4711", batch "B7" and a date that parses give an id of "4711 - B7 -
            // " followed by the short date, and cMHD is rewritten in that short date form.
            if (dMHD > DateTime.MinValue)
            {
                this.id += " - " + dMHD.ToShortDateString();
                this.idEAN += " - " + dMHD.ToShortDateString();
                this.cMHD = dMHD.ToShortDateString();
            }
        }

        /// <summary>
        /// id starts from the article number and idEAN from the EAN. cCharge and cMHD start as
        /// empty strings, so they are never null when no batch or date applies.
        /// </summary>
        public ArtikelMDEBackModel(string cArtikel, float fMenge, string cCharge, DateTime dMHD, string cEAN, string cName)
        {
            this.cArtNr = cArtikel;
            this.cEingabe = cArtikel;
            this.fMenge = fMenge;
            this.cCharge = "";
            this.cMHD = "";

            this.id = cArtikel;

            this.idEAN = cEAN;
            this.cEAN = cEAN;

            this.cName = cName;

            if (!string.IsNullOrWhiteSpace(cCharge))
            {
                this.cCharge = cCharge;
                this.id += " - " + cCharge;
                this.idEAN += " - " + cCharge;
            }

            // Passing DateTime.MinValue as dMHD means no best-before date: nothing is appended and
            // cMHD stays empty.
            if (dMHD > DateTime.MinValue)
            {
                this.id += " - " + dMHD.ToShortDateString();
                this.idEAN += " - " + dMHD.ToShortDateString();
                this.cMHD = dMHD.ToShortDateString();
            }
        }
    }
}
