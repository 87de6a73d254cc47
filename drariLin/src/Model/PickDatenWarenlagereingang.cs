/*
 * Copies six values from a cylatroWarenlagereingang into plain auto-properties at construction.
 * After that, the copy is no longer tied to its source object.
 */
using System;

namespace drariLin.Model
{
    class PickDatenWarenlagereingang
    {
        public PickDatenWarenlagereingang(prireTec.classes.solsaTec.cylatroWarenlagereingang warenlagereingang)
        {
            // id is read by key and falls back to 0 when no value is present. The other five
            // values come from typed properties of the source.
            this.id = warenlagereingang.GetInt32OrDefault("id", 0);
            this.kArtikel = warenlagereingang.kArtikel;
            this.kWarenLagerPlatz = warenlagereingang.kWarenLagerPlatz;
            this.cChargenNr = warenlagereingang.cChargenNr;
            this.dMHD = warenlagereingang.dMHD;
            this.fAnzahlAktuell = warenlagereingang.fAnzahlAktuell;
        }

        public int id { get; set; }

        public int kArtikel { get; set; }

        public int kWarenLagerPlatz { get; set; }

        public string cChargenNr { get; set; }

        public DateTime dMHD { get; set; }

        public double fAnzahlAktuell { get; set; }
    }
}
