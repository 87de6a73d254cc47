using System.IO;
using Newtonsoft.Json;

namespace CYLATRO.Ausgabe.Vorlagen
{
    /// <summary>An attachment that is a file of this computer, read when the mail is sent.</summary>
    public sealed class VorlageAnhangFromFile : IVorlageAnhang
    {
        public VorlageAnhangFromFile(FileInfo datei)
            : this(datei.FullName)
        {
        }

        [JsonConstructor]
        public VorlageAnhangFromFile(string pfad)
        {
            Pfad = pfad;
        }

        public string Pfad { get; }

        public string Name => Path.GetFileName(Pfad);
    }
}
