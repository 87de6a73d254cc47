namespace CYLATRO.Wawi.CoreConnector.Contracts.Amazon.Marktplatzverwaltung
{
    /// <summary>
    /// Finds and corrects the invoice corrections (credit notes) made twice for Amazon FBA returns.
    /// </summary>
    public interface IFbaRetoureInvoiceCorrectionService
    {
        void Run();
    }
}
