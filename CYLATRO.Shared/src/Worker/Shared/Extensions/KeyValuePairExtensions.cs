using System.Collections.Generic;

namespace CYLATRO.Worker.Shared.Extensions
{
    /// <summary>
    /// Takes a dictionary's entries apart in a loop (<c>foreach (var (key, value) in dictionary)</c>), which the target
    /// frameworks of the client do not offer themselves.
    /// </summary>
    public static class KeyValuePairExtensions
    {
        public static void Deconstruct<TKey, TValue>(this KeyValuePair<TKey, TValue> pair, out TKey key, out TValue value)
        {
            key = pair.Key;
            value = pair.Value;
        }
    }
}
