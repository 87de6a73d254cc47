/*
 * Maps a tgutschrift row, a correction of an invoice, to typed properties. Its positions are
 * loaded from tGutschriftPos the first time Positionen is read and are kept in lPositionen for the
 * rest of the object's life. kRechnung is nullable, so a credit note without an invoice reads as
 * null instead of 0. GetDeleteLogMessage builds the text that is logged when the note is deleted.
 */
using System;
using System.Collections.Generic;

namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Ein Datensatz aus tgutschrift: eine Rechnungskorrektur (Gutschrift) zu einer Rechnung.
    /// </summary>
    public partial class cylatroGutschrift : cylatroObject
    {
        /// <summary>
        /// Null until Positionen is first read. Nothing here resets it, so positions written to the
        /// table afterwards are not seen by this object.
        /// </summary>
        private List<cylatroGutschriftpos> lPositionen;

        public cylatroGutschrift()
            : base("tgutschrift", "kGutschrift")
        {
        }

        public int kGutschrift
        {
            get { return getInt("kGutschrift"); }
            set { set("kGutschrift", value); }
        }

        /// <summary>Der Schlüssel (kGutschrift).</summary>
        public int Id => kGutschrift;

        /// <summary>Die korrigierte Rechnung; null, wenn die Gutschrift keine hat.</summary>
        public int? kRechnung
        {
            // IsNullOrEmpty is checked first; only a filled value is parsed with getInt.
            get { return string.IsNullOrEmpty(get("kRechnung", true)) ? (int?)null : getInt("kRechnung"); }
            set { set("kRechnung", value); }
        }

        public int kBenutzer
        {
            get { return getInt("kBenutzer"); }
            set { set("kBenutzer", value); }
        }

        public int kZahlungsart
        {
            get { return getInt("kZahlungsart"); }
            set { set("kZahlungsart", value); }
        }

        public DateTime dErstellt
        {
            get { return GetDateTimeOrDefault("dErstellt"); }
            set { set("dErstellt", value); }
        }

        public decimal fPreis
        {
            get { return GetDecimalOrDefault("fPreis"); }
            set { set("fPreis", value); }
        }

        public string cGutschriftNr
        {
            get { return get("cGutschriftNr", true); }
            set { set("cGutschriftNr", value); }
        }

        public string cText
        {
            get { return get("cText", true); }
            set { set("cText", value); }
        }

        /// <summary>Die Positionen (tGutschriftPos), beim ersten Lesen geladen.</summary>
        public List<cylatroGutschriftpos> Positionen
        {
            get
            {
                if (lPositionen == null)
                {
                    var lListe = new cylatroObjectList<cylatroGutschriftpos>();
                    // The query uses kGutschrift as it is at this first read; if the key changes
                    // later, the old positions stay cached.
                    lListe.fillListFromDB("SELECT * FROM tGutschriftPos WHERE tGutschrift_kGutschrift = @kGutschrift", true, new pelriTix("@kGutschrift", kGutschrift));
                    lPositionen = (List<cylatroGutschriftpos>)lListe;
                }
                return lPositionen;
            }
        }

        /// <summary>The log entry of the credit note's deletion for the reason given in the delete dialog.</summary>
        public string GetDeleteLogMessage(string grund)
        {
            // With cGutschriftNr "GU-17", key 42 and the reason "Dublette", the text is
            // "Rechnungskorrektur GU-17 (42) gelöscht. Grund: Dublette"; a null reason leaves the
            // text after "Grund: " empty.
            return $"Rechnungskorrektur {cGutschriftNr} ({kGutschrift}) gelöscht. Grund: {grund}";
        }
    }
}
