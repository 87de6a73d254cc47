using System;

namespace CYLATRO.Common.Scoring
{
    /// <summary>
    /// How alike two texts are, as a score from 0 (nothing alike) to 1 (equal).
    /// </summary>
    public static class StringScoringExtensions
    {
        /// <summary>
        /// 1 less the Levenshtein distance of the two texts (case ignored) over the longer one's length; 0 when either is
        /// empty.
        /// </summary>
        public static double GetLevenshteinComparisonScore(this string text, string other)
        {
            if (string.IsNullOrEmpty(text) || string.IsNullOrEmpty(other))
            {
                return 0.0;
            }

            string a = text.ToUpperInvariant(), b = other.ToUpperInvariant();
            var previous = new int[b.Length + 1];
            var current = new int[b.Length + 1];
            for (int j = 0; j <= b.Length; j++)
            {
                previous[j] = j;
            }

            for (int i = 1; i <= a.Length; i++)
            {
                current[0] = i;
                for (int j = 1; j <= b.Length; j++)
                {
                    current[j] = Math.Min(Math.Min(current[j - 1] + 1, previous[j] + 1), previous[j - 1] + (a[i - 1] == b[j - 1] ? 0 : 1));
                }

                (previous, current) = (current, previous);
            }

            return 1.0 - (double)previous[b.Length] / Math.Max(a.Length, b.Length);
        }
    }
}
