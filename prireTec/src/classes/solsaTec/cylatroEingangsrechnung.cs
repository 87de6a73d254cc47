using System.Collections.Generic;
using System.Linq;

namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Ein Datensatz aus tEingangsrechnung.
    /// </summary>
    public partial class cylatroEingangsrechnung : cylatroEingangsrechnungBase
    {
        public cylatroEingangsrechnung()
            : base("tEingangsrechnung", "kEingangsrechnung")
        {
        }

        public int kAnsprechpartner
        {
            get { return getInt("kAnsprechpartner"); }
            set { set("kAnsprechpartner", value); }
        }

        /// <summary>Lädt die Eingangsrechnung mit dem Schlüssel.</summary>
        public cylatroEingangsrechnung(int kEingangsrechnung)
            : this()
        {
            fillFromDB(kEingangsrechnung);
        }

        public int kEingangsrechnung
        {
            get { return getInt("kEingangsrechnung"); }
            set { set("kEingangsrechnung", value); }
        }

        public int kLieferant
        {
            get { return getInt("kLieferant"); }
            set { set("kLieferant", value); }
        }

        public int kBenutzer
        {
            get { return getInt("kBenutzer"); }
            set { set("kBenutzer", value); }
        }

        public string cLieferant
        {
            get { return get("cLieferant", true); }
            set { set("cLieferant", value); }
        }

        public string cAdresszusatz
        {
            get { return get("cAdresszusatz", true); }
            set { set("cAdresszusatz", value); }
        }

        public string cStrasse
        {
            get { return get("cStrasse", true); }
            set { set("cStrasse", value); }
        }

        public string cPLZ
        {
            get { return get("cPLZ", true); }
            set { set("cPLZ", value); }
        }

        public string cOrt
        {
            get { return get("cOrt", true); }
            set { set("cOrt", value); }
        }

        public string cBundesland
        {
            get { return get("cBundesland", true); }
            set { set("cBundesland", value); }
        }

        public string cLandISO
        {
            get { return get("cLandISO", true); }
            set { set("cLandISO", value); }
        }

        public string cTel
        {
            get { return get("cTel", true); }
            set { set("cTel", value); }
        }

        public string cFax
        {
            get { return get("cFax", true); }
            set { set("cFax", value); }
        }

        public string cMobil
        {
            get { return get("cMobil", true); }
            set { set("cMobil", value); }
        }

        public string cMail
        {
            get { return get("cMail", true); }
            set { set("cMail", value); }
        }

        public string cFremdbelegnummer
        {
            get { return get("cFremdbelegnummer", true); }
            set { set("cFremdbelegnummer", value); }
        }

        public string cEigeneRechnungsnummer
        {
            get { return get("cEigeneRechnungsnummer", true); }
            set { set("cEigeneRechnungsnummer", value); }
        }

        public string cHinweise
        {
            get { return get("cHinweise", true); }
            set { set("cHinweise", value); }
        }

        public System.DateTime dBelegdatum
        {
            get { return getDate("dBelegdatum"); }
            set { set("dBelegdatum", value); }
        }

        public System.DateTime dErstellt
        {
            get { return getDate("dErstellt"); }
            set { set("dErstellt", value); }
        }

        public System.DateTime dZahlungsziel
        {
            get { return getDate("dZahlungsziel"); }
            set { set("dZahlungsziel", value); }
        }

        /// <summary>Der Stand der Eingangsrechnung (<see cref="cylatroEingangsrechnungList.Status"/>).</summary>
        public int nStatus
        {
            get { return getInt("nStatus"); }
            set { set("nStatus", value); }
        }

        public cylatroEingangsrechnungList.Status Status => (cylatroEingangsrechnungList.Status)nStatus;

        /// <summary>1, wenn die Rechnung gelöscht ist (die Eingangsrechnungsliste löscht nur so und zeigt sie nicht mehr).</summary>
        public int nDeleted
        {
            get { return getInt("nDeleted"); }
            set { set("nDeleted", value); }
        }

        /// <summary>Wie die Zusatzkosten auf die Positionen verteilt werden (<see cref="cylatroEingangsrechnungposList.Verteilung"/>).</summary>
        public int nVerteilungsArt
        {
            get { return getInt("nVerteilungsArt"); }
            set { set("nVerteilungsArt", value); }
        }

        /// <summary>Der Umrechnungsfaktor der Lieferantenwährung (fFaktor, wie die Eingangsrechnungsliste ihn liest).</summary>
        public double fFremdFaktor
        {
            get { return getDouble("fFaktor"); }
            set { set("fFaktor", value); }
        }

        /// <summary>Gleiche Artikel werden in der Positionsliste zusammengefasst angezeigt.</summary>
        public bool Kumulieren
        {
            get { return getInt("nKumulieren") == 1; }
            set { set("nKumulieren", value ? 1 : 0); }
        }

        /// <summary>Zur Zahlung freigegeben (nZahlungFreigegeben, wie die Eingangsrechnungsliste ihn liest).</summary>
        public bool Freigegeben
        {
            get { return getInt("nZahlungFreigegeben") == 1; }
            set { set("nZahlungFreigegeben", value ? 1 : 0); }
        }

        /// <summary>Wahr, wenn ein Wert seit dem Laden oder Speichern geändert wurde.</summary>
        public bool IsDirty => Members.Values.Any(oMember => oMember.Geaendert);

        private cylatroLieferant oLieferant;

        /// <summary>Der Lieferant der Rechnung; ohne Lieferant ein leerer Datensatz. Setzen übernimmt seinen Schlüssel.</summary>
        public cylatroLieferant Lieferant
        {
            get { return oLieferant ?? (oLieferant = kLieferant > 0 ? new cylatroLieferant(kLieferant) : new cylatroLieferant()); }
            set
            {
                oLieferant = value;
                kLieferant = value?.kLieferant ?? 0;
            }
        }

        /// <summary>Der gewählte Ansprechpartner des Lieferanten; null setzt keinen.</summary>
        public cylatroAnsprechpartner Ansprechpartner
        {
            set { kAnsprechpartner = value?.kAnsprechpartner ?? 0; }
        }

        private cylatroEingangsrechnungposList lPositionen;

        /// <summary>Die Positionen, bei einer gespeicherten Rechnung aus der Datenbank geladen.</summary>
        public cylatroEingangsrechnungposList Positionen
        {
            get
            {
                if (lPositionen == null)
                {
                    lPositionen = new cylatroEingangsrechnungposList();
                    if (kEingangsrechnung > 0)
                        lPositionen.FillByEingangsrechnung(this);
                }
                return lPositionen;
            }
        }

        /// <summary>
        /// Speichert die Rechnung, dann jede Position mit ihren Zusatzkosten. Neue Positionen und, nach
        /// <paramref name="bPositionVerschoben"/>, alle bekommen ihre Reihenfolge (nSort) aus der Liste.
        /// </summary>
        public void save(bool bPositionVerschoben)
        {
            saveInDB();
            int nSort = 0;
            foreach (cylatroEingangsrechnungpos oPosition in Positionen)
            {
                nSort++;
                oPosition.kEingangsrechnung = kEingangsrechnung;
                if (bPositionVerschoben || oPosition.kEingangsrechnungPos <= 0)
                    oPosition.nSort = nSort;
                oPosition.saveMitZusatzkosten();
            }
            MarkClean();
        }

        /// <summary>
        /// Setzt den Einkaufspreis der Wareneingänge zu den Bestellpositionen der gebuchten Positionen auf deren
        /// Netto-Einzelpreis samt der Zusatzkosten, die auf den Durchschnitts-EK wirken (nGLD).
        /// </summary>
        public void BerechneGld(cylatroEingangsrechnungposList lPositionen)
        {
            foreach (cylatroEingangsrechnungpos oPosition in lPositionen.SelectMany(oPosition => oPosition.Tag as cylatroEingangsrechnungposList ?? (IEnumerable<cylatroEingangsrechnungpos>)new[] { oPosition }))
            {
                if (oPosition.kLieferantenBestellungPos <= 0 || oPosition.fMenge == 0)
                    continue;
                double fEKEinzel = oPosition.fEKNetto + oPosition.PosZusatzkosten.getZusatzkostenFuerGld() / oPosition.fMenge;
                DB.executeCommandSQL("UPDATE tWarenLagerEingang SET fEKEinzel = @fEKEinzel WHERE kLieferantenBestellungPos = @kLieferantenBestellungPos",
                    new pelriTix("@fEKEinzel", fEKEinzel), new pelriTix("@kLieferantenBestellungPos", oPosition.kLieferantenBestellungPos));
            }
        }
    }
}
