namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Der Bestand der Artikel auf einem Lagerplatz je Charge, MHD und Retourenposition, mit ihrem Zustand.
    /// </summary>
    public class cylatroWarenlagereingangZustandList : cylatroObjectList<cylatroWarenlagereingangZustand>
    {
        /// <summary>
        /// Füllt die Liste mit dem Bestand des Lagerplatzes je Artikel, Charge, MHD und Retourenposition, nummeriert (Rownum ab 1)
        /// nach Artikelnummer: der Artikel (vWMSArtikel), sein Zustand (Name in der Standardsprache), die Retoure und der Zustand
        /// ihrer Position. <paramref name="nStart"/> ab 0 liefert die Zeilen nach nStart, höchstens <paramref name="nAnzahl"/>;
        /// -1 alle.
        /// </summary>
        public void FillByArticleOnLocation(int kWarenLagerPlatz, int nStart, int nAnzahl)
        {
            fillListFromDB(
                "SELECT * FROM (SELECT tArtikel.kArtikel AS ArtikelPk, tArtikel.cArtNr AS ArtNr, tArtikel.cName AS Name, tArtikel.cBarcode AS Barcode, tArtikel.cHAN AS HAN, " +
                "tArtikel.cUPC AS UPC, tArtikel.cISBN AS ISBN, CASE WHEN tArtikel.cTeilbar = 'Y' THEN 1 ELSE 0 END AS Teilbar, tArtikel.nMHD AS MhdArtikel, " +
                "tArtikel.nCharge AS ChargenArtikel, CASE WHEN Artikel.cLagerArtikel = 'Y' THEN 1 ELSE 0 END AS SeriennummernArtikel, Artikel.kZustand, " +
                "Zustand.cName AS Zustand, Eingang.kRMRetourePos, tRMRetoure.cRetoureNr, ZustandPos.cName AS ZustandRetourePos, ISNULL(Eingang.cChargenNr, '') AS cChargenNr, " +
                "ISNULL(CONVERT(NVARCHAR(10), Eingang.dMHD, 104), '') AS MhdAlsText, CONVERT(FLOAT, SUM(Eingang.fAnzahlAktuell)) AS AnzahlGesamt, " +
                "CONVERT(FLOAT, SUM(Eingang.fAnzahlReserviertPickpos)) AS AnzahlGesamtRes, " +
                "ROW_NUMBER() OVER (ORDER BY tArtikel.cArtNr, ISNULL(Eingang.cChargenNr, ''), ISNULL(CONVERT(NVARCHAR(10), Eingang.dMHD, 104), ''), Eingang.kRMRetourePos) AS Rownum " +
                "FROM tWarenLagerEingang Eingang JOIN vWMSArtikel tArtikel ON tArtikel.kArtikel = Eingang.kArtikel JOIN tArtikel Artikel ON Artikel.kArtikel = Eingang.kArtikel " +
                "JOIN tSpracheUsed ON tSpracheUsed.nStandard = 1 " +
                "LEFT JOIN tZustandSprache Zustand ON Zustand.kZustand = Artikel.kZustand AND Zustand.kSprache = tSpracheUsed.kSprache " +
                "LEFT JOIN tRMRetourePos ON tRMRetourePos.kRMRetourePos = Eingang.kRMRetourePos LEFT JOIN tRMRetoure ON tRMRetoure.kRMRetoure = tRMRetourePos.kRMRetoure " +
                "LEFT JOIN tZustandSprache ZustandPos ON ZustandPos.kZustand = tRMRetourePos.kZustand AND ZustandPos.kSprache = tSpracheUsed.kSprache " +
                "WHERE Eingang.kWarenLagerPlatz = @kWarenLagerPlatz AND Eingang.fAnzahlAktuell > 0 " +
                "GROUP BY tArtikel.kArtikel, tArtikel.cArtNr, tArtikel.cName, tArtikel.cBarcode, tArtikel.cHAN, tArtikel.cUPC, tArtikel.cISBN, tArtikel.cTeilbar, tArtikel.nMHD, " +
                "tArtikel.nCharge, Artikel.cLagerArtikel, Artikel.kZustand, Zustand.cName, Eingang.kRMRetourePos, tRMRetoure.cRetoureNr, ZustandPos.cName, " +
                "ISNULL(Eingang.cChargenNr, ''), ISNULL(CONVERT(NVARCHAR(10), Eingang.dMHD, 104), '')) tBestand" +
                (nStart >= 0 ? " WHERE Rownum > @nStart AND Rownum <= @nStart + @nAnzahl" : "") + " ORDER BY Rownum", true,
                new pelriTix("@kWarenLagerPlatz", kWarenLagerPlatz), new pelriTix("@nStart", nStart), new pelriTix("@nAnzahl", nAnzahl));
        }

        /// <summary>Wie viele verschiedene Artikel auf dem Lagerplatz liegen.</summary>
        public static int getAnzahlVerschiedenerArtikelAufPlatz(int kWarenLagerPlatz)
        {
            return cylatroWarenlagereingangList.getAnzahlVerschiedenerArtikelAufPlatz(kWarenLagerPlatz);
        }
    }
}
