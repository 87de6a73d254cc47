/*
 * Copies a supplier order position from its data-layer object into plain typed properties, so
 * later reads no longer touch the source. Every value is read by field name with a fallback: an
 * empty string for text, DateTime.MinValue for dates and 0 for numbers. A field the source lacks
 * therefore yields the fallback and can't be told apart from a real empty or zero value.
 */
using System;
using prireTec;
using prireTec.classes.solsaTec;
using Newtonsoft.Json;

namespace drariLin.Model
{
    internal class LieferantenbestellPosModel
    {
        /// <summary>
        /// The constructor does all the work. The properties keep public setters, so values can
        /// still be changed after the copy.
        /// </summary>
        public LieferantenbestellPosModel(cylatroLieferantenbestellungpos lieferantenbestellungpos)
        {
            cBezugsAuftragsNummer = lieferantenbestellungpos.GetStringOrDefault("cBezugsAuftragsNummer", "");
            cDruckAnmerkung = lieferantenbestellungpos.GetStringOrDefault("cDruckAnmerkung", "");
            cEigeneBestellnummer = lieferantenbestellungpos.GetStringOrDefault("cEigeneBestellnummer", "");
            cFremdbelegnummer = lieferantenbestellungpos.GetStringOrDefault("cFremdbelegnummer", "");
            cInternerKommentar = lieferantenbestellungpos.GetStringOrDefault("cInternerKommentar", "");
            cLieferant = lieferantenbestellungpos.GetStringOrDefault("cLieferant", "");
            cLiefNr = lieferantenbestellungpos.GetStringOrDefault("cLiefNr", "");
            cWaehrungISO = lieferantenbestellungpos.GetStringOrDefault("cWaehrungISO", "");
            // DateTime.MinValue marks a date the source does not provide; callers should test for
            // it before showing a date.
            dAngemahnt = lieferantenbestellungpos.GetDateTimeOrDefault("dAngemahnt", DateTime.MinValue);
            dErstellt = lieferantenbestellungpos.GetDateTimeOrDefault("dErstellt", DateTime.MinValue);
            dGedruckt = lieferantenbestellungpos.GetDateTimeOrDefault("dGedruckt", DateTime.MinValue);
            dGefaxt = lieferantenbestellungpos.GetDateTimeOrDefault("dGefaxt", DateTime.MinValue);
            dGemailt = lieferantenbestellungpos.GetDateTimeOrDefault("dGemailt", DateTime.MinValue);
            dInBearbeitung = lieferantenbestellungpos.GetDateTimeOrDefault("dInBearbeitung", DateTime.MinValue);
            dLieferdatum = lieferantenbestellungpos.GetDateTimeOrDefault("dLieferdatum", DateTime.MinValue);
            // If the field is absent, fFaktor falls back to 0, so any arithmetic with it then
            // works with 0.
            fFaktor = lieferantenbestellungpos.GetDoubleOrDefault("fFaktor", 0);
            // Keys and flags fall back to 0, so an absent field and a stored 0 give the same
            // value.
            kBenutzer = lieferantenbestellungpos.GetInt32OrDefault("kBenutzer", 0);
            kFirma = lieferantenbestellungpos.GetInt32OrDefault("kFirma", 0);
            kKunde = lieferantenbestellungpos.GetInt32OrDefault("kKunde", 0);
            kLager = lieferantenbestellungpos.GetInt32OrDefault("kLager", 0);
            kLieferant = lieferantenbestellungpos.GetInt32OrDefault("kLieferant", 0);
            kLieferant = lieferantenbestellungpos.GetInt32OrDefault("kLieferant", 0);
            kLieferantenBestellung = lieferantenbestellungpos.GetInt32OrDefault("kLieferantenBestellung", 0);
            kLieferantenBestellungLA = lieferantenbestellungpos.GetInt32OrDefault("kLieferantenBestellungLA", 0);
            kLieferantenBestellungLieferant =
                lieferantenbestellungpos.GetInt32OrDefault("kLieferantenBestellungLieferant", 0);
            kLieferantenBestellungRA = lieferantenbestellungpos.GetInt32OrDefault("kLieferantenBestellungRA", 0);
            kLieferschein = lieferantenbestellungpos.GetInt32OrDefault("kLieferschein", 0);
            kSprache = lieferantenbestellungpos.GetInt32OrDefault("kSprache", 0);
            nBestaetigt = lieferantenbestellungpos.GetInt32OrDefault("nBestaetigt", 0);
            nDeleted = lieferantenbestellungpos.GetInt32OrDefault("nDeleted", 0);
            nDropShipping = lieferantenbestellungpos.GetInt32OrDefault("nDropShipping", 0);
            nManuellAbgeschlossen = lieferantenbestellungpos.GetInt32OrDefault("nManuellAbgeschlossen", 0);
            nStatus = lieferantenbestellungpos.GetInt32OrDefault("nStatus", 0);
        }
        /// <summary>
        /// Each property name matches the source field name read for it in the constructor.
        /// </summary>
        public string cBezugsAuftragsNummer { get; set; }
        public string cDruckAnmerkung { get; set; }
        public string cEigeneBestellnummer { get; set; }
        public string cFremdbelegnummer { get; set; }
        public string cInternerKommentar { get; set; }
        public string cLieferant { get; set; }
        public string cLiefNr { get; set; }
        public string cWaehrungISO { get; set; }
        public DateTime dAngemahnt { get; set; }
        public DateTime dErstellt { get; set; }
        public DateTime dGedruckt { get; set; }
        public DateTime dGefaxt { get; set; }
        public DateTime dGemailt { get; set; }
        public DateTime dInBearbeitung { get; set; }
        public DateTime dLieferdatum { get; set; }
        public double fFaktor { get; set; }
        public int kBenutzer { get; set; }
        public int kFirma { get; set; }
        public int kKunde { get; set; }
        public int kLager { get; set; }
        public int kLieferant { get; set; }
        public int kLieferantenBestellung { get; set; }
        public int kLieferantenBestellungLA { get; set; }
        public int kLieferantenBestellungLieferant { get; set; }
        public int kLieferantenBestellungRA { get; set; }
        public int kLieferschein { get; set; }
        public int kSprache { get; set; }
        public int nBestaetigt { get; set; }
        public int nDeleted { get; set; }
        public int nDropShipping { get; set; }
        public int nManuellAbgeschlossen { get; set; }
        public int nStatus { get; set; }
    }
}
