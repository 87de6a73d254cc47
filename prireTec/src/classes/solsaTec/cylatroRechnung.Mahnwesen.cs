/*
 * Adds the invoice's value date, customer group and a nullable view of its payment term, all of
 * them tRechnung columns.
 */
using System;

namespace prireTec.classes.solsaTec
{
    public partial class cylatroRechnung
    {
        /// <summary>Das Datum, ab dem das Zahlungsziel läuft.</summary>
        public DateTime dValutadatum
        {
            get { return getDate("dValutadatum"); }
            set { set("dValutadatum", value); }
        }

        /// <summary>Das Zahlungsziel in Tagen (<see cref="nZahlungsziel"/>).</summary>
        public int? nZahlungszielTage
        {
            get { return nZahlungsziel; }
            // Null is stored as 0, so the value never reads back as null: set it to null, then get
            // returns 0.
            set { nZahlungsziel = value ?? 0; }
        }

        public int kKundenGruppe
        {
            get { return getInt("kKundenGruppe"); }
            set { set("kKundenGruppe", value); }
        }
    }
}
