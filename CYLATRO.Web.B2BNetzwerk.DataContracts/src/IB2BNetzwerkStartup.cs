/*
 * Startup contract with a boot step and access to the server API factory.
 */
namespace CYLATRO.Web.B2BNetzwerk.DataContracts
{
    public interface IB2BNetzwerkStartup
    {
        void Bootup();
        IB2BServerApiFactory GetB2BServerApiFactory();
    }
}
