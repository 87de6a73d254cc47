using CYLATRO.Data.Contracts.Keys;

namespace CYLATRO.Data.Contracts.TransferObjects.CommonSelectors
{
    /// <summary>
    /// A warehouse with what decides its type: fulfillment, bin management and a source/target
    /// warehouse pair.
    /// </summary>
    public class WarenlagerDto
    {
        public WarenlagerKey WarenlagerKey { get; set; }

        public WarenlagerTyp WarenlagerTyp { get; set; }

        public FulfillmentTyp FulfillmentTyp { get; set; }

        public bool UseLagerplatzVerwaltung { get; set; }

        public WarenlagerKey QuelllagerKey { get; set; }

        public WarenlagerKey ZiellagerKey { get; set; }
    }
}
