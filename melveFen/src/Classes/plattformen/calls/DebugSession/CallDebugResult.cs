/*
 * Response side of a logged call; it only sets Type to "Result".
 */
namespace melveFen.Classes.plattformen.calls.DebugSession
{
    public class CallDebugResult : CallDebugBase
    {
        public CallDebugResult()
        {
            Type = "Result";
        }
    }
}
