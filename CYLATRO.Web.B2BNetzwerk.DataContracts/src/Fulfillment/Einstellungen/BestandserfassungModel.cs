namespace CYLATRO.Web.B2BNetzwerk.DataContracts.Fulfillment.Einstellungen
{
    /// <summary>
    /// A mode of stock taking offered in the settings: its number and the name shown.
    /// </summary>
    public class BestandserfassungModel
    {
        public int Id { get; set; }

        public string Name { get; set; }
    }
}
