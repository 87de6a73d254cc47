// Stand-in for Mollie.Api's link (not served): the address of a further page that Mollie answers with a T.
namespace Mollie.Api.Models.Url
{
    public class UrlObjectLink<T>
    {
        public string Href { get; set; }

        public string Type { get; set; }
    }
}
