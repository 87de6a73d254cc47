using CYLATRO.Web.B2BNetzwerk.DataContracts;

namespace CYLATRO.B2BNetzwerk.Api
{
    /// <inheritdoc />
    public class B2BServerApiFactory : IB2BServerApiFactory
    {
        /// <inheritdoc />
        public B2BServerApiFactory()
        {
        }
    }
}
