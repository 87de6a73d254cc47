namespace CYLATRO.Database.Ausgabe.Interfaces
{
    /// <summary>
    /// A business object that can be printed, mailed or saved through a template (an invoice, a delivery note, …); the
    /// object the designer shows a template with.
    /// </summary>
    public interface IOutputable
    {
        /// <summary>The key of the object; 0 for one that is not stored.</summary>
        int Id { get; }
    }
}
