namespace CYLATRO.Wawi.Verkaufsverwaltung.Core.Contracts.Helpers
{
    /// <summary>
    /// Prices with and without tax.
    /// </summary>
    public static class SteuerExtensions
    {
        /// <summary>The gross price of a net price at a tax rate in percent (10.00 at 19 gives 11.90).</summary>
        public static double ToBrutto(this double netto, decimal steuersatz)
        {
            return netto * (1 + (double)steuersatz / 100);
        }
    }
}
