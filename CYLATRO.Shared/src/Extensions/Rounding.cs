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
    }
}
