using System.Collections.Generic;
using System.Linq;

namespace prireTec.BusinessLayer
{
    /// <summary>
    /// The text of a list's search box, whether it is to match exactly (otherwise a part of the value matches), and the
    /// fields chosen to search (none chosen: all of the list's fields).
    /// </summary>
    public class SearchParameter
    {
        public SearchParameter(string text, bool exact = false, IEnumerable<Suchfeld> fields = null)
        {
            Text = text ?? string.Empty;
            Exact = exact;
            Fields = (fields ?? Enumerable.Empty<Suchfeld>()).ToList();
        }

        public string Text { get; }

        public bool Exact { get; }

        public IReadOnlyList<Suchfeld> Fields { get; }

        /// <summary>No text: the search does not restrict the list.</summary>
        public bool IsEmpty => Text.Trim().Length == 0;

        /// <summary>The value for a LIKE comparison: the text itself when exact, else enclosed in wildcards.</summary>
        public string LikePattern => Exact ? Text.Trim() : "%" + Text.Trim() + "%";

        public override bool Equals(object obj)
        {
            return obj is SearchParameter other && other.Text == Text && other.Exact == Exact && other.Fields.SequenceEqual(Fields);
        }

        public override int GetHashCode()
        {
            return Text.GetHashCode() ^ Exact.GetHashCode();
        }
    }
}
