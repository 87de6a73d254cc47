using System;

namespace prireTec.classes.solsaTec.FulfillmentNetwork
{
    /// <summary>
    /// Ein Datensatz aus FulfillmentNetwork.tFulfillereinstellungen: die Einstellungen eines Lieferanten des
    /// Fulfillment-Netzwerks (Schlüssel kLieferant), mit dem Kunden, dem seine Abrechnungen gelten, und den
    /// Abrechnungseinstellungen (Spalten gewählt: prireTec/sql/fulfillereinstellungen.sql).
    /// </summary>
    public class cylatroFulfillereinstellungenBase : cylatroObject
    {
        /// <summary>
        /// Der Abrechnungszeitraum, wie die Einstellungsansicht ihn unterscheidet (die Zahlen gewählt: in der
        /// Reihenfolge der Ansicht).
        /// </summary>
        public enum AbrechnungsZeitraum
        {
            Immer = 0,
            WöchentlichTag = 1,
            Monatsschritte = 2,
            RegulärerZeitraumTag = 3,
            SpeziellerZeitraumTag = 4
        }

        public cylatroFulfillereinstellungenBase()
            : base("FulfillmentNetwork.tFulfillereinstellungen", "kLieferant")
        {
        }

        /// <summary>Die Einstellungen des Lieferanten mit dem Schlüssel.</summary>
        public cylatroFulfillereinstellungenBase(int kLieferant)
            : this()
        {
            fillFromDB(kLieferant);
        }

        public int kLieferant
        {
            get { return getInt("kLieferant"); }
            set { set("kLieferant", value); }
        }

        /// <summary>Der Kunde, dem die Abrechnungen des Lieferanten gelten.</summary>
        public int kKunde
        {
            get { return getInt("kKunde"); }
            set { set("kKunde", value); }
        }

        /// <summary>Der Benutzer des Händlers im Netzwerk, dem die Lager des Fulfillers gemeldet werden.</summary>
        public string cFulfillmentUserId
        {
            get { return get("cFulfillmentUserId", true); }
            set { set("cFulfillmentUserId", value); }
        }

        public string cAbrechnungPrefix
        {
            get { return get("cAbrechnungPrefix", true); }
            set { set("cAbrechnungPrefix", value); }
        }

        public string cAbrechnungSuffix
        {
            get { return get("cAbrechnungSuffix", true); }
            set { set("cAbrechnungSuffix", value); }
        }

        /// <summary>Der <see cref="AbrechnungsZeitraum"/>.</summary>
        public int nAbrechnungsZeitraum
        {
            get { return getInt("nAbrechnungsZeitraum"); }
            set { set("nAbrechnungsZeitraum", value); }
        }

        /// <summary>Der erste Tag des Abrechnungszeitraums, von dem an er sich wiederholt.</summary>
        public DateTime dAbrechnungBeginn
        {
            get { return getDate("dAbrechnungBeginn"); }
            set { set("dAbrechnungBeginn", value); }
        }

        /// <summary>Der Modus der Bestandserfassung.</summary>
        public int nBestandserfassung
        {
            get { return getInt("nBestandserfassung"); }
            set { set("nBestandserfassung", value); }
        }
    }
}
