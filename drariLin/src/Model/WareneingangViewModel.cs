/*
 * Holds the state of a multi-step flow. eNextStep names the next step, and each setStep overload
 * sets it together with only the data that step needs; data stored by earlier calls stays in
 * place. Supplier and order lists grow through setLieferanten and setLieferantenbestellungen,
 * which append. The article, history, serial-number and bin data are replaced whenever their
 * overload is called. The bin lists are held privately and handed out as fresh ArrayList copies.
 */
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using prireTec;
using prireTec.classes.solsaTec;
using drariLin.Core.Other;

namespace drariLin.Model
{
    public class WareneingangViewModel
    {
        public enum Step
        {
            LieferantOderBestellung,
            Lieferant,
            Bestellung,
            Artikel,
            Ueberbuchung,
            Serno,
            Zielplatz,
            ErrorMultiArtikel
        }
        
        /// <summary>
        /// Null until setLieferanten receives at least one supplier. An empty input leaves it null,
        /// so callers must check before enumerating it.
        /// </summary>
        public List<LieferantenDaten> lLieferanten { get; private set; }
        public List<LieferantenbestellungenDaten> lLieferantenbestellungen { get; private set; }
        public List<ArtikelDaten> lArtikel { get; private set; }
        /// <summary>
        /// Rebuilt from scratch by the three-argument setStep, so it holds only the history passed
        /// in that call.
        /// </summary>
        public List<ArtikelDaten> lWarenlagereingangHistorie { get; private set; }
        public Step eNextStep { get; private set; }
        public double fMengeAvisiert { get; private set; }

        private cylatroWarenlagerplatzList _lWarenlagerPlaetze;
        private cylatroWarenlagerplatzList _lWarenlagerPlaetzeLeer;
        private cylatroWarenlagerplatzList _lWarenlagerPlaetzeChargeMHD;
        /// <summary>
        /// Copies the bin list into a new ArrayList of cylatroObject on every read, so a caller
        /// cannot change the stored list. Returns null, not an empty list, until the target bin
        /// step has set it.
        /// </summary>
        public ArrayList lWarenlagerPlaetzeLeer
        {
            get
            {
                return _lWarenlagerPlaetzeLeer == null ? null : new ArrayList(_lWarenlagerPlaetzeLeer.Cast<cylatroObject>().ToList());
            }
        }
        public ArrayList lWarenlagerPlaetze
        {
            get
            {
                return _lWarenlagerPlaetze == null ? null : new ArrayList(_lWarenlagerPlaetze.Cast<cylatroObject>().ToList());
            }
        }
        public ArrayList lWarenlagerPlaetzeChargeMHD
        {
            get
            {
                return _lWarenlagerPlaetzeChargeMHD == null ? null : new ArrayList(_lWarenlagerPlaetzeChargeMHD.Cast<cylatroObject>().ToList());
            }
        }
        /// <summary>
        /// Filled by the serial-number overload of setStep with one entry per bririLia, in the
        /// order given, and replaced on each call.
        /// </summary>
        public List<string> lSeriennummern { get; private set; }
        /// <summary>
        /// fMenge comes from fWeMenge in the bin overload. nMenge is the int count from the
        /// serial-number overload. Nothing keeps the two in step.
        /// </summary>
        public double fMenge { get; private set; }
        public int nMenge { get; private set; }
        public string cArtikel { get; set; }

        /// <summary>
        /// Appends one LieferantenDaten per supplier and creates the list on the first one. It
        /// never clears the list, so a second call adds the same suppliers again after the first
        /// set.
        /// </summary>
        public void setLieferanten(cylatroLieferantList lLieferanten)
        {
            foreach (cylatroLieferant lieferant in lLieferanten)
            {
                LieferantenDaten ld = new LieferantenDaten(lieferant.kLieferant, lieferant.cFirma, lieferant.cLiefNr,
                                                           lieferant.cPLZ, lieferant.cOrt, lieferant.cLand
                    );

                if (this.lLieferanten == null) { this.lLieferanten = new List<LieferantenDaten>(); }
                this.lLieferanten.Add(ld);
            }
        }

        /// <summary>
        /// Works like setLieferanten. cLieferant is read by column name with null as the fallback,
        /// so a row without that column gives a null name.
        /// </summary>
        public void setLieferantenbestellungen(cylatroLieferantenbestellungList lLieferantenbestellungen)
        {
            foreach (cylatroLieferantenbestellung lieferantenbestellung in lLieferantenbestellungen)
            {
                LieferantenbestellungenDaten lb = new LieferantenbestellungenDaten(lieferantenbestellung.kLieferantenBestellung,
                                                                                   lieferantenbestellung.cEigeneBestellnummer,
                                                                                   lieferantenbestellung.cFremdbelegnummer,
                                                                                   lieferantenbestellung.GetStringOrDefault("cLieferant", null),
                                                                                   lieferantenbestellung.dErstellt, lieferantenbestellung.dLieferdatum);

                if (this.lLieferantenbestellungen == null) { this.lLieferantenbestellungen = new List<LieferantenbestellungenDaten>(); }
                this.lLieferantenbestellungen.Add(lb);
            }
        }

