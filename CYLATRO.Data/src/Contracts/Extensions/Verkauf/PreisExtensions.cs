namespace CYLATRO.Data.Contracts.Extensions.Verkauf
{
    public static class PreisExtensions
    {
        /// <summary>The gross price of a net price at the tax rate in percent (19 for 19 %).</summary>
        public static double ToBrutto(this double netto, decimal steuersatz)
        {
            return netto * (1 + (double)steuersatz / 100);
        }

        /// <summary>The gross price of a net price at the tax rate in percent (19 for 19 %).</summary>
        public static decimal ToBrutto(this decimal netto, decimal steuersatz)
        {
            return netto * (1 + steuersatz / 100);
        }

        /// <summary>The net price of a gross price at the tax rate in percent (11.90 at 19 gives 10.00).</summary>
        public static double ToNetto(this double brutto, decimal steuersatz)
        {
            return brutto / (1 + (double)steuersatz / 100);
        }
    }
}
