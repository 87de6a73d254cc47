/*
 * Logs a message with a user id, category and subject.
 */
namespace melveFen.Classes.plattformen.calls.amazon.AmazonCallHelperServices;

public interface IAmazonCallMessageLogger
{
    void LogMessage(int kUser, string category, string subject, string message);
}
