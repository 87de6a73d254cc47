// Stand-in for Mollie.Api's payment methods and profiles (not served): their ids and a method's name.
namespace Mollie.Api.Models.PaymentMethod.Response
{
    public class PaymentMethodResponse
    {
        public string Id { get; set; }

        public string Description { get; set; }
    }
}

namespace Mollie.Api.Models.Profile.Response
{
    public class ProfileResponse
    {
        public string Id { get; set; }

        public string Name { get; set; }
    }
}
