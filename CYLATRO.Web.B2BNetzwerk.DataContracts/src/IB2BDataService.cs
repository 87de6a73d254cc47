/*
 * Turns a JSON body string into an object of the requested type.
 */
namespace CYLATRO.Web.B2BNetzwerk.DataContracts
{
    public interface IB2BDataService
    {
        T ConvertBodyToObject<T>(string bodyAsJson);
    }
}
