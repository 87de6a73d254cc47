namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Die Grundlage eines Merkmals aus tMerkmal mit den Verwendungszwecken, die der Code an ihr nennt.
    /// </summary>
    public abstract class cylatroMerkmalBase : cylatroObject
    {
        protected cylatroMerkmalBase(string cTabelle, params string[] aPrimaerschluessel)
            : base(cTabelle, aPrimaerschluessel)
        {
        }

        /// <summary>
        /// Wofür ein Merkmal verwendet wird (tMerkmal.nVerwendungszweck). Nur die Werte, die der Code nennt; keine Datei
        /// nennt ihre Zahlen, sie sind gewählt.
        /// </summary>
        public enum MerkmalVerwendungszweck
        {
            SuchspecialIgnorieren = 0,
            ProductAttribute = 1,
            EbayProduktmerkmal = 2,
            EbayKategorieProduktmerkmal = 3,
        }
    }
}
