namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Die Anschrift des Lagers, die die Lieferantenbestellung als Lieferadresse übernimmt, und sein Lager im Fulfillment-Netzwerk.
    /// </summary>
    public partial class cylatroWarenlager
    {
        /// <summary>Die Firma, an die das Lager beliefert wird.</summary>
        public string cEmpfaengerFirma
        {
            get { return get("cEmpfaengerFirma", true); }
            set { set("cEmpfaengerFirma", value); }
        }

        public string cAdresszusatz
        {
            get { return get("cAdresszusatz", true); }
            set { set("cAdresszusatz", value); }
        }

        /// <summary>Die Id des Lagers im Fulfillment-Netzwerk (leer: keins).</summary>
        public string cDraderioWarehouseId
        {
            get { return get("cDraderioWarehouseId", true); }
            set { set("cDraderioWarehouseId", value); }
        }
    }
}
