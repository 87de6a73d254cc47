/*
 * Wraps single File and Directory calls so that the stock file's gateway can reach the file system
 * through an interface. Each method passes its arguments straight through.
 */
using System.IO;
using System.Text;

namespace melveFen.Classes.plattformen.AmazonListing.Gateways
{
    /// <summary>
    /// The file system access of the stock file's gateway.
    /// </summary>
    public class FilesystemGateway : IFilesystemGateway
    {
        public void WriteContentsToPathWithEncoding(string contents, string path, Encoding encoding)
        {
            // Replaces any existing file at the path.
            File.WriteAllText(path, contents, encoding);
        }

        public string[] LoadLinesOf(string path)
        {
            return File.ReadAllLines(path);
        }

        public bool DirectoryExists(string path)
        {
            return Directory.Exists(path);
        }

        public string[] GetFilesInDirectory(string directory)
        {
            // Returns the full paths of the files directly in the directory, without subfolders.
            return Directory.GetFiles(directory);
        }
    }
}
