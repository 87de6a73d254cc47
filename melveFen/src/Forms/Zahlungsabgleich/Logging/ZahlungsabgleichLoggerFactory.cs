/*
 * Creates a child logger that uses the given logger as its only target and carries its own
 * progress range.
 */
using melveFen.Forms.Zahlungsabgleich.Interfaces;
using melveFen.Forms.Zahlungsabgleich.Logging.Entries;
using melveFen.Forms.Zahlungsabgleich.Logging.Targets;
using CYLATRO.Framework.Core.Tools.Logging;
using CYLATRO.Shared;

namespace melveFen.Forms.Zahlungsabgleich.Logging;

internal static class ZahlungsabgleichLoggerFactory
{
    public static LoggerZahlungsabgleich WrapRange(
        LoggerZahlungsabgleich logger,
        int minPercent,
        int maxPercent)
    {
        // minPercent and maxPercent go to CreateFromRange as given; no bounds or order test
        // happens here.
        var zahlungsAnbieterLogger = new LoggerZahlungsabgleich(logger)
        {
            ProgressRange = ProgressRange.CreateFromRange(minPercent, maxPercent),
        };

        return zahlungsAnbieterLogger;
    }

}
