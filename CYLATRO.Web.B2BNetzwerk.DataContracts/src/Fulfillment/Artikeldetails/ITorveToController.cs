namespace CYLATRO.Web.B2BNetzwerk.DataContracts.Fulfillment.Artikeldetails
{
    /// <summary>
    /// Controller for fulfillment ui.
    /// </summary>
    public interface ITorveToController
    {
    	/// <summary>
    	/// Read-only. The controller exposes its model, and the view binds to it.
    	/// </summary>
    	ITorveToModel DataSource { get; }

    }
}
