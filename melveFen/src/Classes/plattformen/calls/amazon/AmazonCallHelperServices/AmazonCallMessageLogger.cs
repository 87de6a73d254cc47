/*
 * Implements the message logger interface by passing the user id, category, subject and message
 * unchanged to the database logbook's doLog call.
 */
using CYLATRO.Database.Dao;
using CYLATRO.Shared.Extensions;
using prireTec.classes.solsaTecOLD;

namespace melveFen.Classes.plattformen.calls.amazon.AmazonCallHelperServices
{
    public class AmazonCallMessageLogger : IAmazonCallMessageLogger
    {
        public void LogMessage(int kUser, string category, string subject, string message)
        {
            dbPf_logbuch.doLog(kUser, category, subject, message);
        }
    }
}
