namespace CYLATRO.Data.Contracts.TransferObjects.Sync
{
    /// <summary>
    /// The kind of a log entry's extended content (its stored code; shown as its number). No file gives the codes: 0 is
    /// none, Json (the sync log viewer shows it indented) is chosen as 1.
    /// </summary>
    public enum SyncErweiterterInhaltTyp
    {
        Json = 1,

        /// <summary>Content about delivery notes and what was shipped or returned on them (chosen code).</summary>
        Lieferschein = 2
    }
}
