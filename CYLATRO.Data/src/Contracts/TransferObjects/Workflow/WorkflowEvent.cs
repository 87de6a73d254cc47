namespace CYLATRO.Data.Contracts.TransferObjects.Workflow
{
    /// <summary>
    /// The events that start workflows on an object (the event number that <c>cyteVo.NotifyReceiver</c> hands on).
    /// </summary>
    public enum WorkflowEvent
    {
        /// <summary>The object was created (the callers' event 1).</summary>
        Create = 1,
    }
}
