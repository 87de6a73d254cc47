using System.Collections.Generic;

namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Eine Liste von Datensätzen aus tLieferant.
    /// </summary>
    public class cylatroLieferantList : cylatroObjectList<cylatroLieferant>
    {
        public cylatroLieferantList()
        {
        }

        public cylatroLieferantList(IEnumerable<cylatroLieferant> lLieferanten)
        {
            lObject.AddRange(lLieferanten);
        }

        /// <summary>
        /// Lädt höchstens <paramref name="nMax"/> Lieferanten, die für das Lager zu jeder der gescannten Nummern (tArtikelSpeicher)
        /// eine offene Bestellposition haben (bestellt mehr als geliefert), nach Firma.
        /// </summary>
        public void SearchLieferantenWithOpenOrdersByScannedEANs(List<string> lEingaben, int kWarenLager, int nMax)
        {
            var lParameter = new List<pelriTix> { new pelriTix("@kWarenLager", kWarenLager), new pelriTix("@nMax", nMax) };
            string cBedingungen = "";
            for (int i = 0; i < lEingaben.Count; i++)
            {
                lParameter.Add(new pelriTix("@cEingabe" + i, lEingaben[i]));
                cBedingungen += " AND EXISTS (SELECT 1 FROM tLieferantenBestellungPos " +
                    "JOIN tLieferantenBestellung ON tLieferantenBestellung.kLieferantenBestellung = tLieferantenBestellungPos.kLieferantenBestellung " +
                    "JOIN tArtikelSpeicher ON tArtikelSpeicher.kArtikel = tLieferantenBestellungPos.kArtikel AND tArtikelSpeicher.cNummer = @cEingabe" + i + " AND tArtikelSpeicher.nAktiv = 1 " +
                    "WHERE tLieferantenBestellung.kLieferant = tLieferant.kLieferant AND tLieferantenBestellung.kLager = @kWarenLager " +
                    "AND tLieferantenBestellungPos.fMenge > ISNULL(tLieferantenBestellungPos.fMengeGeliefert, 0))";
            }
            fillListFromDB("SELECT TOP (@nMax) tLieferant.* FROM tLieferant WHERE 1 = 1" + cBedingungen + " ORDER BY tLieferant.cFirma", true, lParameter.ToArray());
        }

        /// <summary>
        /// Wahr, wenn ein Lieferant in irgendeinem Lager offene Bestellungen (bestellt mehr als geliefert) mit allen gescannten Artikeln
        /// (eine ihrer aktiven Nummern) hat.
        /// </summary>
        public static bool AreScansInLieferantenInAllLager(List<string> lEingaben)
        {
            var lParameter = new List<pelriTix>();
            string cBedingungen = "";
            for (int i = 0; i < lEingaben.Count; i++)
            {
                lParameter.Add(new pelriTix("@cEingabe" + i, lEingaben[i]));
                cBedingungen += " AND EXISTS (SELECT 1 FROM tLieferantenBestellungPos " +
                    "JOIN tLieferantenBestellung ON tLieferantenBestellung.kLieferantenBestellung = tLieferantenBestellungPos.kLieferantenBestellung " +
                    "JOIN tArtikelSpeicher ON tArtikelSpeicher.kArtikel = tLieferantenBestellungPos.kArtikel AND tArtikelSpeicher.cNummer = @cEingabe" + i + " AND tArtikelSpeicher.nAktiv = 1 " +
                    "WHERE tLieferantenBestellung.kLieferant = tLieferant.kLieferant AND tLieferantenBestellungPos.fMenge > ISNULL(tLieferantenBestellungPos.fMengeGeliefert, 0))";
            }
            return DB.getScalar("SELECT COUNT(*) FROM tLieferant WHERE 1 = 1" + cBedingungen, lParameter.ToArray()) != "0";
        }

        /// <summary>Alle Lieferanten, nach Firma.</summary>
        public static cylatroLieferantList FindAll()
        {
            var lLieferanten = new cylatroLieferantList();
            lLieferanten.getAllLieferanten(false);
            return lLieferanten;
        }


        /// <summary>Die Lieferanten, bei denen die Währung mit dem ISO-Code hinterlegt ist (cWaehrungISO).</summary>
        public static cylatroLieferantList FindByWaehrungISO(string cISO)
        {
            var lLieferanten = new cylatroLieferantList();
            lLieferanten.fillListFromDB("SELECT * FROM tLieferant WHERE cWaehrungISO = @cISO", true, new pelriTix("@cISO", cISO ?? string.Empty));
            return lLieferanten;
        }

        /// <summary>Lädt die Lieferanten nach Firma; mit <paramref name="bNurAktive"/> nur die aktiven.</summary>
        public void getAllLieferanten(bool bNurAktive)
        {
            fillListFromDB("SELECT * FROM tLieferant" + (bNurAktive ? " WHERE cAktiv = 'Y'" : "") + " ORDER BY cFirma", true);
        }

        /// <summary>Die Lieferanten des Artikels (tLiefArtikel).</summary>
        public static cylatroLieferantList getArtikelLieferanten(int kArtikel)
        {
            var lLieferanten = new cylatroLieferantList();
            lLieferanten.fillListFromDB("SELECT l.* FROM tLieferant l WHERE EXISTS (SELECT 1 FROM tLiefArtikel a WHERE a.tLieferant_kLieferant = l.kLieferant AND a.tArtikel_kArtikel = @kArtikel) ORDER BY l.cFirma", true,
                new pelriTix("@kArtikel", kArtikel));
            return lLieferanten;
        }
    }
}
