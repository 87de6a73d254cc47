// Stand-in for the banking SDK's IBAN value (not served by NuGet): captures an IBAN from text (spaces skipped), checks it
// by mod 97 and the country's length, and formats it in groups of four.
using System;
using System.Text;

namespace Galvira.Sepa
{
    public struct SepaIBAN : IEquatable<SepaIBAN>
    {
        public static readonly SepaIBAN NullIBAN = default;

        /// <summary>The IBAN without spaces, upper case; null for NullIBAN.</summary>
        public string IBAN { get; private set; }

        /// <summary>The IBAN that the text holds, or NullIBAN when it holds none that is valid.</summary>
        public static SepaIBAN TryCapture(string text)
        {
            var captured = Capture(text);
            return captured != null && IsValid(captured) ? new SepaIBAN { IBAN = captured } : NullIBAN;
        }

        /// <summary>The letters and digits of the text, upper case, when they have the shape of an IBAN (two letters,
        /// two digits, then letters and digits), without checking it; else null.</summary>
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
            if (s.Length < 5 || s.Length > 34 || !char.IsLetter(s[0]) || !char.IsLetter(s[1]) || !char.IsDigit(s[2]) || !char.IsDigit(s[3]))
            {
                return null;
            }

            return s;
        }

        /// <summary>The IBAN in groups of four, e.g. "DE89 3704 0044 0532 0130 00".</summary>
        public static string Format(string text)
        {
            var s = Capture(text) ?? text?.Replace(" ", string.Empty);
            if (s == null)
            {
                return null;
            }

            var builder = new StringBuilder();
            for (var i = 0; i < s.Length; i += 4)
            {
                if (i > 0)
                {
                    builder.Append(' ');
                }

                builder.Append(s.Substring(i, Math.Min(4, s.Length - i)));
            }

            return builder.ToString();
        }

        private static bool IsValid(string iban)
        {
            var spec = SepaIBANSpec.Find(iban.Substring(0, 2));
            return spec != null && spec.Length == iban.Length && SepaUtil.IsValidID(iban);
        }

        public bool Equals(SepaIBAN other) => string.Equals(IBAN, other.IBAN, StringComparison.Ordinal);

        public override bool Equals(object obj) => obj is SepaIBAN other && Equals(other);

        public override int GetHashCode() => IBAN?.GetHashCode() ?? 0;

        public static bool operator ==(SepaIBAN left, SepaIBAN right) => left.Equals(right);

        public static bool operator !=(SepaIBAN left, SepaIBAN right) => !left.Equals(right);

        public override string ToString() => IBAN ?? string.Empty;
    }
}
