using System;
using System.Collections.Generic;

namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Eine Liste von Datensätzen aus tLieferantenBestellung.
    /// </summary>
    public class cylatroLieferantenbestellungList : cylatroObjectList<cylatroLieferantenbestellung>
    {
        /// <summary>Die Lieferantenbestellungen, die den Lieferschein als Streckengeschäft (Dropshipping) tragen (tLieferantenBestellung.kLieferschein).</summary>
        public static cylatroLieferantenbestellungList FindByLieferschein(int kLieferschein)
        {
            var lBestellungen = new cylatroLieferantenbestellungList();
            lBestellungen.fillListFromDB("SELECT * FROM tLieferantenBestellung WHERE kLieferschein = @kLieferschein", true, new pelriTix("@kLieferschein", kLieferschein));
            return lBestellungen;
        }

        /// <summary>
        /// Füllt die Liste mit den Bestellungen für das Lager, die zu jeder (mit <paramref name="bEineGenuegt"/>: zu einer) der
        /// gescannten Nummern (tArtikelSpeicher) eine offene Position haben (bestellt mehr als geliefert), mit der Firma des
        /// Lieferanten (cLieferant), die ältesten zuerst.
        /// </summary>
        public void SearchOpenOrdersByScannedEANs(List<string> lEingaben, int kWarenLager, bool bEineGenuegt)
        {
            var lParameter = new List<pelriTix> { new pelriTix("@kWarenLager", kWarenLager) };
            var lBedingungen = new List<string>();
            for (int i = 0; i < lEingaben.Count; i++)
            {
                lParameter.Add(new pelriTix("@cEingabe" + i, lEingaben[i]));
                lBedingungen.Add("EXISTS (SELECT 1 FROM tLieferantenBestellungPos " +
                    "JOIN tArtikelSpeicher ON tArtikelSpeicher.kArtikel = tLieferantenBestellungPos.kArtikel AND tArtikelSpeicher.cNummer = @cEingabe" + i + " AND tArtikelSpeicher.nAktiv = 1 " +
                    "WHERE tLieferantenBestellungPos.kLieferantenBestellung = tLieferantenBestellung.kLieferantenBestellung " +
                    "AND tLieferantenBestellungPos.fMenge > ISNULL(tLieferantenBestellungPos.fMengeGeliefert, 0))");
            }
            fillListFromDB("SELECT tLieferantenBestellung.*, tLieferant.cFirma AS cLieferant FROM tLieferantenBestellung " +
                "LEFT JOIN tLieferant ON tLieferant.kLieferant = tLieferantenBestellung.kLieferant " +
                "WHERE tLieferantenBestellung.kLager = @kWarenLager" +
                (lBedingungen.Count > 0 ? " AND (" + string.Join(bEineGenuegt ? " OR " : " AND ", lBedingungen) + ")" : "") +
                " ORDER BY tLieferantenBestellung.dErstellt", true, lParameter.ToArray());
        }

        /// <summary>
        /// Füllt die Liste mit den offenen Bestellungen (in Bearbeitung, teilgeliefert, überfällig, Dropshipping gesendet), in denen
        /// vom Artikel noch etwas zu liefern ist.
        /// </summary>
        public void FillWithArtikel(int kArtikel)
        {
            fillListFromDB(@"SELECT tLieferantenBestellung.* FROM tLieferantenBestellung
                             WHERE tLieferantenBestellung.nStatus IN (20, 30, 50, 650)
                             AND EXISTS (SELECT 1 FROM tLieferantenBestellungPos
                                         WHERE tLieferantenBestellungPos.kLieferantenBestellung = tLieferantenBestellung.kLieferantenBestellung
                                         AND tLieferantenBestellungPos.kArtikel = @kArtikel
                                         AND ISNULL(tLieferantenBestellungPos.fMenge, 0.0) > ISNULL(tLieferantenBestellungPos.fMengeGeliefert, 0.0))", true,
                new pelriTix("@kArtikel", kArtikel));
        }

        /// <summary>
        /// Die Zahl der Bestellungen des Lieferanten, deren Stand unter <paramref name="nStatusBis"/> liegt oder überfällig oder ein
        /// Streckengeschäft ist (die offenen Stände, deren Zahlen 50 und 650 der Code über der Grenze gibt). Die Lieferantenliste fragt
        /// so mit 39 nach den noch nicht abgeschlossenen; keine Datei sagt mehr über die Zahl.
        /// </summary>
        public static int CountByLieferant(int kLieferant, int nStatusBis)
        {
            return Convert.ToInt32(DB.getScalar("SELECT COUNT(*) FROM tLieferantenBestellung WHERE kLieferant = @kLieferant AND (nStatus < @nStatusBis OR nStatus IN (@nUeberfaellig, @nDropshipping))",
                new pelriTix("@kLieferant", kLieferant), new pelriTix("@nStatusBis", nStatusBis),
                new pelriTix("@nUeberfaellig", (int)galviVia.Status.Ueberfaellig), new pelriTix("@nDropshipping", (int)galviVia.Status.Dropshipping)));
        }

        /// <summary>Die Lieferantenbestellungen mit der eigenen Bestellnummer.</summary>
        public static cylatroLieferantenbestellungList FindByEigeneBestellnummer(string cEigeneBestellnummer)
        {
            var lListe = new cylatroLieferantenbestellungList();
            lListe.fillListFromDB("SELECT * FROM tLieferantenBestellung WHERE cEigeneBestellnummer = @cEigeneBestellnummer", true, new pelriTix("@cEigeneBestellnummer", cEigeneBestellnummer));
            return lListe;
        }

        /// <summary>Die Lieferantenbestellung mit dem Schlüssel (leer, wenn es sie nicht gibt).</summary>
        public static cylatroLieferantenbestellungList FindByLieferantenBestellung(int kLieferantenBestellung)
        {
            var lListe = new cylatroLieferantenbestellungList();
            lListe.fillListFromDB("SELECT * FROM tLieferantenBestellung WHERE kLieferantenBestellung = @kLieferantenBestellung", true,
                new pelriTix("@kLieferantenBestellung", kLieferantenBestellung));
            return lListe;
        }
    }
}
