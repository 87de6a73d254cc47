using System.Linq;

namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Eine Liste von Datensätzen aus tLieferantenBestellungPos; dazu die offenen Positionen für den Wareneingang am MDE.
    /// </summary>
    public class cylatroLieferantenbestellungposList : cylatroObjectList<cylatroLieferantenbestellungpos>
    {
        /// <summary>Füllt die Liste mit den offenen Positionen der Bestellung: bestellt mehr als geliefert.</summary>
        public void FillWithOpenPositionsFromLieferantenBestellung(cylatroLieferantenbestellung oBestellung)
        {
            fillListFromDB("SELECT * FROM tLieferantenBestellungPos WHERE kLieferantenBestellung = @kLieferantenBestellung AND fMenge > ISNULL(fMengeGeliefert, 0) ORDER BY nSort",
                true, new pelriTix("@kLieferantenBestellung", oBestellung.kLieferantenBestellung));
        }

        /// <summary>Offene Positionen: bestellt mehr als geliefert, in Bestellungen für das Lager, des Lieferanten oder der Bestellung.</summary>
        private const string cOffenePositionen =
            "FROM tLieferantenBestellungPos JOIN tLieferantenBestellung ON tLieferantenBestellung.kLieferantenBestellung = tLieferantenBestellungPos.kLieferantenBestellung " +
            "JOIN vWMSArtikel tArtikel ON tArtikel.kArtikel = tLieferantenBestellungPos.kArtikel " +
            "WHERE tLieferantenBestellung.kLager = @kWarenLager AND tLieferantenBestellungPos.fMenge > ISNULL(tLieferantenBestellungPos.fMengeGeliefert, 0) " +
            "AND (@kLieferant <= 0 OR tLieferantenBestellung.kLieferant = @kLieferant) " +
            "AND (@kLieferantenBestellung <= 0 OR tLieferantenBestellung.kLieferantenBestellung = @kLieferantenBestellung) ";

        /// <summary>
        /// Füllt die Liste mit den offenen Positionen der Bestellungen des Lieferanten oder der Bestellung (0: alle) für das Lager,
        /// mit den Artikelangaben, bestellt (fMenge), geliefert (fGeliefert), offen (fOffen) und laufender Nummer (rownum), die
        /// ältesten zuerst; nur des Artikels (<paramref name="kArtikel"/> größer 0) oder mit der Nummer (<paramref name="cEingabe"/>,
        /// tArtikelSpeicher); <paramref name="nVon"/> ab 0: nur die Zeilen danach bis <paramref name="nBis"/>.
        /// </summary>
        public void FillWithOffenePositionenMDE(int kWarenLager, int kLieferant, int kLieferantenBestellung, int nVon = -1, int nBis = -1, int kArtikel = 0, string cEingabe = "")
        {
            fillListFromDB(
                "SELECT * FROM (SELECT tLieferantenBestellungPos.kLieferantenBestellungPos, tLieferantenBestellungPos.kLieferantenBestellung, tLieferantenBestellungPos.fEKNetto, " +
                "tArtikel.kArtikel, tArtikel.cArtNr, tArtikel.cName, tArtikel.cBarcode, tArtikel.cHAN, tArtikel.cUPC, tArtikel.nMHD, tArtikel.nCharge, " +
                "CASE WHEN tArtikel.cTeilbar = 'Y' THEN 1 ELSE 0 END AS nTeilbar, CONVERT(FLOAT, tLieferantenBestellungPos.fMenge) AS fMenge, " +
                "CONVERT(FLOAT, ISNULL(tLieferantenBestellungPos.fMengeGeliefert, 0)) AS fGeliefert, " +
                "CONVERT(FLOAT, tLieferantenBestellungPos.fMenge - ISNULL(tLieferantenBestellungPos.fMengeGeliefert, 0)) AS fOffen, " +
                "ROW_NUMBER() OVER (ORDER BY tLieferantenBestellung.dErstellt, tLieferantenBestellungPos.kLieferantenBestellungPos) AS rownum " +
                cOffenePositionen +
                (kArtikel > 0 ? "AND tLieferantenBestellungPos.kArtikel = @kArtikel " : "") +
                (string.IsNullOrEmpty(cEingabe) ? "" : "AND tLieferantenBestellungPos.kArtikel IN (SELECT kArtikel FROM tArtikelSpeicher WHERE cNummer = @cEingabe AND nAktiv = 1) ") +
                ") tOffen" + (nVon >= 0 ? " WHERE rownum > @nVon AND rownum <= @nBis" : "") + " ORDER BY rownum",
                true,
                new pelriTix("@kWarenLager", kWarenLager), new pelriTix("@kLieferant", kLieferant), new pelriTix("@kLieferantenBestellung", kLieferantenBestellung),
                new pelriTix("@kArtikel", kArtikel), new pelriTix("@cEingabe", cEingabe ?? ""), new pelriTix("@nVon", nVon), new pelriTix("@nBis", nBis));
        }

        /// <summary>Wie viele offene Positionen die Bestellungen des Lieferanten oder die Bestellung für das Lager haben.</summary>
        public static int getAnzahlOffenerPositionen(int kWarenLager, int kLieferant, int kLieferantenBestellung)
        {
            int nAnzahl;
            int.TryParse(DB.getScalar("SELECT COUNT(*) " + cOffenePositionen,
                new pelriTix("@kWarenLager", kWarenLager), new pelriTix("@kLieferant", kLieferant), new pelriTix("@kLieferantenBestellung", kLieferantenBestellung)), out nAnzahl);
            return nAnzahl;
        }

        /// <summary>Die Positionen der Lieferantenbestellung in ihrer Reihenfolge.</summary>
        public static cylatroLieferantenbestellungposList FindByLieferantenBestellung(int kLieferantenBestellung)
        {
            var lPositionen = new cylatroLieferantenbestellungposList();
            lPositionen.fillListFromDB("SELECT * FROM tLieferantenBestellungPos WHERE kLieferantenBestellung = @kLieferantenBestellung ORDER BY nSort",
                true, new pelriTix("@kLieferantenBestellung", kLieferantenBestellung));
            return lPositionen;
        }
    

        /// <summary>Die Bestellung, deren Positionen die Liste hält (für <see cref="SyncWithDatabase"/>).</summary>
        public int kLieferantenBestellung { get; set; }

        /// <summary>Tauscht die beiden Positionen in der Liste und ihre Reihenfolge (nSort).</summary>
        public void Swap(cylatroLieferantenbestellungpos oPosition1, cylatroLieferantenbestellungpos oPosition2)
        {
            int nIndex1 = IndexOf(oPosition1), nIndex2 = IndexOf(oPosition2);
            if (nIndex1 < 0 || nIndex2 < 0)
                return;
            lObject[nIndex1] = oPosition2;
            lObject[nIndex2] = oPosition1;
            int nSort = oPosition1.nSort;
            oPosition1.nSort = oPosition2.nSort;
            oPosition2.nSort = nSort;
        }

        /// <summary>Hängt eine leere Freiposition (Menge 1, Lieferzeit des Lieferanten) an und gibt sie zurück.</summary>
        public cylatroLieferantenbestellungpos AddFreiPosition(cylatroLieferant oLieferant)
        {
            var oPosition = new cylatroLieferantenbestellungpos
            {
                kLieferantenBestellung = kLieferantenBestellung,
                nPosTyp = cylatroLieferantenbestellungposBase.Positionstypen.Freiposition,
                cArtNr = "",
                cName = "",
                fMenge = 1,
                nLiefertage = oLieferant?.nLieferzeit ?? 0,
                nSort = Count > 0 ? lObject.Max(p => p.nSort) + 1 : 1
            };
            oPosition.addOrSetMember("nLagerAktiv", 0);
            oPosition.setLieferdatum();
            Add(oPosition);
            return oPosition;
        }

        /// <summary>
        /// Schreibt die Positionen in die Bestellung ihrer ersten Position: löscht die gespeicherten, die nicht mehr in der Liste
        /// stehen, legt die neuen an und ändert die übrigen.
        /// </summary>
        public void SyncWithDatabase()
        {
            int kBestellung = Count > 0 ? lObject[0].kLieferantenBestellung : kLieferantenBestellung;
            if (kBestellung > 0)
            {
                var lBleiben = new System.Collections.Generic.HashSet<int>(lObject.Select(p => p.kLieferantenBestellungPos).Where(k => k > 0));
                foreach (cylatroLieferantenbestellungpos oGespeichert in FindByLieferantenBestellung(kBestellung))
                    if (!lBleiben.Contains(oGespeichert.kLieferantenBestellungPos))
                        oGespeichert.deleteInDB();
            }
            foreach (cylatroLieferantenbestellungpos oPosition in lObject)
            {
                if (oPosition.kLieferantenBestellungPos > 0)
                    oPosition.updateInDB();
                else
                    oPosition.insertInDB();
            }
        }
    }
}
