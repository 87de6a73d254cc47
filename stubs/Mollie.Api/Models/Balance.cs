// Stand-in for Mollie.Api's balances (not served): a balance, and its transactions read into the type of their kind.
using System;
using Mollie.Api.Models.Balance.Response.BalanceTransaction.Specific;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Mollie.Api.Models.Balance.Response
{
    public class BalanceResponse
    {
        public string Id { get; set; }

        public string Currency { get; set; }
    }
}

namespace Mollie.Api.Models.Balance.Response.BalanceTransaction
{
    [JsonConverter(typeof(BalanceTransactionResponseConverter))]
    public class BalanceTransactionResponse
    {
        public string Id { get; set; }

        public string Type { get; set; }

        public Amount ResultAmount { get; set; }

        public Amount InitialAmount { get; set; }

        public Amount Deductions { get; set; }

        public DateTime CreatedAt { get; set; }
    }

    /// <summary>Reads a balance transaction into the type of its kind ("payment", "refund", …).</summary>
    public sealed class BalanceTransactionResponseConverter : JsonConverter
    {
        public override bool CanWrite => false;

        public override bool CanConvert(Type objectType) => typeof(BalanceTransactionResponse).IsAssignableFrom(objectType);

        public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
        {
            if (reader.TokenType == JsonToken.Null)
            {
                return null;
            }

            var json = JObject.Load(reader);
            // Only these four kinds get their own type with a context; Mollie.Api reads further
            // kinds, such as outgoing transfers, into types of their own, which this stub reads as
            // the plain type without a context.
            BalanceTransactionResponse transaction = ((string)json["type"]) switch
            {
                "payment" => new PaymentBalanceTransactionResponse(),
                "refund" => new RefundBalanceTransactionResponse(),
                "chargeback" => new ChargebackBalanceTransactionResponse(),
                "capture" => new CaptureBalanceTransactionResponse(),
                _ => new BalanceTransactionResponse()
            };
            serializer.Populate(json.CreateReader(), transaction);
            return transaction;
        }

        public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer) => throw new NotSupportedException();
    }
}

namespace Mollie.Api.Models.Balance.Response.BalanceTransaction.Specific
{
    public class PaymentBalanceTransactionResponse : BalanceTransactionResponse
    {
        public PaymentContext Context { get; set; }

        public class PaymentContext
        {
            public string PaymentId { get; set; }
        }
    }

    public class RefundBalanceTransactionResponse : BalanceTransactionResponse
    {
        public RefundContext Context { get; set; }

        public class RefundContext
        {
            public string PaymentId { get; set; }

            public string RefundId { get; set; }
        }
    }

    public class ChargebackBalanceTransactionResponse : BalanceTransactionResponse
    {
        public ChargebackContext Context { get; set; }

        public class ChargebackContext
        {
            public string PaymentId { get; set; }

            public string ChargebackId { get; set; }
        }
    }

    public class CaptureBalanceTransactionResponse : BalanceTransactionResponse
    {
        public CaptureContext Context { get; set; }

        public class CaptureContext
        {
            public string PaymentId { get; set; }

            public string CaptureId { get; set; }
        }
    }
}
