using System.Collections.Generic;

namespace CYLATRO.Database.Update.Abstraction.Models
{
    /// <summary>
    /// The text (HTML) of a message and the files that belong to it.
    /// </summary>
    public class UpdateMeldung
    {
        public UpdateMeldung(string html, IList<string> filePaths)
        {
            MessageHtml = html;
            FilePaths = filePaths;
        }

        public string MessageHtml { get; }

        public IList<string> FilePaths { get; }

        /// <summary>
        /// True once the user has opened the message.
        /// </summary>
        public bool HasBeenRead { get; set; }
    }
}
