namespace CYLATRO.Wawi.Contracts.FulfillmentNetwork
{
    /// <summary>
    /// The settings of a fulfilment supplier that its settings views edit (the supplier dialog's fulfilment tab).
    /// </summary>
    public interface IDraderioFulfillerSettingsService
    {
        /// <summary>Writes the edited settings of the supplier.</summary>
        void Save();
    }
}
