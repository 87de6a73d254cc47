/*
 * Flags text that contains SQL keywords which change data or schema. It splits the text into
 * trimmed words and compares them, ignoring case, against a fixed keyword list.
 * ContainsDestructiveSql stops at the first match because Any ends the lazy enumeration.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace melveFen.Models.MVCModels.Umlagerung;

internal static class SqlValidation
{
    internal static bool ContainsDestructiveSql(string text)
        => GetInvalidTokens(GetTokens(text)).Any();

    internal static IEnumerable<string> GetInvalidTokens(IEnumerable<string> tokens)
    {
        // Each keyword is reported once: for "drop a; DROP b" only the first "drop" is yielded.
        var foundTokens = new HashSet<string>();
        var invalidTokens = new[]
        {
            "INSERT", "UPDATE", "DELETE", "TRUNCATE", "DROP", "CREATE",
            "ALTER", "MERGE", "EXEC", "DISABLE"
        };

        foreach (var token in tokens)
        {
            foreach (var invalidToken in invalidTokens)
            {
                if (IsInvalidToken(token, invalidToken, foundTokens))
                {
                    foundTokens.Add(invalidToken);
                    // Yields the token as written in the input, with its original casing, not the
                    // keyword from the list.
                    yield return token;
                }
            }
        }
    }

    internal static IEnumerable<string> GetTokens(string str)
    {
        // Empty entries from adjacent separators are kept, but an empty token never equals a
        // keyword.
        var tokens = str.Split(' ', '\r', '\n', '\t', ';', ',');
        foreach (var token in tokens)
        {
            // Strips quotes and brackets so "[DELETE]" or "'exec'" still match. A word like
            // "DELETED" does not match.
            yield return token.Trim('\'', '\"', '[', ']', ';', ',');
        }
    }

    private static bool IsInvalidToken(string tokenToCheck, string token, HashSet<string> tokensToIgnore)
        => !tokensToIgnore.Contains(token) && tokenToCheck.Equals(token, StringComparison.InvariantCultureIgnoreCase);
}
