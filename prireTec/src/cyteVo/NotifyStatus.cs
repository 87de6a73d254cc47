namespace cyteVo
{
    /// <summary>Ob ein Objekt, das an die Empfänger der Ereignisse geht, neu ist oder sich geändert hat.</summary>
    public enum NotifyStatus
    {
        Changed,
        New
    }
}
