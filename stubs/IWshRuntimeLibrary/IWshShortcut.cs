// Stand-in for the Windows Script Host's shortcut object (IWshRuntimeLibrary): Save writes the link as a plain text file.
using System.IO;

namespace IWshRuntimeLibrary
{
    public class IWshShortcut
    {
        public IWshShortcut(string fullName)
        {
            FullName = fullName;
        }

        public string FullName { get; }
        public string Description { get; set; }
        public string IconLocation { get; set; }
        public string TargetPath { get; set; }

        public void Save()
        {
            File.WriteAllLines(FullName, new[] { "Target=" + TargetPath, "Icon=" + IconLocation, "Description=" + Description });
        }
    }
}
