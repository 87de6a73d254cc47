/*
 * Holds the user ID that is attached to log entries. The parameterless constructor leaves it at 0.
 */
namespace melveFen.Classes.Amazon.VCSSelfInvoice.Logging;

public class LoggingInfo : ILoggingInfo
{
    public LoggingInfo()
    {
    }

    public LoggingInfo(int userID)
    {
        UserID = userID;
    }

    /// <inheritdoc/>
    public int UserID { get; set; }
}
