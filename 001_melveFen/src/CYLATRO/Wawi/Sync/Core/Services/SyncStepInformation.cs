namespace CYLATRO.Wawi.Sync.Core.Services;

/// <summary>
/// The counts of a sync step: the items it has received, and the items it is to send and to delete and has.
/// </summary>
public class SyncStepInformation
{
    public int ProcessedReceiveItems { get; set; }

    public int TotalSendItems { get; set; }

    public int ProcessedSendItems { get; set; }

    public int TotalDeleteItems { get; set; }

    public int ProcessedDeleteItems { get; set; }
}
