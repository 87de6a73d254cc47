/*
 * Pure decimal price arithmetic: converting between net and gross with a tax rate given in
 * percent, applying a percentage discount, and rounding to the nearest 0.05. No state is kept
 * between calls.
 */
namespace CYLATRO.Domain.Wawi.Services.PreisService
{
    using CYLATRO.Domain.Contracts.Services.PreisCalculator;
    using System;

    public class PreisService : DomainServiceBase, IPreisService
    {
        /// <summary>
        /// Adds one to a rate already divided by 100, giving the multiplier, so 0.19 becomes 1.19;
        /// the increment acts only on the local copy.
        /// </summary>
        private decimal FactorizeSteuersatz(decimal steuersatz)
        {
            return ++steuersatz;
        }

        private decimal CalculateNumberAsPercent(decimal number)
        {
            return number / 100;
        }

        /// <summary>
        /// Example: 100 net at a rate of 19 gives 0.19, a factor of 1.19 and a gross price of 119.
        /// A rate of 0 leaves the price unchanged.
        /// </summary>
        public decimal CalculateBruttopreis(decimal nettopreis, decimal steuersatz)
        {
            var steuersatzAsPercent = CalculateNumberAsPercent(steuersatz);
            var steuerfaktor = FactorizeSteuersatz(steuersatzAsPercent);
            var bruttoPreis = nettopreis * steuerfaktor;
            return bruttoPreis;
        }

        public decimal CalculateNettopreis(decimal bruttopreis, decimal steuersatz)
        {
            var steuersatzAsPercent = CalculateNumberAsPercent(steuersatz);
            var steuerfaktor = FactorizeSteuersatz(steuersatzAsPercent);
            // Inverse of CalculateBruttopreis: 119 at 19 gives 100. A rate of -100 makes the
            // factor zero, and the division throws DivideByZeroException.
            var nettopreis = bruttopreis / steuerfaktor;
            return nettopreis;
        }

        public decimal Rabattiere(decimal preis, decimal rabatt)
        {
            var rabattAsPercent = CalculateNumberAsPercent(rabatt);
            // Rabatt is a percentage: 200 with 10 gives 20 off, leaving 180.
            var rabattCalculatedNumber = preis * rabattAsPercent;
            var rabattierterPreis = preis - rabattCalculatedNumber;
            return rabattierterPreis;
        }

        public decimal Rappenrunden(decimal preis)
        {
            const decimal Five = 0.05M;

            // Scaling by 20 turns 0.05 steps into whole numbers: 12.34 gives 246.8, which rounds
            // to 247 and scales back to 12.35. Midpoints round away from zero, so 12.325 also
            // gives 12.35.
            var roundCalcValue = preis * 20.0M;
            var rounded = Math.Round(roundCalcValue, MidpointRounding.AwayFromZero);
            var roundedPreis = rounded * Five;
            return roundedPreis;
        }
    }
}
