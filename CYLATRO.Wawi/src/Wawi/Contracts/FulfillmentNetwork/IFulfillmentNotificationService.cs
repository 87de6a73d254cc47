using System;
using CYLATRO.Shared.Logging;
using CYLATRO.Web.B2BNetzwerk.DataContracts.TransferObjects;

namespace CYLATRO.Wawi.Contracts.FulfillmentNetwork
{
    /// <summary>
    /// Writes the fulfillment network's log and shows its notices to the user.
    /// </summary>
    public interface IFulfillmentNotificationService
    {
        void InitLog4Net(string connectionString, int kBenutzer);

        void Log(cylatroFulfillmentLogForXml fulfillmentLog);

        void ShowBalloonTip(LogLevel logLevel, string logTitle, string message, Int32 nShowTime = 0x1388);
    }
}
