using System;

namespace CYLATRO.Shared.Extensions
{
    /// <summary>
    /// Commercial rounding of amounts.
    /// </summary>
    public static class Rounding
    {
        /// <summary>
        /// Rounds to two decimal places, halves away from zero (10.005 gives 10.01, -10.005 gives -10.01).
        /// </summary>
        public static decimal Round2DigitsAwayFromZero(this decimal value)
        {
            return Math.Round(value, 2, MidpointRounding.AwayFromZero);
        }

        /// <summary>
        /// Rounds a quantity to the places that stock is kept with (four, as the stock's bookings round), halves away from zero.
        /// </summary>
        public static decimal RoundAsBestand(this decimal value)
        {
            return Math.Round(value, 4, MidpointRounding.AwayFromZero);
        }
    }
}
