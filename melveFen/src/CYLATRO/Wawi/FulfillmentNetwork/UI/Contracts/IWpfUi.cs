namespace CYLATRO.Wawi.FulfillmentNetwork.UI.Contracts
{
    /// <summary>
    /// A WPF page of the fulfilment network that the warehouse window hosts: its view and how to load it again.
    /// </summary>
    public interface IWpfUi
    {
        object View { get; }

        void RefreshData();
    }
}
