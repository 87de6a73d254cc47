namespace CYLATRO.Web.B2BNetzwerk.DataContracts.Fulfillment.Einstellungen
{
    /// <summary>
    /// A warehouse offered in the settings: its key (kWarenLager) and the name shown.
    /// </summary>
    public class LagerModel
    {
        public int Id { get; set; }

        public string Name { get; set; }

        public override string ToString() => Name;
    }
}
