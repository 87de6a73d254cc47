using System.Xml.Linq;
using CYLATRO.Framework.Core.Tools.Logging;

namespace CYLATRO.Wawi.Sync.Core.Logging;

/// <summary>
/// The shop sync log's entries that carry the shop's XML. An extension, not a member: the first commit's
/// <c>logger.Error(text, null)</c> binds to the logger's own <see cref="DbeSLogger.Error(string, System.Exception)"/>.
/// </summary>
public static class DbeSLoggerExtensions
{
    /// <summary>An error with the shop's XML it concerns (a shop order's) as its extended message.</summary>
    public static void Error(this DbeSLogger logger, string message, XElement xml)
    {
        logger.Schreiben(LogeintragSchweregrad.Error, message, xml?.ToString(), logger.LoggingInfo.ShopId);
    }
}
