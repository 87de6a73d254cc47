/*
 * Copies one cylatroPickliste into plain properties. PickViewModel builds one of these for each
 * list entry whenever Picklisten or PicklistenFertig is read. Values from typed properties are
 * taken as they are. Values read by key use defaults: 0 for ints, "" for strings and
 * DateTime.MinValue for dZeitstempel. A missing timestamp therefore shows as DateTime.MinValue,
 * not null.
 */
using System;

namespace drariLin.Model
{
    class PicklisteModel
    {
        public PicklisteModel(prireTec.classes.solsaTec.cylatroPickliste pickliste)
        {
            this.kPickliste = pickliste.kPickliste;
            this.nEinArtikelPickliste = pickliste.GetInt32OrDefault("nEinArtikelPickliste",0);
            this.dZeitstempel = pickliste.GetDateTimeOrDefault("dZeitstempel",DateTime.MinValue);
            this.cBenutzer = pickliste.GetStringOrDefault("cBenutzer","");
            this.nPriorisiert = pickliste.GetInt32OrDefault("nPriorisiert",0);
            this.nExpress = pickliste.GetInt32OrDefault("nExpress",0);
            this.kPicklistenVorlage = pickliste.kPicklistenVorlage;
            this.cName = pickliste.GetStringOrDefault("cName", "");
            this.nQuickSlot = pickliste.GetInt32OrDefault("nQuickSlot", 0);
            this.nAnzahlAuftraege = pickliste.GetInt32OrDefault("nAnzahlAuftraege", 0);
            // nAnzahlPos is read and stored as a decimal despite its n prefix. Code that treats it
            // as an int has to convert it.
            this.nAnzahlPos = pickliste.GetDecimalOrDefault("nAnzahlPos", 0);
            this.nStatus = pickliste.nStatus;
            this.dGedruckt = pickliste.dGedruckt;
            this.cKommentar = pickliste.GetStringOrDefault("cKommentar", "");
            this.kPicklisteStatus = pickliste.kPicklisteStatus;
            this.kPicklisteStatusAngelegt = pickliste.kPicklisteStatusAngelegt;
            this.kWarenLager = pickliste.kWarenLager;
        }

        public string cKommentar { get; set; }

        public string cName { get; set; }

        public string cBenutzer { get; set; }

        public DateTime dGedruckt { get; set; }

        public DateTime dZeitstempel { get; set; }

        public int kPickliste { get; set; }

        public int kPicklistenVorlage { get; set; }

        public int kPicklisteStatus { get; set; }

        public int kPicklisteStatusAngelegt { get; set; }

        public int kWarenLager { get; set; }

        public int nStatus { get; set; }

        public int nPriorisiert { get; set; }

        public int nExpress { get; set; }

        public int nAnzahlAuftraege { get; set; }

        public decimal nAnzahlPos { get; set; }

        public int nEinArtikelPickliste { get; set; }

        public int nQuickSlot { get; set; }

    }
}
