namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Die Grundlage eines Datensatzes aus pf_amazon_angebot_ext, mit dem Versandweg, auf den ein Amazon-Angebot wechselt.
    /// </summary>
    public abstract class cylatroPf_amazon_angebot_extBase : cylatroObject
    {
        protected cylatroPf_amazon_angebot_extBase(string cTabelle, params string[] aPrimaerschluessel)
            : base(cTabelle, aPrimaerschluessel)
        {
        }

        /// <summary>
        /// Wer ein Angebot versendet (nSwitchFulfillmentTo): 1 der Händler (Kanal DEFAULT), 2 Amazon (Kanal AMAZON_…), wie
        /// die Korrektur der Angebote (AmazonListingsRepository.CorrectFulfillmentInconsistencies) sie liest; 0 kein Wechsel.
        /// </summary>
        public enum VersandDurch
        {
            KeinAutomatischerWechsel = 0,
            FBM = 1,
            FBA = 2
        }
    }
}
