namespace CYLATRO.Data.Contracts.TransferObjects.Sync
{
    /// <summary>
    /// The kind of sync session whose logging is configured. SCX is 8, the kind under which 016's log reads the SCX
    /// sessions (Sync.tLogsitzung.nTyp); the others are numbered in their order here. Stored as a byte in
    /// dbo.tLoggingConfiguration.
    /// </summary>
    public enum LogsitzungTyp
    {
        Api,
        POS,
        PosAbgleich,
        ShopAbgleich,
        DBES,
        CONNECTOR,
        Marktplatz,
        RevenueAmazon,
        SCX = 8,
        ScxAbgleich,
        VcsSelfInvoice,
        Zahlungsabgleich,
        Zahlungsausgang
    }
}
