/*
 * Puts file access behind an interface: write text with a chosen Encoding, read lines, check a
 * directory, and list its files.
 */
using System.Text;

namespace melveFen.Classes.plattformen.AmazonListing
{
    public interface IFilesystemGateway
    {
        void WriteContentsToPathWithEncoding(string contents, string path, Encoding encoding);
        string[] LoadLinesOf(string path);
        bool DirectoryExists(string path);
        string[] GetFilesInDirectory(string directory);
    }
}
