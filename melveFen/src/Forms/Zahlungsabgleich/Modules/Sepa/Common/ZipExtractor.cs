/*
 * A base class that reads a zip stream and lazily yields one T for each file entry whose name ends
 * in ".xml". Each such entry's stream is passed to the derived Handle. Entries that cannot be
 * decompressed, that have another extension, or whose Handle throws are logged as warnings and
 * skipped. The archive stays open for as long as enumeration runs.
 */
using System.Collections.Generic;
using System.IO;
using ICSharpCode.SharpZipLib.Zip;
using CYLATRO.Framework.Core.Tools.Logging;

namespace melveFen.Forms.Zahlungsabgleich.Modules.Sepa.Common;

internal abstract class ZipExtractor<T>
{
    private readonly ILogger _logger;

    protected ZipExtractor(ILogger logger)
    {
        _logger = logger;
    }

    /// <summary>
    /// Handle must finish reading the stream before it returns, because the entry stream is
    /// disposed once the loop moves on.
    /// </summary>
    protected abstract T Handle(Stream stream);

    public IEnumerable<T> Extract(Stream stream)
    {
        using var zipFile = new ZipFile(stream);
        foreach (ZipEntry zipEntry in zipFile)
        {
            if (zipEntry.IsFile)
            {
                if (!zipEntry.CanDecompress)
                {
                    _logger.Warning($"Eintrag {zipEntry.Name} kann nicht dekomprimiert werden.");
                    continue;
                }

                if (!zipEntry.Name.EndsWith(".xml", System.StringComparison.OrdinalIgnoreCase))
                {
                    _logger.Warning($"Eintrag {zipEntry.Name} übersprungen - keine .xml Endung");
                    continue;
                }

                using var entryStream = zipFile.GetInputStream(zipEntry);
                // C# does not allow yield return inside a try block that has a catch, so the
                // result is kept and yielded after the try.
                bool skip;
                T result = default;
                try
                {
                    skip = false;
                    result = Handle(entryStream);
                }
                catch (System.Exception ex)
                {
                    // Only the exception message is logged, and enumeration continues with the
                    // next entry.
                    _logger.Warning($"Eintrag {zipEntry.Name} übersprungen: " + ex.Message);
                    skip = true;
                }

                if (!skip)
                {
                    yield return result;
                }
            }
        }
    }
}
