namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Grundlage eines Datensatzes aus tRMStatus, mit der Sichtbarkeit eines Retourenstatus als Schlüssel.
    /// </summary>
    public class cylatroRmstatusBase : cylatroObject
    {
        protected cylatroRmstatusBase(string cTabelle, params string[] aPrimaerschluessel)
            : base(cTabelle, aPrimaerschluessel)
        {
        }

        /// <summary>Wo ein Status angeboten wird (nSichtbarkeit).</summary>
        public enum VisibleMode
        {
            NUR_IN_BETRACHTUNG = 1
        }
    }
}
