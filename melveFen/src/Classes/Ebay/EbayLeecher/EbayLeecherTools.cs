/*
 * Finds pieces of text by position and cuts them with clamped bounds. GetSuchStringAnfang and
 * GetSuchStringEnde find the longest leading or trailing part of a search string inside a text.
 * They then return a piece of fixed length that sits just before or just after that match. Every
 * substring helper ends in the inclusive, range-clamped GetSubStringSafe(string, int, int). The
 * two Maximize methods use BinaryStringCutter to move a split point through a search string. They
 * look for the longest prefix or suffix that the design template of each pre-filtered item still
 * contains, and return it with those items in a MaximizeSuchStringResult.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Runtime.CompilerServices;
using prireTec.classes.solsaTec;

// ReSharper disable SuggestBaseTypeForParameter
namespace melveFen.Classes.Ebay.EbayLeecher.SuchStrings
{
    public static class EbayLeecherSuchstringTools
    {
        // ReSharper disable once ParameterTypeCanBeEnumerable.Global
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static MaximizeSuchStringResult MaximizeSuchStringAnfang (string               suchString,
                                                                         IEnumerable<cylatroEbay_mapitem> ebayMapitems,
                                                                         Func<cylatroEbay_mapitem, string>     getDesignVorlage)
        {
            Debug.Assert(suchString     != null);
            Debug.Assert(ebayMapitems != null);
            Debug.Assert(getDesignVorlage != null);

            // The first cut picks the candidate items. Later cuts only test those candidates and
            // never filter them again. A prefix that all candidates contain is kept and grown; a
            // prefix that some candidate lacks is shrunk.
            var binaryStringCutter = new BinaryStringCutter(suchString);
            binaryStringCutter.GenerateNextGrowing();
            // ToList runs the filter right away, so the lambda sees the first prefix and not a
            // later state of the cutter.
            var ebayMapitemsList = ebayMapitems.Where(ebayMapItem => getDesignVorlage(ebayMapItem).Contains(binaryStringCutter.Prefix)).ToList();
            var bestString       = binaryStringCutter.Prefix;
            binaryStringCutter.GenerateNextGrowing();

            while (true)
            {
                // All is true on an empty list, so when no item matched the first prefix the loop
                // grows to the whole suchString and returns it with the empty list.
                if (ebayMapitemsList.Select(getDesignVorlage).All(designVorlage => designVorlage.Contains(binaryStringCutter.Prefix)))
                {
                    if (binaryStringCutter.Prefix == suchString)
                    {
                        //quick check for max possible string

                        return new MaximizeSuchStringResult(suchString, ebayMapitemsList);
                    }

                    bestString = binaryStringCutter.Prefix;
                    binaryStringCutter.GenerateNextGrowing();
                    continue;
                }

                // The search stops once the failing prefix is exactly one character longer than
                // bestString, because no length is left to try between them.
                if (binaryStringCutter.Prefix.Length == bestString.Length + 1)
                {
                    return new MaximizeSuchStringResult(bestString, ebayMapitemsList);
                }

                // bestString is overwritten here with the failing prefix, so the length check
                // above compares the next cut with this failed length.
                bestString = binaryStringCutter.Prefix;
                binaryStringCutter.GenerateNextShrinking();
            }
        }

        // ReSharper disable once ParameterTypeCanBeEnumerable.Global
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static MaximizeSuchStringResult MaximizeSuchStringEnde(string                       suchString,
                                                                      IEnumerable<cylatroEbay_mapitem> ebayMapitems,
                                                                      Func<cylatroEbay_mapitem, string> getDesignVorlage)
        {
            Debug.Assert(suchString != null);
            Debug.Assert(ebayMapitems != null);
            Debug.Assert(getDesignVorlage != null);

            var binaryStringCutter = new BinaryStringCutter(suchString);
            binaryStringCutter.GenerateNextGrowing();
            // Suffix is the part of suchString after the cutter's prefix, so growing the prefix
            // shortens the suffix. The calls are therefore mirrored: GenerateNextShrinking makes
            // the suffix longer.
            var ebayMapitemsList = ebayMapitems.Where(ebayMapItem => getDesignVorlage(ebayMapItem).Contains(binaryStringCutter.Suffix)).ToList();
            var bestString       = binaryStringCutter.Suffix;
            binaryStringCutter.GenerateNextShrinking();

            while (true)
            {
                if (ebayMapitemsList.Select(getDesignVorlage).All(designVorlage => designVorlage.Contains(binaryStringCutter.Suffix)))
                {
                    // The suffix equals the whole suchString only when the cutter's prefix has
                    // become empty.
                    if (binaryStringCutter.Suffix == suchString)
                    {
                        //quick check for max possible string

                        return new MaximizeSuchStringResult(suchString, ebayMapitemsList);
                    }

                    bestString = binaryStringCutter.Suffix;
                    binaryStringCutter.GenerateNextShrinking();
                    continue;
                }

                if (binaryStringCutter.Suffix.Length == bestString.Length + 1)
                {
                    return new MaximizeSuchStringResult(bestString, ebayMapitemsList);
                }

                bestString = binaryStringCutter.Suffix;
                binaryStringCutter.GenerateNextGrowing();
            }
        }
        #region GetSuchString

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string GetSuchStringAnfang(string sucheIn, string sucheNach, int minLengthSucheNach, int lengthResult)
        {
            Debug.Assert(sucheIn       != null);
            Debug.Assert(sucheNach     != null);
            Debug.Assert(minLengthSucheNach > 0);
            Debug.Assert(sucheNach.Length   >= minLengthSucheNach);

            // Example: sucheIn "abcXYZdef", sucheNach "XYZ", lengthResult 3 gives index 3. The
            // piece ends at index 2 and is GetSubStringSafe(0, 2), which is "abc". A match at
            // index 0 gives end -1 and an empty string.
            var resultIndex = GetIndexOfSubStringAlignLeft(sucheIn, sucheNach, minLengthSucheNach);

            if (resultIndex == -1)
            {
                Debug.WriteLine("         GetSuchStringAnfang -----------------------------------------------");
                Debug.WriteLine($"             Die Text, in dem gesucht wurde, lautet:\r\n{sucheIn}\r\n---");
                Debug.WriteLine($"             Ich suchte folgenden Text:\r\n{sucheNach}");

                return string.Empty;
            }
            return GetSubStringAlignLeftSafe(sucheIn, resultIndex - 1, lengthResult); //resultIndex: zweites Vorkommen des ersten Buchstabens des Suchstrings => resultIndex-1: letzer Buchstabe des ersten Vorkommens des Suchstrings
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string GetSuchStringEnde(string sucheIn, string sucheNach, int minLengthSucheNach, int lengthResult)
        {
            Debug.Assert(sucheIn       != null);
            Debug.Assert(sucheNach     != null);
            Debug.Assert(minLengthSucheNach > 0);
            Debug.Assert(sucheNach.Length   >= minLengthSucheNach);

            var resultIndex = GetIndexOfSubStringAlignRight(sucheIn, sucheNach, minLengthSucheNach);

            if (resultIndex == -1)
            {
                Debug.WriteLine("         GetSuchStringEnde -----------------------------------------------");
                Debug.WriteLine($"             Die Text, in dem gesucht wurde, lautet:\r\n{sucheIn}\r\n---");
                Debug.WriteLine($"             Ich suchte folgenden Text:\r\n{sucheNach}");
                return string.Empty;
            }

            // Example: sucheIn "abcXYZdef", sucheNach "XYZ", lengthResult 3 gives end index 5. The
            // piece runs from index 6 to 8, which is "def". Near the end of sucheIn it is clamped
            // and can be shorter.
            return GetSubStringAlignRightSafe(sucheIn, resultIndex + 1, lengthResult);
        }
        #endregion

        #region GetIndexOfSubString

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int GetIndexOfSubStringAlignLeft(string sucheIn, string sucheNach, int minLength)
        {
            // sucht den längsten als Anfang von sucheNach in sucheIn vorkommenden String
            // liefert den Startindex des längsten als Anfang von sucheNach in sucheIn vorkommenden String
            // liefert -1 falls keine solcher String gefunden wurde

            Debug.Assert(sucheIn       != null);
            Debug.Assert(sucheNach     != null);
            Debug.Assert(minLength     > 0);
            Debug.Assert(sucheNach.Length >= minLength);

            // The do-while tests the full sucheNach at least once, then drops one character from
            // its end per pass. Example: "XYZQ" not found, then "XYZ" found. IndexOf is ordinal
            // and returns the first occurrence.
            do
            {
                var result = sucheIn.IndexOf(sucheNach, StringComparison.Ordinal);

                if (result >= 0)
                {
                    return result;
                }

                sucheNach = ShortenFromEndSafe(sucheNach, 1);
            } while (sucheNach.Length >= minLength);

            return -1;
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int GetIndexOfSubStringAlignRight(string sucheIn, string sucheNach, int minLength)
        {
            // sucht den längsten als Ende von sucheNach in sucheIn vorkommenden String
            // liefert den Endindex des längsten als Ende von sucheNach in sucheIn vorkommenden String
            // liefert -1 falls keine solcher String gefunden wurde

            Debug.Assert(sucheIn       != null);
            Debug.Assert(sucheNach     != null);
            Debug.Assert(minLength     > 0);
            Debug.Assert(sucheNach.Length >= minLength);

            do
            {
                // Same loop as the left-aligned search, but characters are dropped from the front.
                // The result is the index of the last matched character, not the first.
                var result = sucheIn.IndexOf(sucheNach, StringComparison.Ordinal);

                if (result >= 0)
                {
                    // Example: "def" found at 6 gives 6 + 3 - 1 = 8.
                    return result + sucheNach.Length - 1;
                }

                sucheNach = ShortenFromBeginningSafe(sucheNach, 1);
            } while (sucheNach.Length >= minLength);

            return -1;
        }
        #endregion

        #region SubString
        [MethodImpl( MethodImplOptions.NoInlining)]
        // ReSharper disable once ParameterTypeCanBeEnumerable.Global
        public static string GetSubStringAlignLeftSafe (string str, int pos, int length)
        {
            Debug.Assert(str != null);

            // Returns up to length characters that end at pos, inclusive. Example: pos 2, length 3
            // gives the range 0..2. A start below 0 is clamped to 0.
            return GetSubStringSafe(str, pos - length + 1, pos);
        }

        [MethodImpl( MethodImplOptions.NoInlining)]
        public static string GetSubStringAlignRightSafe (string str, int pos, int length)
        {
            Debug.Assert(str != null);

            // Returns up to length characters that start at pos. Example: pos 6, length 3 gives
            // the range 6..8, clamped to the string's last index.
            return GetSubStringSafe(str, pos, pos + length - 1);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string ShortenFromBeginningSafe(string str, int count)
        {
            Debug.Assert(str != null);
            Debug.Assert(count >= 0);

            // If count is not less than the length, start passes end and the result is empty.
            return GetSubStringSafe(str, count, str.Length - 1);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string ShortenFromEndSafe(string str, int count)
        {
            Debug.Assert(str != null);
            Debug.Assert(count >= 0);

            // Keeps the first Length - count characters. Example: "abcd" with count 1 gives range
            // 0..2, which is "abc".
            return GetSubStringSafe(str, 0, str.Length - 1 - count);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string GetSubStringSafe(this string sucheIn, string suchStringAnfang, string suchStringEnde)
        {
            Debug.WriteLine($"             Die Text, in dem gesucht wurde, lautet:\r\n'{sucheIn}'\r\n---");
            Debug.WriteLine($"             Ich suchte den Anfangstext:\r\n'{suchStringAnfang}'");
            Debug.WriteLine($"             Ich suchte den Endtext:\r\n'{suchStringEnde}'");

            var start = sucheIn.IndexOf(suchStringAnfang, StringComparison.Ordinal);
            // The end marker is searched from just past the start marker, so the two markers never
            // overlap.
            var end = start < 0 ? -1 : sucheIn.IndexOf(suchStringEnde, start + suchStringAnfang.Length, StringComparison.Ordinal);

            // If either marker is missing, the result is empty. The first occurrence of the start
            // marker is used, and the end marker is searched only after it.
            if (new[] {start, end }.Contains(-1))
            {
                return "";
            }

            // Example: "a[xy]b" with "[" and "]" gives start 1 and end 4, so the range 2..3 is
            // "xy". Adjacent markers make start pass end, which gives an empty string.
            return GetSubStringSafe(sucheIn, start + suchStringAnfang.Length, end - 1);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        // ReSharper disable once ParameterTypeCanBeEnumerable.Global
        public static string GetSubStringSafe(string str, int start, int end)
        {
            Debug.Assert(str != null);

            // end is inclusive. Out-of-range input gives an empty string instead of throwing:
            // start after end, start past the last index, or end before 0. An empty str always
            // lands here, because its last index is -1.
            if (start > end || start > str.Length - 1 || end < 0)
            {
                return string.Empty;
            }

            // Partial overlaps are clamped. Example: "abc" with -2..10 becomes 0..2, which is
            // "abc".
            start           = Math.Max(start, 0);
            end             = Math.Min(end,   str.Length - 1);
            return str.Substring(start, end - start + 1);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string GetPrefixSafe(string str, decimal anteil)
        {
            Debug.Assert(str != null);
            Debug.Assert(anteil >= 0);
            Debug.Assert(anteil <= 1);

            // The prefix length is Length * anteil, rounded half away from zero. Example: "abcde"
            // with 0.5 gives 2.5, rounded to 3, so "abc". An anteil of 0 gives end -1 and an empty
            // string.
            return GetSubStringSafe(str, 0, (int)Math.Round(str.Length*anteil, MidpointRounding.AwayFromZero) - 1);
        }
        #endregion

        #region BinaryStringCutter

        // ReSharper disable once InconsistentNaming
        public class BinaryStringCutter
        {
            /// <summary>
            /// _startStr stays fixed. _strResult is always a prefix of it, and both Prefix and
            /// Suffix come from the current split.
            /// </summary>
            private readonly BinaryFractionGenerator _binaryFractionGenerator;
            private readonly string                  _startStr;
            private          string                  _strResult;

            [MethodImpl(MethodImplOptions.NoInlining)]
            public BinaryStringCutter(string str)
            {
                _binaryFractionGenerator = new BinaryFractionGenerator();
                Debug.Assert(str        != null);
                _startStr  = str;
                _strResult = str;
            }

            public string Prefix
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get { return _strResult; }
            }

            /// <summary>
            /// Suffix is the remainder after Prefix. An empty Prefix gives the whole string, and a
            /// full Prefix gives an empty one.
            /// </summary>
            public string Suffix
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get { return _startStr.Substring(_strResult.Length); }
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            private bool CanUseFraction()
            {
                // Fraction steps are used only while the denominator is not greater than the
                // string length. Finer fractions than that could no longer move the split by a
                // whole character.
                return _binaryFractionGenerator.Denominator <= _startStr.Length;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public void GenerateNextGrowing()
            {
                if (CanUseFraction())
                {
                    _binaryFractionGenerator.GenerateNextGrowing();
                }

                // Once fractions run out, the prefix grows by one character. GetSubStringSafe(0,
                // len) has len + 1 characters and is clamped at the full string.
                _strResult = CanUseFraction()
                    ? GetPrefixSafe(_startStr, (decimal) _binaryFractionGenerator.Numerator / _binaryFractionGenerator.Denominator)
                    : GetSubStringSafe(_startStr, 0, _strResult.Length);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public void GenerateNextShrinking()
            {
                if (CanUseFraction())
                {
                    _binaryFractionGenerator.GenerateNextShrinking();
                }

                _strResult = CanUseFraction()
                    ? GetPrefixSafe(_startStr, (decimal) _binaryFractionGenerator.Numerator / _binaryFractionGenerator.Denominator)
                    : GetSubStringSafe(_startStr, 0, _strResult.Length - 2);
            }
        }
        #endregion

        
        public class MaximizeSuchStringResult
        {
            /// <summary>
            /// Holds the items filtered by the first cut, not only those that contain the final
            /// SuchString.
            /// </summary>
            public readonly IEnumerable<cylatroEbay_mapitem> EbayMapitems;
            public readonly string                       SuchString;

            [MethodImpl(MethodImplOptions.NoInlining)]
            public MaximizeSuchStringResult(string suchString, IEnumerable<cylatroEbay_mapitem> ebayMapitems)
            {
                SuchString   = suchString;
                EbayMapitems = ebayMapitems;
            }
        }
    }
}
// ReSharper restore SuggestBaseTypeForParameter
