namespace prireTec.classes.solsaTec.FulfillmentNetwork
{
    /// <summary>
    /// Ein Datensatz aus FulfillmentNetwork.tAbrechnungLagerplatz: eine Lagerkostenregel eines Händlers (Lieferant) in einem
    /// Lager, für das ganze Lager, einen Lagerbereich, einen Platztyp, beide oder einen Lagerplatz, mit der Berechnungsart
    /// und dem Artikel, der die Lagerkosten abrechnet (Spalten gewählt: prireTec/sql/fulfillmentabrechnung.sql).
    /// </summary>
    public class cylatroAbrechnunglagerplatzBase : cylatroObject
    {
        /// <summary>
        /// Wofür eine Regel gilt, vom allgemeinsten zum genauesten; <see cref="Einlagerungspreise"/> ist der eigene Preis eines
        /// Lagerplatzes aus der Lagerkostenübersicht (die Zahlen gewählt: 1 für ihn, wie die Regelliste ihn auslässt).
        /// </summary>
        public enum AbrechnungLagerplatzModus
        {
            Lager = 0,
            Einlagerungspreise = 1,
            Lagerbereich = 2,
            Platztyp = 3,
            LagerBereichUndPlatztyp = 4,
            LagerPlatz = 5
        }

        public cylatroAbrechnunglagerplatzBase()
            : base("FulfillmentNetwork.tAbrechnungLagerplatz", "kAbrechnungLagerplatz")
        {
        }

        public int kAbrechnungLagerplatz
        {
            get { return getInt("kAbrechnungLagerplatz"); }
            set { set("kAbrechnungLagerplatz", value); }
        }

        public int kLieferant
        {
            get { return getInt("kLieferant"); }
            set { set("kLieferant", value); }
        }

        public int kWarenLager
        {
            get { return getInt("kWarenLager"); }
            set { set("kWarenLager", value); }
        }

        /// <summary>Der Lagerbereich (tWMSLagerBereich); 0 für keinen.</summary>
        public int kWMSLagerBereich
        {
            get { return getInt("kWMSLagerBereich"); }
            set { set("kWMSLagerBereich", value); }
        }

        /// <summary>Der Platztyp (tWarenLagerPlatzTyp); 0 für keinen.</summary>
        public int kWarenLagerPlatzTyp
        {
            get { return getInt("kWarenLagerPlatzTyp"); }
            set { set("kWarenLagerPlatzTyp", value); }
        }

        /// <summary>Der eine Lagerplatz; 0, wenn die Regel für mehr gilt.</summary>
        public int kWarenLagerPlatz
        {
            get { return getInt("kWarenLagerPlatz"); }
            set { set("kWarenLagerPlatz", value); }
        }

        public int nLagerkostenBerechnung
        {
            get { return getInt("nLagerkostenBerechnung"); }
            set { set("nLagerkostenBerechnung", value); }
        }

        /// <summary>Der Artikel, der die Lagerkosten abrechnet; 0 für keinen.</summary>
        public int kArtikel
        {
            get { return getInt("kArtikel"); }
            set { set("kArtikel", value); }
        }

        public int nModus
        {
            get { return getInt("nModus"); }
            set { set("nModus", value); }
        }
    }
}
