using log4net;

namespace WMS.Core
{
    /// <summary>
    /// The WMS's log (GlobalWMS.Log4Net), written to log4net.
    /// Written from its caller (EazyShipping2_Verpacken): no file holds it.
    /// </summary>
    public class Logger
    {
        private readonly ILog oLog;

        public Logger(ILog oLog)
        {
            this.oLog = oLog;
        }

        public void Fatal(string cMeldung)
        {
            oLog.Fatal(cMeldung);
        }
    }
}
