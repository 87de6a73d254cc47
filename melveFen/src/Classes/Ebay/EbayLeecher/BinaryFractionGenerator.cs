using System.Diagnostics;

namespace melveFen.Classes.Ebay.EbayLeecher
{
    /// <summary>
    /// BinaryFractionGenerator
    /// </summary>
    public class BinaryFractionGenerator
    {
        private long fInternalNumerator;
        private long fInternalDenominator;

        /// <summary>
        /// Created a new BinaryFractionGenerator. Its first value it 0.
        /// </summary>
        public BinaryFractionGenerator()
        {
            Numerator = 0;
            Denominator = 1;
        }

        /// <summary>
        /// Numerator of the current state of the generator.
        /// </summary>
        public long Numerator
        {
            get { return fInternalNumerator; }
            private set { fInternalNumerator = value; }
        }

        /// <summary>
        /// Denominator of the current state of the generator.
        /// </summary>
        public long Denominator
        {
            get { return fInternalDenominator; }
            private set { fInternalDenominator = value; }
        }

        /// <summary>
        /// Generate the next binary fraction.
        /// </summary>
        /// <remarks>
        /// Creates new values for numerator and denominator in order to create the next value in a growing sequence.
        /// </remarks>
        public void GenerateNextGrowing()
        {
            Trace.Assert(Denominator <= long.MaxValue / 2);
            // Moves halfway toward 1: 0/1 -> 1/2 -> 3/4 -> 7/8. The denominator doubles every step
            // and would overflow long after 62 steps; the assert above reports that first.
            Numerator = 2 * Numerator + 1;
            Denominator = 2 * Denominator;
        }

        /// <summary>
        /// Generate the next binary fraction.
        /// </summary>
        /// <remarks>
        /// Creates new values for numerator and denominator in order to create the next value in a shrinking sequence.
        /// </remarks>
        public void GenerateNextShrinking()
        {
            Trace.Assert(Denominator <= long.MaxValue / 2);
            // Zero stays zero; from 1/2 this gives 1/4 -> 1/8, approaching 0 without reaching it.
            if (Numerator == 0) return;
            Numerator = 2 * Numerator - 1;
            Denominator = 2 * Denominator;
        }
    }
}
