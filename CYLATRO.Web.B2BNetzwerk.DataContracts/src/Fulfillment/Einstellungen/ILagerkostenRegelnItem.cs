namespace CYLATRO.Web.B2BNetzwerk.DataContracts.Fulfillment.Einstellungen
{
    /// <summary>
    /// A row of the storage cost rules' list (in no file; its row names it and no caller reads it through it).
    /// </summary>
    public interface ILagerkostenRegelnItem
    {
    }
}
