using CYLATRO.Wawi.License.Core.Contracts.Domain.Response;

namespace CYLATRO.Wawi.License.Core.Contracts.Domain.Request
{
    /// <summary>
    /// Asks for the licence of the banking SDK that the payment matching modules use (bank connections, outgoing payments).
    /// </summary>
    public class ZahlungsabgleichSdkRequest : LicenseRequest<ZahlungsabgleichSdkResponse>
    {
        /// <summary>Asks only for the licence's status.</summary>
        public ZahlungsabgleichSdkRequest Status()
        {
            NurStatus = true;
            return this;
        }

        /// <summary>Asks for the licence on behalf of a window, which tells the user when it is missing.</summary>
        public ZahlungsabgleichSdkRequest ForGUI()
        {
            NurStatus = false;
            return this;
        }
    }
}
