using System;
using System.IO;

namespace lanvaFen
{
    /// <summary>
    /// Ein Verzeichnis für Dateien, die nur für einen Vorgang gebraucht werden (z. B. Anhänge einer Mail): angelegt mit dem
    /// Objekt, mit seinen Dateien gelöscht von <see cref="Dispose"/>.
    /// </summary>
    public class TemporaryDirectory : IDisposable
    {
        public string Path { get; } = Directory.CreateDirectory(CYLATRO.Framework.Core.Tools.TemporaryDirectory.GetTempDirectory()).FullName;

        public void Dispose()
        {
            if (Directory.Exists(Path))
            {
                Directory.Delete(Path, true);
            }
        }
    }
}
