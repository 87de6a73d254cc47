// Stand-in for the banking SDK's BIC value (not served by NuGet): captures a BIC (8 or 11 characters: bank, country,
// location, branch) from text; an 8 character BIC equals its 11 character form with "XXX".
using System;
using System.Text;

namespace Galvira.Sepa
{
    public struct SepaBIC : IEquatable<SepaBIC>
    {
        public static readonly SepaBIC NullBIC = default;

        /// <summary>The BIC, upper case; null for NullBIC.</summary>
        public string BIC { get; private set; }

        public static SepaBIC TryCapture(string text)
        {
            var captured = Capture(text);
            return captured != null ? new SepaBIC { BIC = captured } : NullBIC;
        }

        /// <summary>The BIC that the text holds (spaces skipped, upper case), or null when it has not the shape of one:
        /// four letters, two letters of the country, two letters or digits, and optionally three more.</summary>
        public static string Capture(string text)
        {
            if (string.IsNullOrWhiteSpace(text))
            {
                return null;
            }

            var builder = new StringBuilder();
            foreach (var c in text.Trim())
            {
                if (char.IsLetterOrDigit(c))
                {
                    builder.Append(char.ToUpperInvariant(c));
                }
                else if (c != ' ')
                {
                    return null;
                }
            }

            var s = builder.ToString();
            if (s.Length != 8 && s.Length != 11)
            {
                return null;
            }

            for (var i = 0; i < 6; i++)
            {
                if (s[i] < 'A' || s[i] > 'Z')
                {
                    return null;
                }
            }

            return s;
        }

        private string Full => BIC == null ? null : BIC.Length == 8 ? BIC + "XXX" : BIC;

        public bool Equals(SepaBIC other) => string.Equals(Full, other.Full, StringComparison.Ordinal);

        public override bool Equals(object obj) => obj is SepaBIC other && Equals(other);

        public override int GetHashCode() => Full?.GetHashCode() ?? 0;

        public static bool operator ==(SepaBIC left, SepaBIC right) => left.Equals(right);

        public static bool operator !=(SepaBIC left, SepaBIC right) => !left.Equals(right);

        public override string ToString() => BIC ?? string.Empty;
    }
}
