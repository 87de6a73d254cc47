using System;

namespace privaNix
{
    /// <summary>
    /// A search box's search: the text it searches.
    /// </summary>
    public class SearchEventArgs : EventArgs
    {
        public SearchEventArgs(string text)
        {
            Text = text;
        }

        public string Text { get; }
    }
}
