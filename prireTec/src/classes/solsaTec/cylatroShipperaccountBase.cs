namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Grundlage eines Datensatzes aus tShipperAccount, mit den Arten, für die ein Versanddienstleister-Konto genutzt wird.
    /// </summary>
    public class cylatroShipperaccountBase : cylatroObject
    {
        protected cylatroShipperaccountBase(string cTabelle, params string[] aPrimaerschluessel)
            : base(cTabelle, aPrimaerschluessel)
        {
        }

        /// <summary>Wofür ein Konto genutzt wird (nAccountType).</summary>
        public enum AccountType
        {
            Create = 0,
            Tracking = 1,
            Return = 2,
        }
    }
}
