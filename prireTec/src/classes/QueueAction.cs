namespace prireTec.classes
{
    /// <summary>
    /// Was ein Eintrag der Warteschlange zum Shop (dbo.tQueue.nAction) mit seinem Objekt tun soll.
    /// </summary>
    public enum QueueAction
    {
        /// <summary>Das Objekt im Shop löschen.</summary>
        Delete
    }
}
