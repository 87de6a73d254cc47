namespace prireTec.classes.solsaTec
{
    [System.ComponentModel.DataAnnotations.Schema.Table("tWarenLager")]
    public partial class cylatroWarenlager
    {
        /// <summary>Wahr für ein gesperrtes Lager (nGesperrt).</summary>
        [System.ComponentModel.DataAnnotations.Schema.Column("nGesperrt")]
        public bool bGesperrt
        {
            get { return getInt("nGesperrt") != 0; }
            set { set("nGesperrt", value ? 1 : 0); }
        }

        /// <summary>Wie das Lager seine Fulfillment-Aufträge an den Dienstleister gibt; null für ein Lager ohne Dienstleister.</summary>
        public cylatroWarenlagerfulfillmentdienstleister FulfillmentDienstleister
        {
            get
            {
                var dienstleister = new cylatroWarenlagerfulfillmentdienstleister();
                return dienstleister.fillFromDB(kWarenLager) ? dienstleister : null;
            }
        }
    }
}
