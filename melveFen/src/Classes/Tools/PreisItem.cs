namespace melveFen.Classes.Tools
{
    /// <summary>
    /// A net price with its tax rate, shown and entered as net or gross. No file holds the price rule; it is the plainest
    /// one that the component dialog (EditKomponenteView) implies: gross = net × (1 + Steuersatz / 100), two decimals shown.
    /// </summary>
    public class PreisItem
    {
        public int kSteuerklasse { get; set; }

        /// <summary>The tax rate in percent (19 for 19 %).</summary>
        public decimal Steuersatz { get; set; }

        public double fVKNetto { get; set; }

        public double fVKBrutto
        {
            get { return ZuBrutto(fVKNetto); }
            set { fVKNetto = ZuNetto(value); }
        }

        public string fVKNettoFmt => Format(fVKNetto);

        public string fVKBruttoFmt => Format(fVKBrutto);

        protected double ZuBrutto(double fNetto)
        {
            return fNetto * (1 + (double)Steuersatz / 100);
        }

        protected double ZuNetto(double fBrutto)
        {
            return fBrutto / (1 + (double)Steuersatz / 100);
        }

        protected static string Format(double fWert)
        {
            return fWert.ToString("0.00");
        }
    }
}
