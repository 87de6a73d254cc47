using System.Collections.Generic;
using System.Linq;

namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Eine Liste von Datensätzen aus tBild: die Bilder von Artikeln (tArtikelbildPlattform) mit ihrem Artikel (kArtikel).
    /// </summary>
    public class cylatroBildList : cylatroObjectList<cylatroBild>
    {
        /// <summary>Das erste Bild jedes Artikels unter der Bedingung, mit seinen Bilddaten.</summary>
        private const string cErstesBild =
            "SELECT tBild.kBild, tBild.bBild, tBild.bVorschauBild, tErstes.kArtikel FROM tBild " +
            "JOIN (SELECT kArtikel, MIN(kBild) AS kBild FROM tArtikelbildPlattform WHERE {0} GROUP BY kArtikel) tErstes ON tErstes.kBild = tBild.kBild";

        /// <summary>Das erste Bild jedes Artikels, der auf dem Lagerplatz liegt.</summary>
        public void fillWithVorschauBild(int kWarenLagerPlatz)
        {
            fillListFromDB(string.Format(cErstesBild, "kArtikel IN (SELECT kArtikel FROM tWarenLagerEingang WHERE kWarenLagerPlatz = @kWarenLagerPlatz AND fAnzahlAktuell > 0)"),
                true, new pelriTix("@kWarenLagerPlatz", kWarenLagerPlatz));
        }

        /// <summary>Das erste Bild jedes der Artikel.</summary>
        public void fillWithVorschauBildForList(List<int> lArtikel)
        {
            Clear();
            if (lArtikel.Count == 0)
                return;
            pelriTix[] aParameter = DB.CreateAnonymousParameters("kArtikel", lArtikel).ToArray();
            fillListFromDB(string.Format(cErstesBild, "kArtikel IN (" + string.Join(", ", aParameter.Select(oParameter => oParameter.ParameterName)) + ")"),
                true, aParameter);
        }

        /// <summary>Alle Bilder des Artikels.</summary>
        public void fillWithWMSPicsForArtikel(int kArtikel)
        {
            fillListFromDB("SELECT tBild.kBild, tBild.bBild, tBild.bVorschauBild, @kArtikel AS kArtikel FROM tBild " +
                "WHERE tBild.kBild IN (SELECT kBild FROM tArtikelbildPlattform WHERE kArtikel = @kArtikel) ORDER BY tBild.kBild",
                true, new pelriTix("@kArtikel", kArtikel));
        }
    }
}
