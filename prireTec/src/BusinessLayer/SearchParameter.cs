namespace prireTec.BusinessLayer
{
    /// <summary>
    /// The text of a list's search field, and whether it is to match exactly (otherwise a part of the value matches).
    /// </summary>
    public class SearchParameter
    {
        public SearchParameter(string text, bool exact = false)
        {
            Text = text ?? string.Empty;
            Exact = exact;
        }

        public string Text { get; }

        public bool Exact { get; }

        /// <summary>No text: the search does not restrict the list.</summary>
        public bool IsEmpty => Text.Trim().Length == 0;

        /// <summary>The value for a LIKE comparison: the text itself when exact, else enclosed in wildcards.</summary>
        public string LikePattern => Exact ? Text.Trim() : "%" + Text.Trim() + "%";

        public override bool Equals(object obj)
        {
            return obj is SearchParameter other && other.Text == Text && other.Exact == Exact;
        }

        public override int GetHashCode()
        {
            return Text.GetHashCode() ^ Exact.GetHashCode();
        }
    }
}
