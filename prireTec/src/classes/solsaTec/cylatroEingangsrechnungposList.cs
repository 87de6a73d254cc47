using System;
using System.Collections.Generic;
using System.Linq;

namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Die Positionen einer Eingangsrechnung: aus Lieferantenbestellungen, Artikeln, Freipositionen und Skonto,
    /// mit ihren Summen und der Verteilung der Zusatzkosten auf sie.
    /// </summary>
    public class cylatroEingangsrechnungposList : cylatroObjectList<cylatroEingangsrechnungpos>
    {
        /// <summary>Wonach Zusatzkosten auf die Positionen verteilt werden.</summary>
        public enum Verteilung
        {
            /// <summary>Zu gleichen Teilen auf jede Position.</summary>
            OhneVerteilung = 0,
            /// <summary>Nach dem Anteil an der Menge.</summary>
            NachMenge = 1,
            /// <summary>Nach dem Anteil am Netto-Wert.</summary>
            NachWert = 2
        }

        /// <summary>Jede Verteilung nach ihrer Nummer (nVerteilungsArt).</summary>
        public static readonly Dictionary<int, Verteilung> dctVerteilung = Enum.GetValues(typeof(Verteilung)).Cast<Verteilung>().ToDictionary(eVerteilung => (int)eVerteilung);

        /// <summary>Wahr, wenn eine andere Eingangsrechnung als <paramref name="kEingangsrechnung"/> schon Positionen der Bestellung hat.</summary>
        public static bool isBereitsInEingangsrechnung(int kLieferantenbestellung, int kEingangsrechnung)
        {
            return int.TryParse(DB.getScalar("SELECT COUNT(*) FROM tEingangsrechnungPos WHERE kLieferantenbestellung = @kLieferantenbestellung AND kEingangsrechnung <> @kEingangsrechnung",
                new pelriTix("@kLieferantenbestellung", kLieferantenbestellung), new pelriTix("@kEingangsrechnung", kEingangsrechnung)), out int nAnzahl) && nAnzahl > 0;
        }

        /// <summary>Wahr, wenn eine der Bestellungen (ihre Schlüssel mit Kommas getrennt, wie die Bestellungsliste sie übergibt) schon in einer Eingangsrechnung steht.</summary>
        public static bool isBereitsInEingangsrechnung(string cLieferantenbestellungen)
        {
            return cLieferantenbestellungen.Split(',').Any(cLieferantenbestellung => isBereitsInEingangsrechnung(int.Parse(cLieferantenbestellung), 0));
        }

        /// <summary>Lädt die Positionen der Rechnung in ihrer Reihenfolge, jede mit der Bestellnummer ihrer Bestellung.</summary>
        public void FillByEingangsrechnung(cylatroEingangsrechnung oEingangsrechnung)
        {
            fillListFromDB("SELECT tEingangsrechnungPos.*, tLieferantenBestellung.cEigeneBestellnummer FROM tEingangsrechnungPos"
                + " LEFT JOIN tLieferantenBestellung ON tLieferantenBestellung.kLieferantenBestellung = tEingangsrechnungPos.kLieferantenbestellung"
                + " WHERE tEingangsrechnungPos.kEingangsrechnung = @kEingangsrechnung ORDER BY tEingangsrechnungPos.nSort, tEingangsrechnungPos.kEingangsrechnungPos",
                true, new pelriTix("@kEingangsrechnung", oEingangsrechnung.kEingangsrechnung));
            foreach (cylatroEingangsrechnungpos oPosition in lObject)
                oPosition.Eingangsrechnung = oEingangsrechnung;
        }

        /// <summary>Übernimmt die Positionen der Bestellungen (mit <paramref name="nurGelieferteMenge"/> nur das Gelieferte).</summary>
        public void FillByLieferantenbestellungen(IEnumerable<int> lLieferantenbestellungen, bool nurGelieferteMenge)
        {
            foreach (int kLieferantenbestellung in lLieferantenbestellungen)
                AddBestellung(kLieferantenbestellung, nurGelieferteMenge, null);
        }

        /// <summary>
        /// Übernimmt die Positionen der Bestellung: Menge, Preis, Steuer und Bezeichnungen; mit <paramref name="bNurGeliefert"/>
        /// nur die gelieferte Menge, Positionen ohne Lieferung fallen dann weg.
        /// </summary>
        public void AddBestellung(int kLieferantenbestellung, bool bNurGeliefert, cylatroEingangsrechnung oEingangsrechnung)
        {
            var oBestellung = new cylatroLieferantenbestellung(kLieferantenbestellung);
            foreach (cylatroLieferantenbestellungpos oBestellposition in cylatroLieferantenbestellungposList.FindByLieferantenBestellung(kLieferantenbestellung))
            {
                double fMenge = bNurGeliefert ? oBestellposition.fMengeGeliefert : oBestellposition.fMenge;
                if (bNurGeliefert && fMenge <= 0)
                    continue;
                var oPosition = new cylatroEingangsrechnungpos
                {
                    Eingangsrechnung = oEingangsrechnung,
                    kArtikel = oBestellposition.kArtikel,
                    kLieferantenbestellung = kLieferantenbestellung,
                    kLieferantenBestellungPos = oBestellposition.kLieferantenBestellungPos,
                    cArtNr = oBestellposition.cArtNr,
                    cLieferantenArtNr = oBestellposition.cLieferantenArtNr,
                    cName = oBestellposition.cName,
                    cLieferantenBezeichnung = oBestellposition.cLieferantenBezeichnung,
                    cHinweis = oBestellposition.cHinweis,
                    cEinheit = oBestellposition.kArtikel > 0 ? oBestellposition.Artikel.cEinheit : "",
                    fMwSt = (double)oBestellposition.MwStEinzel,
                    fMenge = fMenge,
                    fEKNetto = oBestellposition.fEKNetto
                };
                oPosition.addOrSetMember("cEigeneBestellnummer", oBestellung.cEigeneBestellnummer);
                Add(oPosition);
            }
        }

        /// <summary>Nimmt jeden Artikel als Position mit Menge 1 auf, zum Preis des Lieferanten, sonst zum Einkaufspreis des Artikels.</summary>
        public void addArtikel(IEnumerable<jallaZa> lArtikel, cylatroEingangsrechnung oEingangsrechnung)
        {
            foreach (jallaZa oArtikel in lArtikel)
                addArtikel(oArtikel, oEingangsrechnung);
        }

        /// <summary>Nimmt den Artikel als Position mit Menge 1 auf, zum Preis des Lieferanten, sonst zum Einkaufspreis des Artikels.</summary>
        public void addArtikel(jallaZa oArtikel, cylatroEingangsrechnung oEingangsrechnung)
        {
            var oLiefArtikel = new cylatroLiefartikel();
            bool bLiefArtikel = oEingangsrechnung.kLieferant > 0 && oLiefArtikel.fillFromDB("SELECT TOP 1 * FROM tLiefArtikel WHERE tArtikel_kArtikel = @kArtikel AND tLieferant_kLieferant = @kLieferant",
                new pelriTix("@kArtikel", oArtikel.kArtikel), new pelriTix("@kLieferant", oEingangsrechnung.kLieferant));
            Add(new cylatroEingangsrechnungpos
            {
                Eingangsrechnung = oEingangsrechnung,
                kArtikel = oArtikel.kArtikel,
                cArtNr = oArtikel.cArtNr,
                cName = oArtikel.cName,
                cEinheit = oArtikel.cEinheit,
                cLieferantenArtNr = bLiefArtikel ? oLiefArtikel.cLiefArtNr : "",
                cLieferantenBezeichnung = bLiefArtikel ? oLiefArtikel.cName : "",
                fMwSt = oEingangsrechnung.Lieferant.nVSTFrei == 1 ? 0 : (double)new Steuer().gibSteuersatz(oArtikel.kSteuerklasse),
                fMenge = 1,
                fEKNetto = bLiefArtikel ? oLiefArtikel.fEKNetto : oArtikel.fEKNetto
            });
        }

        /// <summary>Nimmt eine leere Position ohne Artikel auf, deren Werte der Anwender einträgt.</summary>
        public void addFreiposition(cylatroEingangsrechnung oEingangsrechnung)
        {
            Add(new cylatroEingangsrechnungpos { Eingangsrechnung = oEingangsrechnung, fMenge = 1 });
        }

        /// <summary>
        /// Nimmt das Skonto als Position mit Menge 1 und negativem Preis auf; ein Brutto-Skonto wird mit dem Steuersatz der
        /// Positionen (dem ersten) auf netto gerechnet.
        /// </summary>
        public void addSkonto(decimal skonto, bool bBrutto, cylatroEingangsrechnung oEingangsrechnung)
        {
            double fMwSt = lObject.Select(oPosition => oPosition.fMwSt).FirstOrDefault();
            Add(new cylatroEingangsrechnungpos
            {
                Eingangsrechnung = oEingangsrechnung,
                cName = "Skonto",
                fMwSt = fMwSt,
                fMenge = 1,
                fEKNetto = -(double)skonto / (bBrutto ? 1 + fMwSt / 100 : 1)
            });
        }

        /// <summary>Entfernt die Positionen der Bestellung und gibt sie zurück.</summary>
        public List<cylatroEingangsrechnungpos> removeBestellung(int kLieferantenbestellung)
        {
            List<cylatroEingangsrechnungpos> lEntfernt = lObject.Where(oPosition => oPosition.kLieferantenbestellung == kLieferantenbestellung).ToList();
            RemoveAll(oPosition => oPosition.kLieferantenbestellung == kLieferantenbestellung);
            return lEntfernt;
        }

        /// <summary>Entfernt die Position, bei einer zusammengefassten Zeile die Positionen, die sie zusammenfasst, und gibt sie zurück.</summary>
        public List<cylatroEingangsrechnungpos> ExtendedRemove(cylatroEingangsrechnungpos oPosition)
        {
            List<cylatroEingangsrechnungpos> lEntfernt = oPosition.Tag is cylatroEingangsrechnungposList lUnterpositionen
                ? lUnterpositionen.lObject.ToList()
                : new List<cylatroEingangsrechnungpos> { oPosition };
            RemoveAll(lEntfernt.Contains);
            return lEntfernt;
        }

        /// <summary>
        /// Fasst die Positionen desselben Artikels zu einer Zeile zusammen: Menge und Zusatzkosten summiert, nKumuliert
        /// mit der Zahl der Positionen und die Positionen selbst in <see cref="cylatroObject.Tag"/>. Positionen ohne
        /// Artikel und einzelne bleiben, wie sie sind.
        /// </summary>
        public cylatroEingangsrechnungposList kumulieren()
        {
            var lKumuliert = new cylatroEingangsrechnungposList();
            foreach (IGrouping<int, cylatroEingangsrechnungpos> oGruppe in lObject.GroupBy(oPosition => oPosition.kArtikel > 0 ? oPosition.kArtikel : -lObject.IndexOf(oPosition) - 1))
            {
                cylatroEingangsrechnungpos oErste = oGruppe.First();
                if (oGruppe.Count() == 1)
                {
                    lKumuliert.Add(oErste);
                    continue;
                }
                var lUnterpositionen = new cylatroEingangsrechnungposList();
                lUnterpositionen.AddRange(oGruppe);
                double fMenge = oGruppe.Sum(oPosition => oPosition.fMenge);
                var oZeile = new cylatroEingangsrechnungpos { Eingangsrechnung = oErste.Eingangsrechnung, Tag = lUnterpositionen };
                oZeile.copyMemberValues(oErste, false);
                oZeile.unset("kEingangsrechnungPos");
                oZeile.fMenge = fMenge;
                // Der Preis der Zeile ist der mengengewichtete Durchschnitt, so dass ihr Netto-Wert die Summe ist.
                oZeile.fEKNetto = fMenge == 0 ? oErste.fEKNetto : oGruppe.Sum(oPosition => oPosition.fMenge * oPosition.fEKNetto) / fMenge;
                oZeile.addOrSetMember("nKumuliert", oGruppe.Count());
                foreach (cylatroEingangsrechnungpos oPosition in oGruppe)
                    foreach (cylatroEingangsrechnungposzusatzkosten oKosten in oPosition.PosZusatzkosten)
                        oZeile.PosZusatzkosten.addOrUpdateByKey(oKosten.kZusatzkosten, 0, oZeile.PosZusatzkosten.getZusatzkostenWert(oKosten.kZusatzkosten) + oKosten.dWert,
                            oKosten.cWaehrungISO, oKosten.fFremdFaktor, oKosten.fMwst);
                oZeile.refresh(false);
                lKumuliert.Add(oZeile);
            }
            return lKumuliert;
        }

        /// <summary>Je Zusatzkostenart ein Eintrag mit der Summe über alle Positionen (Währung, Faktor und Steuer vom ersten).</summary>
        public cylatroEingangsrechnungposzusatzkostenList getZusatzkostenWertProZusatzkosten()
        {
            var lSumme = new cylatroEingangsrechnungposzusatzkostenList();
            foreach (cylatroEingangsrechnungposzusatzkosten oKosten in lObject.SelectMany(oPosition => oPosition.PosZusatzkosten))
            {
                cylatroEingangsrechnungposzusatzkosten oSumme = lSumme.contains(oKosten.kZusatzkosten) ? lSumme.getPosZusatzkosten(oKosten.kZusatzkosten) : null;
                lSumme.addOrUpdateByKey(oKosten.kZusatzkosten, 0, (oSumme?.dWert ?? 0) + oKosten.dWert,
                    oSumme?.cWaehrungISO ?? oKosten.cWaehrungISO, oSumme?.fFremdFaktor ?? oKosten.fFremdFaktor, oSumme?.fMwst ?? oKosten.fMwst);
            }
            return lSumme;
        }

        /// <summary>Entfernt die Zusatzkosten aller Positionen.</summary>
        public void clearZusatzkosten()
        {
            foreach (cylatroEingangsrechnungpos oPosition in lObject)
                oPosition.PosZusatzkosten.Clear();
        }

        /// <summary>
        /// Verteilt je Zusatzkostenart die Summe aus <paramref name="oZusatzkostensByArtikel"/> (sonst aus
        /// <paramref name="PosZusatzkosten"/>) nach <paramref name="eVerteilung"/> auf die Positionen. Eine von Hand
        /// bearbeitete <paramref name="oPosition"/> behält ihre Kosten; nur der Rest wird auf die übrigen verteilt.
        /// </summary>
        public void verteileZusatzkosten(Verteilung eVerteilung, cylatroEingangsrechnungposzusatzkostenList oZusatzkostensByArtikel = null,
            cylatroEingangsrechnungpos oPosition = null, cylatroEingangsrechnungposzusatzkostenList PosZusatzkosten = null)
        {
            cylatroEingangsrechnungposzusatzkostenList lSummen = oZusatzkostensByArtikel ?? PosZusatzkosten;
            if (lSummen == null)
                return;
            List<cylatroEingangsrechnungpos> lEmpfaenger = lObject.Where(oEmpfaenger => oEmpfaenger != oPosition).ToList();
            List<double> lGewichte = lEmpfaenger.Select(oEmpfaenger => eVerteilung == Verteilung.NachMenge ? oEmpfaenger.fMenge
                : eVerteilung == Verteilung.NachWert ? oEmpfaenger.fMenge * oEmpfaenger.fEKNetto : 1).ToList();
            double fGewichtGesamt = lGewichte.Sum();
            foreach (cylatroEingangsrechnungposzusatzkosten oSumme in lSummen)
            {
                double fRest = oSumme.dWert - (oPosition?.PosZusatzkosten.getZusatzkostenWert(oSumme.kZusatzkosten) ?? 0);
                if (fRest < 0)
                    fRest = 0;
                for (int i = 0; i < lEmpfaenger.Count; i++)
                {
                    // Ohne Gewicht (Mengen oder Werte alle 0) zu gleichen Teilen.
                    double fAnteil = fGewichtGesamt == 0 ? 1.0 / lEmpfaenger.Count : lGewichte[i] / fGewichtGesamt;
                    lEmpfaenger[i].PosZusatzkosten.addOrUpdateByKey(oSumme.kZusatzkosten, lEmpfaenger[i].kEingangsrechnungPos, fRest * fAnteil,
                        oSumme.cWaehrungISO, oSumme.fFremdFaktor, oSumme.fMwst);
                }
            }
        }

        /// <summary>Setzt den Betrag in Lieferantenwährung (fFremdbetrag) jeder Position aus ihrem Einkaufspreis und dem Faktor der Rechnung.</summary>
        public void setFremdbetragAlsEK()
        {
            foreach (cylatroEingangsrechnungpos oPosition in lObject)
                oPosition.addOrSetMember("fFremdbetrag", oPosition.fEKNetto * oPosition.FremdFaktor);
        }

        /// <summary>Die Netto-Summe der Positionen ohne Zusatzkosten.</summary>
        public double gesamtNetto()
        {
            return lObject.Sum(oPosition => oPosition.fMenge * oPosition.fEKNetto);
        }

        /// <summary>Die Brutto-Summe der Positionen ohne Zusatzkosten.</summary>
        public double gesamtBrutto()
        {
            return lObject.Sum(oPosition => oPosition.fMenge * oPosition.fEKNetto * (1 + oPosition.fMwSt / 100));
        }

        /// <summary>Die Netto-Summe, von der ein Skonto berechnet wird: die Positionen samt der Zusatzkosten, die auf den Gesamtpreis wirken.</summary>
        public double gesamtNettoForSkonto()
        {
            return gesamtNetto() + getZusatzkostenWertProZusatzkosten().getZusatzkostenForGesamtPreis(false);
        }

        /// <summary>Die Brutto-Summe, von der ein Skonto berechnet wird: die Positionen samt der Zusatzkosten, die auf den Gesamtpreis wirken.</summary>
        public double gesamtBruttoForSkonto()
        {
            return gesamtBrutto() + getZusatzkostenWertProZusatzkosten().getZusatzkostenForGesamtPreis(true);
        }

        /// <summary>Löscht die gespeicherten Positionen der Liste samt ihren Zusatzkosten.</summary>
        public void deleteInDBMitZusatzkosten()
        {
            foreach (cylatroEingangsrechnungpos oPosition in lObject.Where(oPosition => oPosition.kEingangsrechnungPos > 0))
            {
                DB.executeCommandSQL("DELETE FROM tEingangsrechnungPosZusatzkosten WHERE kEingangsrechnungPos = @kEingangsrechnungPos",
                    new pelriTix("@kEingangsrechnungPos", oPosition.kEingangsrechnungPos));
                oPosition.deleteInDB();
            }
        }
    }
}
