/*
 * Builds a tree of items from a name-to-object dictionary and resolves dot-separated paths against
 * it. The private indexer walks the path one chunk per level, starting at the top-level Children
 * and matching each chunk to an item's Name or DisplayName, ignoring case. Evaluate uses that
 * lookup and then calls the found item's Getter. Items and BrowsableItems flatten every top-level
 * item into one sequence for enumeration.
 */
namespace melveFen.Classes.Reflection
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    /// <summary>
    /// A <see cref="TypeTree"/> represents one time a <see cref="Dictionary{TKey,TValue}"/> and can be looked up for e.g "kArtikel.cName"
    /// </summary>
    public class TypeTree
    {
        internal readonly TypeTreeItem[] Children;

        public TypeTree(Dictionary<string, object> variables)
        {
            Children = TypeTreeItem.Create(variables);
        }

        /// <summary>
        /// Enumerates until we found the leave, given by cPath.
        /// </summary>
        private TypeTreeItem this[string cPath]
        {
            get
            {
                var cPathChunks = cPath.Split('.');
                if (cPathChunks.Length == 0)
                    return null;

                TypeTreeItem ret = null;
                TypeTreeItem ttiCurrent;

                // For "kArtikel.cName", "kArtikel" is matched among the top-level Children, then
                // "cName" among that item's Children, and the last match is returned.
                foreach (var cChunk in cPathChunks)
                {
                    // ret is null only for the first chunk, because any later failed match has
                    // already returned.
                    if (ret == null)
                    {
                        var chunk = cChunk;
                        ttiCurrent = Children.FirstOrDefault(
                            ttiTmp =>
                            string.Equals(chunk, ttiTmp.Name, StringComparison.InvariantCultureIgnoreCase)
                            || string.Equals(chunk, ttiTmp.DisplayName, StringComparison.InvariantCultureIgnoreCase));
                    }
                    else
                    {
                        ttiCurrent =
                            ret.Children.FirstOrDefault(
                                ttiTmp =>
                                string.Equals(cChunk, ttiTmp.Name, StringComparison.InvariantCultureIgnoreCase)
                                || string.Equals(cChunk, ttiTmp.DisplayName, StringComparison.InvariantCultureIgnoreCase));
                    }
                    // One unmatched chunk ends the walk with null, so a partial match never yields
                    // an intermediate item.
                    if (ttiCurrent == null)
                        return null;

                    ret = ttiCurrent;
                }

                return ret;
            }
        }

        public object Evaluate(string cPath)
        {
            var tti = this[cPath];
            // An unknown path throws, but a failing getter yields null, so callers can tell a bad
            // path from a getter error.
            if (tti == null)
            {
                throw new Exception();
            }

            try
            {
                return tti.Getter();
            }
            catch
            {
                return null;
            }
        }

        internal IEnumerable<TypeTreeItem> Items
        {
            get
            {
                return Children.SelectMany(ttiCurrent => ttiCurrent.All);
            }
        }

        internal IEnumerable<TypeTreeItem> BrowsableItems
        {
            get
            {
                // Unlike Items, this keeps only the entries with IsBrowsable set.
                return Children.SelectMany(ttiCurrent => ttiCurrent.Where(item => item.IsBrowsable));
            }
        }
    }
}
