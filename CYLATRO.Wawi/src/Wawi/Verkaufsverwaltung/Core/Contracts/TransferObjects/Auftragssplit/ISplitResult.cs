namespace CYLATRO.Wawi.Verkaufsverwaltung.Core.Contracts.TransferObjects.Auftragssplit
{
    /// <summary>
    /// The outcome of an order split: on an error its title and message for the user.
    /// </summary>
    public interface ISplitResult
    {
        bool HasError { get; }

        string GetErrorTitel();

        string GetErrorMessage();
    }
}
