// Written: one availability request (tVerfuegbarkeitsAnfrage), the row of the first commit's
// VerfuegbarkeitsanfrageAnfragenList, which no file declares.
using System;

namespace melveFen.Forms.Einstellungen.Verfügbarkeitsanfragen
{
    /// <summary>
    /// A customer's request to be told when an article is available again: the article (kArtikel) and its state
    /// (nStatus, 0 while open, as the purchase suggestions count them), the address to tell (cMail) and when it was made
    /// (dErstellt); cMail and dErstellt are chosen column names, no file names them.
    /// </summary>
    public class VerfuegbarkeitsanfrageAnfragen
    {
        public int kVerfuegbarkeitsAnfrage { get; set; }

        public int kArtikel { get; set; }

        public string cArtNr { get; set; }

        public string cName { get; set; }

        public string cMail { get; set; }

        public DateTime? dErstellt { get; set; }

        public int nStatus { get; set; }

        /// <summary>Open: not yet answered (nStatus 0).</summary>
        public bool IstOffen => nStatus == 0;
    }
}
