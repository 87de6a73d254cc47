/*
 * Log severity levels; Ok is first and so is the default.
 */
namespace CYLATRO.Web.B2BNetzwerk.DataContracts
{
    public enum LogState
    {
        Ok,
        Warning,
        Error
    }
}
