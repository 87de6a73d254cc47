using System.Collections.Generic;

namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Was die Stammdaten des Lieferanten (Lieferantenstammdaten) lesen und speichern: Kontakt, Konditionen, Dropshipping,
    /// Rabattstaffel, Bankverbindungen und Nachrichten.
    /// </summary>
    public partial class cylatroLieferant
    {
        private cylatroLieferantrabattstaffelList _rabattStaffel;

        private cylatroObjectList<cylatroKontodaten> _kontoDaten;

        private cylatroObjectList<cylatroMessages> _nachrichten;

        public string cKontakt
        {
            get { return get("cKontakt", true); }
            set { set("cKontakt", value); }
        }

        public string cWWW
        {
            get { return get("cWWW", true); }
            set { set("cWWW", value); }
        }

        public string cUstid
        {
            get { return get("cUstid", true); }
            set { set("cUstid", value); }
        }

        public string cStatus
        {
            get { return get("cStatus", true); }
            set { set("cStatus", value); }
        }

        public string cAnmerkung
        {
            get { return get("cAnmerkung", true); }
            set { set("cAnmerkung", value); }
        }

        public int nKreditorennr
        {
            get { return getInt("nKreditorennr"); }
            set { set("nKreditorennr", value); }
        }

        public int nSkontoTage
        {
            get { return getInt("nSkontoTage"); }
            set { set("nSkontoTage", value); }
        }

        /// <summary>1, wenn die Staffelpreise je Bestellung statt je Position gelten.</summary>
        public int nStaffelPreisProBestellung
        {
            get { return getInt("nStaffelPreisProBestellung"); }
            set { set("nStaffelPreisProBestellung", value); }
        }

        /// <summary>Der Hinweis zu den Lieferbedingungen.</summary>
        public string cHinweisLieferbedingung
        {
            get { return get("cHinweisLieferbedingung", true); }
            set { set("cHinweisLieferbedingung", value); }
        }

        /// <summary>Wahr, wenn eine Dropshipping-Bestellung auch freie Positionen haben darf (nDropshippingFreipositionen = 1).</summary>
        public bool DropshippingFreipositionenMöglich
        {
            get { return getInt("nDropshippingFreipositionen") == 1; }
            set { set("nDropshippingFreipositionen", value ? 1 : 0); }
        }

        /// <summary>Wahr, wenn der Lieferant auch Nachnahme-Aufträge per Dropshipping versendet (nDropshippingNachnahme = 1).</summary>
        public bool DropshippingBeiNachnahme
        {
            get { return getInt("nDropshippingNachnahme") == 1; }
            set { set("nDropshippingNachnahme", value ? 1 : 0); }
        }

        /// <summary>Wahr, wenn der Lieferant ein Händler des Fulfillment-Netzwerks ist (nCylatroFulfillment = 1, wie die Netzwerk-Synchronisation ihn anlegt).</summary>
        public bool IstCylatroFulfillment => getInt("nCylatroFulfillment") == 1;

        /// <summary>Die Rabattstaffel des Lieferanten, nach der Schwelle fAb; einmal geladen.</summary>
        public cylatroLieferantrabattstaffelList RabattStaffel
        {
            get { return _rabattStaffel ?? (_rabattStaffel = cylatroLieferantrabattstaffelList.FindByLieferant(kLieferant)); }
            set { _rabattStaffel = value; }
        }

        /// <summary>Wahr, wenn der Lieferant eine Rabattstaffel hat.</summary>
        public bool RabattStaffelExists => RabattStaffel.Count > 0;

        /// <summary>Die Bankverbindungen des Lieferanten (tkontodaten.kLieferant); einmal geladen.</summary>
        public cylatroObjectList<cylatroKontodaten> KontoDaten
        {
            get
            {
                if (_kontoDaten == null)
                {
                    _kontoDaten = new cylatroObjectList<cylatroKontodaten>();
                    _kontoDaten.fillListFromDB("SELECT * FROM tkontodaten WHERE kLieferant = @kLieferant", true, new pelriTix("@kLieferant", kLieferant));
                }

                return _kontoDaten;
            }
        }

        /// <summary>Die Nachrichten an den Lieferanten, neueste zuerst; null setzen lädt sie neu.</summary>
        public cylatroObjectList<cylatroMessages> Nachrichten
        {
            get
            {
                if (_nachrichten == null)
                {
                    _nachrichten = new cylatroObjectList<cylatroMessages>();
                    _nachrichten.fillListFromDB("SELECT * FROM tMessages WHERE kLieferant = @kLieferant ORDER BY kMessages DESC", true, new pelriTix("@kLieferant", kLieferant));
                }

                return _nachrichten;
            }
            set { _nachrichten = value; }
        }

        /// <summary>Setzt bei allen Artikeln des Lieferanten (tLiefArtikel) das Dropshipping auf den Wert.</summary>
        public void setAlleLieferantenArtikelDropshipping(int nDropshipping)
        {
            DB.executeCommandSQL("UPDATE tLiefArtikel SET nDropShipping = @nDropshipping WHERE tLieferant_kLieferant = @kLieferant",
                new pelriTix("@nDropshipping", nDropshipping), new pelriTix("@kLieferant", kLieferant));
        }

        /// <summary>
        /// Löscht den Lieferanten mit seinen Lieferantenartikeln (tLiefArtikel). Wo er Standardlieferant eines Artikels war, wird ein
        /// anderer Lieferant des Artikels Standard, wie die Lieferantenzuordnung des Artikels einen neuen zuweist, wenn keiner mehr Standard ist.
        /// </summary>
        public void DeleteAllAndUpdateStandard()
        {
            DB.executeCommandSQL(@"UPDATE tLiefArtikel SET nStandard = 1
                WHERE kLiefArtikel IN (SELECT MIN(andere.kLiefArtikel) FROM tLiefArtikel AS andere
                                       JOIN tLiefArtikel AS standard ON standard.tArtikel_kArtikel = andere.tArtikel_kArtikel
                                       WHERE standard.tLieferant_kLieferant = @kLieferant AND standard.nStandard = 1 AND andere.tLieferant_kLieferant <> @kLieferant
                                       GROUP BY andere.tArtikel_kArtikel)", new pelriTix("@kLieferant", kLieferant));
            DB.executeCommandSQL("DELETE FROM tLiefArtikel WHERE tLieferant_kLieferant = @kLieferant", new pelriTix("@kLieferant", kLieferant));
            DB.executeCommandSQL("DELETE FROM tLieferant WHERE kLieferant = @kLieferant", new pelriTix("@kLieferant", kLieferant));
        }

        /// <summary>Nimmt die Artikel, die der Lieferant auf der Einkaufsliste liefern soll, von der Liste.</summary>
        public void ClearFromEinkaufsliste()
        {
            DB.executeCommandSQL("DELETE FROM tArtikelEinkaufsliste WHERE kLieferant = @kLieferant", new pelriTix("@kLieferant", kLieferant));
        }
    }
}
