namespace CYLATRO.Wawi.Sync.Core.Services.Scx;

/// <summary>
/// One item of an SCX sync step (in no file, written from the sync facade and the invoice documents' service that take it):
/// the row the step works on, what the step asked SCX's seller API for it and the API's answer.
/// </summary>
public class ScxStepDataSource<TDbEntity, TRequest, TResponse>
{
    public TDbEntity DbEntity { get; set; }

    public TRequest RequestEntity { get; set; }

    public TResponse ResponseEntity { get; set; }
}
