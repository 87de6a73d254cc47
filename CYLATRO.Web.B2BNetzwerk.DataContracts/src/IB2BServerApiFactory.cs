namespace CYLATRO.Web.B2BNetzwerk.DataContracts
{
    /// <summary>
    /// The factory of the B2B server API that the startup hands out.
    /// </summary>
    public interface IB2BServerApiFactory
    {
    }
}
