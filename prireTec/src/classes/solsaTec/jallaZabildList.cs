using System.Collections.Generic;

namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Eine Liste von Datensätzen aus tArtikelBild.
    /// </summary>
    public class jallaZabildList : cylatroObjectList<jallaZabild>
    {
        /// <summary>Die Bilder und Links des Artikels nach ihrer Stelle.</summary>
        public void fillForImageManagement(int kArtikel)
        {
            fillListFromDB("SELECT * FROM dbo.tArtikelBild WHERE kArtikel = @kArtikel ORDER BY nNr", true, new pelriTix("@kArtikel", kArtikel));
        }

        /// <summary>Die Bilder und Links des Artikels nach ihrer Stelle (die Bildauswahl des Amazon-Artikels).</summary>
        public void FillByArtikel(jallaZa oArtikel)
        {
            fillForImageManagement(oArtikel.kArtikel);
        }

        /// <summary>
        /// Die Bilder (keine Links), deren Pfad den Namen oder Typ <paramref name="cName"/> enthält und, wenn angegeben, mit der
        /// Stelle <paramref name="cNr"/>, mit der Artikelnummer (ArtNr) und der Stelle (Artikelbild).
        /// </summary>
        public void fillBySearchNumberName(string cName, string cNr)
        {
            fillListFromDB("SELECT b.*, a.cArtNr AS ArtNr, b.nNr AS Artikelbild FROM dbo.tArtikelBild b JOIN dbo.tArtikel a ON a.kArtikel = b.kArtikel"
                + " WHERE b.kMainArtikelBild = 0 AND b.cPath LIKE '%' + @cName + '%' AND (@cNr = '' OR CONVERT(VARCHAR(10), b.nNr) = @cNr) ORDER BY a.cArtNr, b.nNr",
                true, new pelriTix("@cName", cName ?? ""), new pelriTix("@cNr", (cNr ?? "").Trim()));
        }

        /// <summary>Das Bild des Eintrags: sein eigenes, sonst das gespeicherte, bei einem Link das des Bildes, auf das er zeigt.</summary>
        public static byte[] getPictForImageManagement(jallaZabild oArtikelBild)
        {
            if (oArtikelBild == null)
                return null;
            if (oArtikelBild.pict != null)
                return oArtikelBild.pict;
            int kArtikelBild = oArtikelBild.kMainArtikelBild > 0 ? oArtikelBild.kMainArtikelBild : oArtikelBild.kArtikelBild;
            System.Data.DataRow oRow = DB.getSingleDataRow("SELECT pict FROM dbo.tArtikelBild WHERE kArtikelBild = @kArtikelBild", new pelriTix("@kArtikelBild", kArtikelBild));
            return oRow == null ? null : oRow[0] as byte[];
        }

        /// <summary>Löscht die Bilder und alle Links auf sie.</summary>
        public static void deleteIncludingLinks(List<int> lKeys)
        {
            foreach (int kArtikelBild in lKeys)
                DB.executeNonQuery("DELETE FROM dbo.tArtikelBild WHERE kArtikelBild = @kArtikelBild OR kMainArtikelBild = @kArtikelBild", new pelriTix("@kArtikelBild", kArtikelBild));
        }
    }
}
