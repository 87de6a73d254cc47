namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Die Grundlage eines Datensatzes aus pf_amazon_bestellung_storno, mit den Stornogründen, die an Amazon gehen.
    /// </summary>
    public abstract class cylatroPf_amazon_bestellung_stornoBase : cylatroObject
    {
        protected cylatroPf_amazon_bestellung_stornoBase(string cTabelle, params string[] aPrimaerschluessel)
            : base(cTabelle, aPrimaerschluessel)
        {
        }

        /// <summary>
        /// Der Stornogrund (nCancelReason), den die Stornierung an Amazon sendet. Die Dateien nennen nur den, den der
        /// Stornodialog vorwählt; seine Zahl nennt keine Datei.
        /// </summary>
        public enum CancelReason
        {
            GriffenVorratsbeschraenkungAuf = 0
        }
    }
}
