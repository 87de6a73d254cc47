namespace CYLATRO.Wawi.VoucherCloud.Core.Contracts
{
    /// <summary>
    /// The outcome of putting out the vouchers of an order or a delivery note, with its message for the user.
    /// </summary>
    public class GutscheinAusgabeResult
    {
        public enum GutscheinAusgabeResultType
        {
            /// <summary>The vouchers were put out.</summary>
            None,

            /// <summary>There was no voucher to put out.</summary>
            KeineGutscheine
        }

        private GutscheinAusgabeResult(GutscheinAusgabeResultType resultType)
        {
            ResultType = resultType;
        }

        public GutscheinAusgabeResultType ResultType { get; }

        public static GutscheinAusgabeResult CreateResult(GutscheinAusgabeResultType resultType) => new GutscheinAusgabeResult(resultType);

        public string GetMessageTitel() => "Gutscheine ausgeben";

        public string GetMessage() => ResultType == GutscheinAusgabeResultType.KeineGutscheine
            ? "Es gibt keine Gutscheine zum Ausgeben."
            : "Die Gutscheine wurden ausgegeben.";
    }
}
