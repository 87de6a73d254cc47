// Stand-in for Mollie.Api's error answer (not served): the status and detail Mollie sends with a failed request.
namespace Mollie.Api.Client
{
    public class MollieErrorMessage
    {
        public int Status { get; set; }

        public string Title { get; set; }

        public string Detail { get; set; }
    }
}
