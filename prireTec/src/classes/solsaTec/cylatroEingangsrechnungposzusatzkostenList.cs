using System.Linq;

namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Zusatzkosten von Positionen einer Eingangsrechnung: die einer Position, oder (aus
    /// <see cref="cylatroEingangsrechnungposList.getZusatzkostenWertProZusatzkosten"/>) je Zusatzkostenart die Summe.
    /// </summary>
    public class cylatroEingangsrechnungposzusatzkostenList : cylatroObjectList<cylatroEingangsrechnungposzusatzkosten>
    {
        /// <summary>Wahr, wenn die Liste die Zusatzkostenart enthält.</summary>
        public bool contains(int kZusatzkosten)
        {
            return lObject.Any(oKosten => oKosten.kZusatzkosten == kZusatzkosten);
        }

        /// <summary>Der Eintrag der Zusatzkostenart; ohne einen solchen ein leerer Eintrag.</summary>
        public cylatroEingangsrechnungposzusatzkosten getPosZusatzkosten(int kZusatzkosten)
        {
            return lObject.FirstOrDefault(oKosten => oKosten.kZusatzkosten == kZusatzkosten) ?? new cylatroEingangsrechnungposzusatzkosten();
        }

        /// <summary>Die Summe aller Netto-Werte.</summary>
        public double getZusatzkostenWert()
        {
            return lObject.Sum(oKosten => oKosten.dWert);
        }

        /// <summary>Der Netto-Wert der Zusatzkostenart.</summary>
        public double getZusatzkostenWert(int kZusatzkosten)
        {
            return lObject.Where(oKosten => oKosten.kZusatzkosten == kZusatzkosten).Sum(oKosten => oKosten.dWert);
        }

        /// <summary>Die Summe der Kosten, deren Art auf den Gesamtpreis wirkt (nPreis), netto oder mit <paramref name="bBrutto"/> brutto.</summary>
        public double getZusatzkostenForGesamtPreis(bool bBrutto)
        {
            return lObject.Where(oKosten => ArtWirktAuf(oKosten, "nPreis")).Sum(oKosten => oKosten.dWert * (bBrutto ? 1 + oKosten.fMwst / 100 : 1));
        }

        /// <summary>Die Summe der Netto-Werte, deren Art auf den Durchschnitts-Einkaufspreis wirkt (nGLD).</summary>
        public double getZusatzkostenFuerGld()
        {
            return lObject.Where(oKosten => ArtWirktAuf(oKosten, "nGLD")).Sum(oKosten => oKosten.dWert);
        }

        /// <summary>Der Schalter der Zusatzkostenart (nPreis oder nGLD); ein Eintrag ohne ihn liest ihn aus der Art.</summary>
        private static bool ArtWirktAuf(cylatroEingangsrechnungposzusatzkosten oKosten, string cSchalter)
        {
            if (!oKosten.memberExists(cSchalter))
            {
                var oArt = new cylatroEingangsrechnungzusatzkosten();
                oArt.fillFromDB(oKosten.kZusatzkosten);
                oKosten.AddVirtualProperty("nGLD", oArt.nGLD);
                oKosten.AddVirtualProperty("nPreis", oArt.nPreis);
            }
            return oKosten.getInt(cSchalter) == 1;
        }

        /// <summary>
        /// Setzt die Werte der Zusatzkostenart für die Position; fehlt die Art noch, kommt ein Eintrag hinzu.
        /// </summary>
        public void addOrUpdateByKey(int kZusatzkosten, int kEingangsrechnungPos, double dWert, string cWaehrungISO, double fFremdFaktor, double fMwst)
        {
            cylatroEingangsrechnungposzusatzkosten oKosten = lObject.FirstOrDefault(o => o.kZusatzkosten == kZusatzkosten);
            if (oKosten == null)
            {
                oKosten = new cylatroEingangsrechnungposzusatzkosten { kZusatzkosten = kZusatzkosten };
                Add(oKosten);
            }
            oKosten.kEingangsrechnungPos = kEingangsrechnungPos;
            oKosten.dWert = dWert;
            oKosten.cWaehrungISO = cWaehrungISO;
            oKosten.fFremdFaktor = fFremdFaktor;
            oKosten.fMwst = fMwst;
        }
    }
}
