namespace CYLATRO.Web.B2BNetzwerk.DataContracts.Fulfillment.Einstellungen
{
    /// <summary>
    /// A billing period offered in the settings: its number (the record's
    /// <c>cylatroFulfillereinstellungenBase.AbrechnungsZeitraum</c>) and the name shown.
    /// </summary>
    public class AbrechnungsZeitraumModel
    {
        public int Id { get; set; }

        public string Name { get; set; }
    }
}
