namespace cyteVo
{
    /// <summary>
    /// Ein Objekt, an dem Workflow-Ereignisse ausgelöst werden können (Auftrag, Artikel, Kunde, …).
    /// </summary>
    public interface IDispatchableObjekt
    {
        /// <summary>Der Schlüssel des Objekts.</summary>
        int BrowsePK { get; }
    }
}
