using System.IO;
using CYLATRO.Database.Update.Abstraction.Models;

namespace CYLATRO.Database.Update.Abstraction.Interfaces
{
    /// <summary>
    /// Collects the message that an update or a correction run leaves for the user of a client (Mandant), with the
    /// files written beside it.
    /// </summary>
    public interface IMeldungsFramework
    {
        MandantUpdateMeldungDto MandantUpdateMeldung { get; }

        /// <summary>
        /// The message <paramref name="name"/> with the HTML text <paramref name="message"/> as it is.
        /// </summary>
        void SetMessageHtml(string name, string message);

        void SetMessageWithStandardHtmlTemplate(string name, string headline, string message, string tableContent = "");

        /// <summary>
        /// A new file <paramref name="filename"/> in the folder <paramref name="foldername"/> of the message.
        /// </summary>
        Stream GetStorageStream(string filename, string foldername);

        /// <summary>
        /// A new file <paramref name="filename"/> in the message's own folder, where the caller names no folder of its own.
        /// </summary>
        Stream GetStorageStream(string filename);
    }
}
