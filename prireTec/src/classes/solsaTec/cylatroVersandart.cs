namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Ein Datensatz aus tVersandArt.
    /// </summary>
    public partial class cylatroVersandart : cylatroVersandartBase
    {
        public int nEigeneVersandart
        {
            get { return getInt("nEigeneVersandart"); }
            set { set("nEigeneVersandart", value); }
        }

        /// <summary>Der Versanddienstleister, über dessen Schnittstelle die Versandart läuft (Typ des Anbieters).</summary>
        public int kShippingServiceProviderType
        {
            get { return getInt("kShippingServiceProviderType"); }
            set { set("kShippingServiceProviderType", value); }
        }
    }
}
