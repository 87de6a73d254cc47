/*
 * Supplies ZipExtractor's per-stream step: each stream given to Handle is read into a
 * SepaDocument.
 */
using System.IO;
using CYLATRO.Framework.Core.Tools.Logging;
using Galvira.Sepa;

namespace melveFen.Forms.Zahlungsabgleich.Modules.Sepa.Common;

internal sealed class SepaDocumentExtractor(ILogger logger) : ZipExtractor<SepaDocument>(logger)
{
    protected override SepaDocument Handle(Stream stream)
    {
        return SepaDocument.NewDocument(stream);
    }
}
