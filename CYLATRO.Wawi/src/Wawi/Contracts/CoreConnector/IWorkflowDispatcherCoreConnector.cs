namespace CYLATRO.Wawi.Contracts.CoreConnector
{
    /// <summary>
    /// Starts the workflows of the core program for the events of a record, by its key.
    /// </summary>
    public interface IWorkflowDispatcherCoreConnector
    {
        void ExecuteWorkflowArtikelErstelltEvent(int kArtikel);

        void ExecuteWorkflowArtikelGeaendertEvent(int kArtikel);

        void ExecuteWorkflowAuftragErstelltEvent(int kAuftrag);

        void ExecuteWorkflowAuftragGeaendertEvent(int kAuftrag);

        void ExecuteWorkflowAuftragStorniertEvent(int kAuftrag);

        void ExecuteWorkflowLieferantenBestellungErstelltEvent(int kLieferantenBestellung);

        void ExecuteWorkflowLieferscheinGelöschtEvent(int kLieferschein);
    }
}
