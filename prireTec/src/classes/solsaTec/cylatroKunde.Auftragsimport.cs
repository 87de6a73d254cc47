/*
 * Adds customer fields used on import: integer keys, a creation date read through getDate, text
 * fields, and two flags that are stored as integers but exposed as bool. System is imported for
 * DateTime.
 */
using System;

namespace prireTec.classes.solsaTec
{
    public partial class cylatroKunde
    {
        public int kKundenKategorie
        {
            get { return getInt("kKundenKategorie"); }
            set { set("kKundenKategorie", value); }
        }

        public DateTime dErstellt
        {
            get { return getDate("dErstellt"); }
            set { set("dErstellt", value); }
        }

        /// <summary>Y, wenn der Kunde den Newsletter erhält.</summary>
        public string cNewsletter
        {
            // Kept as text, unlike the integer flags below, so callers compare the string
            // themselves.
            get { return get("cNewsletter", true); }
            set { set("cNewsletter", value); }
        }

        public string cGeburtstag
        {
            get { return get("cGeburtstag", true); }
            set { set("cGeburtstag", value); }
        }

        public string cHerkunft
        {
            get { return get("cHerkunft", true); }
            set { set("cHerkunft", value); }
        }

        public string cLand
        {
            get { return get("cLand", true); }
            set { set("cLand", value); }
        }

        public string cMail
        {
            get { return get("cMail", true); }
            set { set("cMail", value); }
        }

        public string cZusatz
        {
            get { return get("cZusatz", true); }
            set { set("cZusatz", value); }
        }

        public string cPostID
        {
            get { return get("cPostID", true); }
            set { set("cPostID", value); }
        }

        public int nZahlungsziel
        {
            get { return getInt("nZahlungsziel"); }
            set { set("nZahlungsziel", value); }
        }

        public bool IstKassenkunde
        {
            // Any nonzero stored value reads as true, while writing stores 1 for true and 0 for
            // false. So a stored 2 reads as true and becomes 1 after the next set.
            get { return getInt("nKassenkunde") != 0; }
            set { set("nKassenkunde", value ? 1 : 0); }
        }

        public bool IstGesperrt
        {
            // Same nonzero-reads-true, 1-or-0-on-write mapping as IstKassenkunde, on the nGesperrt
            // field.
            get { return getInt("nGesperrt") != 0; }
            set { set("nGesperrt", value ? 1 : 0); }
        }
    }
}
