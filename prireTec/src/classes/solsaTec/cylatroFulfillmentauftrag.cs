using System;
using System.Collections.Generic;

namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Ein Datensatz aus tFulfillmentAuftrag: ein Fulfillment-Auftrag zu einem Lieferschein.
    /// </summary>
    public class cylatroFulfillmentauftrag : cylatroFulfillmentauftragBase
    {
        public cylatroFulfillmentauftrag()
            : base("tFulfillmentAuftrag", "kFulfillmentAuftrag")
        {
        }

        public cylatroFulfillmentauftrag(int kFulfillmentAuftrag)
            : this()
        {
            fillFromDB(kFulfillmentAuftrag);
        }

        public string cLieferscheinnummer
        {
            get { return get("cLieferscheinnummer", true); }
            set { set("cLieferscheinnummer", value); }
        }

        public int kSprache
        {
            get { return getInt("kSprache"); }
            set { set("kSprache", value); }
        }

        public int kFirma
        {
            get { return getInt("kFirma"); }
            set { set("kFirma", value); }
        }

        public int kBestellung
        {
            get { return getInt("kBestellung"); }
            set { set("kBestellung", value); }
        }

        public cylatroFirma Firma => new cylatroFirma(kFirma);

        /// <summary>Der Auftrag (tBestellung) des Fulfillment-Auftrags.</summary>
        public cylatroBestellung Bestellung => new cylatroBestellung(kBestellung);

        /// <summary>Der Auftrag (Verkauf.tAuftrag, derselbe Schlüssel wie die Bestellung) des Fulfillment-Auftrags.</summary>
        public Verkauf.cylatroAuftrag Auftrag => new Verkauf.cylatroAuftrag(kBestellung);

        /// <summary>Die Positionen des Fulfillment-Auftrags (tFulfillmentAuftragPos), beim ersten Lesen geladen; ein neuer Auftrag hat noch keine.</summary>
        public List<cylatroFulfillmentauftragpos> Positionen => _positionen ??= cylatroFulfillmentauftragpos.FindByFulfillmentAuftrag(kFulfillmentAuftrag);

        private List<cylatroFulfillmentauftragpos> _positionen;

        public cylatroKunde Kunde => new cylatroKunde(kKunde);

        public int kFulfillmentAuftrag
        {
            get { return getInt("kFulfillmentAuftrag"); }
            set { set("kFulfillmentAuftrag", value); }
        }

        public int kKunde
        {
            get { return getInt("kKunde"); }
            set { set("kKunde", value); }
        }

        public int kLieferschein
        {
            get { return getInt("kLieferschein"); }
            set { set("kLieferschein", value); }
        }

        public cylatroLieferschein Lieferschein => new cylatroLieferschein(kLieferschein);

        /// <summary>Der Fulfillment-Dienstleister des Auftrags (tFulfillmentAuftrag.nFulfillmentDienstleister).</summary>
        public int nFulfillmentDienstleister
        {
            get { return getInt("nFulfillmentDienstleister"); }
            set { set("nFulfillmentDienstleister", value); }
        }

        /// <summary>Der Status des Auftrags (1 offen, 30 in Bearbeitung, 40 teilversendet, 50 versendet).</summary>
        public int Status
        {
            get { return getInt("nStatus"); }
            set { set("nStatus", value); }
        }

        /// <summary>Wann der Auftrag in Bearbeitung ging.</summary>
        public DateTime dInBearbeitung
        {
            get { return getDate("dInBearbeitung"); }
            set { set("dInBearbeitung", value); }
        }

        /// <summary>Die Bestellnummer des Auftrags, über die ein Auftrag ohne Lieferschein gefunden wird.</summary>
        public string cBestellnummer
        {
            get { return get("cBestellnummer", true); }
            set { set("cBestellnummer", value); }
        }

        /// <summary>Die Outbound-Id des Fulfillment-Auftrags beim Fulfiller.</summary>
        public string cOutboundId
        {
            get { return get("cOutboundId", true); }
            set { set("cOutboundId", value); }
        }

        public string cLieferAdresseVorname
        {
            get { return get("cLieferAdresseVorname", true); }
            set { set("cLieferAdresseVorname", value); }
        }

        public string cLieferAdresseName
        {
            get { return get("cLieferAdresseName", true); }
            set { set("cLieferAdresseName", value); }
        }

        public string cKommentar
        {
            get { return get("cKommentar", true); }
            set { set("cKommentar", value); }
        }

        public int kWarenlager
        {
            get { return getInt("kWarenlager"); }
            set { set("kWarenlager", value); }
        }

        /// <summary>Das Fulfillment-Lager, dem der Auftrag gilt.</summary>
        public cylatroWarenlager Warenlager => new cylatroWarenlager(kWarenlager);

        /// <summary>
        /// Ob der Auftrag gelöscht werden darf: ein Auftrag des CYLATRO Fulfillment Networks (Dienstleister 2) nur, solange
        /// er nicht in Bearbeitung ist (Status unter 30); jeder andere immer.
        /// </summary>
        public bool CanDelete()
        {
            return nFulfillmentDienstleister != 2 || Status < 30;
        }

        /// <summary>
        /// Löscht den Auftrag; schlägt das fehl, steht der Grund in <paramref name="fehlerMeldung"/> und es wird false
        /// zurückgegeben.
        /// </summary>
        public bool Delete(out string fehlerMeldung)
        {
            try
            {
                deleteInDB();
                fehlerMeldung = null;
                return true;
            }
            catch (Exception ex)
            {
                fehlerMeldung = ex.Message;
                return false;
            }
        }

        /// <summary>Schreibt die geänderten Werte des Auftrags.</summary>
        public void update()
        {
            updateInDB();
        }

        /// <summary>Schreibt den Auftrag: legt einen neuen an (die alte Fulfillmentverwaltung), sonst seine geänderten Werte.</summary>
        public void save()
        {
            saveInDB();
        }
    }
}