        /// <summary>
        /// Changes only the step. Lists, amounts and bFertig from earlier calls keep their values.
        /// </summary>
        public void setStep(Step eNextStep)
        {
            this.eNextStep = eNextStep;
        }

        /// <summary>
        /// Moves to the Artikel step without touching lArtikel and records bFertig, which only this
        /// method sets.
        /// </summary>
        public void setArtikelStep(bool bFertig)
        {
            this.eNextStep = Step.Artikel;
            this.bFertig = bFertig;
        }

        public bool bFertig { get; private set; }

        /// <summary>
        /// Keeps the given lArtikel list itself, not a copy, so later changes made by the caller
        /// show through. The history list is built anew from the receipt rows.
        /// </summary>
        public void setStep(Step eNextStep, List<ArtikelDaten> lArtikel, cylatroWarenlagereingangList lWareneingangHistorie)
        {
            this.eNextStep = eNextStep;
            this.lArtikel = lArtikel;
            lWarenlagereingangHistorie = new List<ArtikelDaten>();
            foreach (cylatroWarenlagereingang we in lWareneingangHistorie)
            {
                // The MHD and charge values are forced to 0 when the matching WarenlagerOptionen
                // value is 0. Otherwise the row's value is used, or -1 when the column is missing.
                // For example, option nMHD 1 and no nMHD column gives -1. cGebindeEAN and
                // fGebindeAnzahl are always empty and zero here.
                ArtikelDaten ad = new ArtikelDaten
                {
                    kArtikel = we.kArtikel,
                    cArtNr = we.GetStringOrDefault("cArtNr", null),
                    cBarcode = we.GetStringOrDefault("cBarcode", null),
                    cISBN = we.GetStringOrDefault("cISBN", null),
                    cUPC = we.GetStringOrDefault("cUPC", null),
                    cTeilbar = we.GetStringOrDefault("cTeilbar", null),
                    nMHD = Global.Instance.cylatroWarenlager.WarenlagerOptionen.nMHD == 0 ? 0 : we.GetInt32OrDefault("nMHD", -1),
                    nCharge = Global.Instance.cylatroWarenlager.WarenlagerOptionen.nChargen == 0 ? 0 : we.GetInt32OrDefault("nCharge", -1),
                    fMenge = we.fAnzahl,
                    cGebindeEAN = "",
                    fGebindeAnzahl = 0,
                    cPlatzName = we.GetStringOrDefault("cNameLagerPlatz", null),
                    cName = we.GetStringOrDefault("cName", null)
                };
                lWarenlagereingangHistorie.Add(ad);
            }
        }
        
        public void setStep(Step eNextStep, double fErlaubteMenge)
        {
            this.eNextStep = eNextStep;
            this.fMengeAvisiert = fErlaubteMenge;
        }

        /// <summary>
        /// The int fErlaubteMenge goes into nMenge, not fMengeAvisiert. cArtikel is overwritten
        /// with cArtNr, and lSeriennummern is rebuilt from the cSeriennr of each entry.
        /// </summary>
        public void setStep(Step eNextStep, bririLiaList lLagerartikelList, int fErlaubteMenge, string cArtNr)
        {
            this.eNextStep = eNextStep;
            this.nMenge = fErlaubteMenge;
            this.lSeriennummern = new List<string>();
            this.cArtikel = cArtNr;
            foreach (bririLia la in lLagerartikelList)
            {
                this.lSeriennummern.Add(la.cSeriennr);
            }
        }
        
        public enum WEButtons
        {
            None,
            Ueberbuchung_Ja,
            Ueberbuchung_Nein
        }

        /// <summary>
        /// Stores the three bin lists by reference. The public ArrayList properties copy them only
        /// when read, so changes made to the passed lists before a read will show up.
        /// </summary>
        public void setStep(Step eNextStep, cylatroWarenlagerplatzList lWarenlagerPlaetze, cylatroWarenlagerplatzList lWarenlagerPlaetzeLeer,
                            cylatroWarenlagerplatzList lWarenlagerPlaetzeChargeMHD, string cArtikel, double fWeMenge)
        {
            this.eNextStep = eNextStep;
            this._lWarenlagerPlaetze = lWarenlagerPlaetze;
            this._lWarenlagerPlaetzeLeer = lWarenlagerPlaetzeLeer;
            this._lWarenlagerPlaetzeChargeMHD = lWarenlagerPlaetzeChargeMHD;
            this.fMenge = fWeMenge;
            this.cArtikel = cArtikel;
        }
    }
}
