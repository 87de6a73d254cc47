// Stand-in for Mollie.Api's payment (not served): a payment as Mollie answers it, read into the type of its method.
using System;
using Mollie.Api.Models.Payment.Response.PaymentSpecificParameters;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Mollie.Api.Models.Payment.Response
{
    [JsonConverter(typeof(PaymentResponseConverter))]
    public class PaymentResponse
    {
        public string Id { get; set; }

        public string Mode { get; set; }

        public DateTime CreatedAt { get; set; }

        public string Status { get; set; }

        public DateTime? PaidAt { get; set; }

        public Amount Amount { get; set; }

        public Amount AmountRefunded { get; set; }

        public Amount AmountRemaining { get; set; }

        public Amount AmountChargedBack { get; set; }

        public string Description { get; set; }

        public string Method { get; set; }

        public string OrderId { get; set; }

        public string ProfileId { get; set; }

        public ApplicationFee ApplicationFee { get; set; }
    }

    public class ApplicationFee
    {
        public Amount Amount { get; set; }

        public string Description { get; set; }
    }

    /// <summary>Reads a payment into the type of its method ("creditcard", "paypal", …), else into <see cref="PaymentResponse"/>.</summary>
    public sealed class PaymentResponseConverter : JsonConverter
    {
        public override bool CanWrite => false;

        public override bool CanConvert(Type objectType) => typeof(PaymentResponse).IsAssignableFrom(objectType);

        public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
        {
            if (reader.TokenType == JsonToken.Null)
            {
                return null;
            }

            var json = JObject.Load(reader);
            PaymentResponse payment = ((string)json["method"]) switch
            {
                "bancontact" => new BancontactPaymentResponse(),
                "banktransfer" => new BankTransferPaymentResponse(),
                "belfius" => new BelfiusPaymentResponse(),
                "creditcard" => new CreditCardPaymentResponse(),
                "giftcard" => new GiftcardPaymentResponse(),
                "ideal" => new IdealPaymentResponse(),
                "kbc" => new KbcPaymentResponse(),
                "paypal" => new PayPalPaymentResponse(),
                "paysafecard" => new PaySafeCardPaymentResponse(),
                "pointofsale" => new PointOfSalePaymentResponse(),
                "directdebit" => new SepaDirectDebitResponse(),
                "sofort" => new SofortPaymentResponse(),
                _ => new PaymentResponse()
            };
            serializer.Populate(json.CreateReader(), payment);
            return payment;
        }

        public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer) => throw new NotSupportedException();
    }
}
