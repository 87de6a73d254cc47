namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Ein Datensatz aus tWarenLagerFulfillmentDienstleister: wie ein Fulfillment-Lager seine Aufträge an den
    /// Dienstleister gibt (Lieferschein und Fulfillment-Formular, je gedruckt, gefaxt oder gemailt).
    /// Tabellenname gewählt: keine Datei des ersten Commits nennt ihn; die Spalten sind die Namen, die die Aufrufer lesen.
    /// </summary>
    public class cylatroWarenlagerfulfillmentdienstleister : cylatroObject
    {
        public cylatroWarenlagerfulfillmentdienstleister()
            : base("tWarenLagerFulfillmentDienstleister", "kWarenLager")
        {
        }

        /// <summary>Lädt den Dienstleister des Lagers.</summary>
        public cylatroWarenlagerfulfillmentdienstleister(int kWarenLager)
            : this()
        {
            fillFromDB(kWarenLager);
        }

        public int kWarenLager
        {
            get { return getInt("kWarenLager"); }
            set { set("kWarenLager", value); }
        }

        /// <summary>0: ein eigener Dienstleister; 1: der Marktplatz.</summary>
        public int kFulfillmentDienstleister
        {
            get { return getInt("kFulfillmentDienstleister"); }
            set { set("kFulfillmentDienstleister", value); }
        }

        /// <summary>Das Formular, mit dem der Lieferschein des Auftrags ausgegeben wird.</summary>
        public int kFormularLieferschein
        {
            get { return getInt("kFormularLieferschein"); }
            set { set("kFormularLieferschein", value); }
        }

        public int nDruckLieferschein
        {
            get { return getInt("nDruckLieferschein"); }
            set { set("nDruckLieferschein", value); }
        }

        public int nFaxLieferschein
        {
            get { return getInt("nFaxLieferschein"); }
            set { set("nFaxLieferschein", value); }
        }

        public int nMailLieferschein
        {
            get { return getInt("nMailLieferschein"); }
            set { set("nMailLieferschein", value); }
        }

        public int nDruckFF
        {
            get { return getInt("nDruckFF"); }
            set { set("nDruckFF", value); }
        }

        public int nFaxFF
        {
            get { return getInt("nFaxFF"); }
            set { set("nFaxFF", value); }
        }

        public int nMailFF
        {
            get { return getInt("nMailFF"); }
            set { set("nMailFF", value); }
        }

        public int kFormularDraderioLieferschein
        {
            get { return getInt("kFormularDraderioLieferschein"); }
            set { set("kFormularDraderioLieferschein", value); }
        }

        /// <summary>Das Formular der Rechnung, die an das Fulfillment-Netzwerk geht; 0: keine.</summary>
        public int kFormularDraderioRechnung
        {
            get { return getInt("kFormularDraderioRechnung"); }
            set { set("kFormularDraderioRechnung", value); }
        }

        /// <summary>Das Formular, mit dem der Fulfillment-Auftrag ausgegeben wird.</summary>
        public int kFormularFulfillmentAuftrag
        {
            get { return getInt("kFormularFulfillmentAuftrag"); }
            set { set("kFormularFulfillmentAuftrag", value); }
        }

        /// <summary>Das Formular des Lieferscheins; ein leeres, wenn keins gewählt ist.</summary>
        public cylatroFormular LieferscheinFormular
        {
            get { return Formular(kFormularLieferschein); }
            set { kFormularLieferschein = value?.kFormular ?? 0; }
        }

        /// <summary>Das Formular, mit dem der Auftrag an den Dienstleister geht; ein leeres, wenn keins gewählt ist.</summary>
        public cylatroFormular FulfillmentFormular
        {
            get { return Formular(kFormularFulfillmentAuftrag); }
            set { kFormularFulfillmentAuftrag = value?.kFormular ?? 0; }
        }

        private static cylatroFormular Formular(int kFormular)
        {
            var oFormular = new cylatroFormular();
            if (kFormular > 0)
            {
                oFormular.fillFromDB(kFormular);
            }
            return oFormular;
        }
    }
}
