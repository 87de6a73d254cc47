namespace CYLATRO.Ausgabe.Elemente
{
    /// <summary>A business object that belongs to an output element (the delivery notes of an invoice, …); it is put out as an element of its own.</summary>
    public interface IAusgabeKindElement : IAusgabeElement
    {
        /// <summary>Its id within the element.</summary>
        int InterneId { get; }

        /// <summary>How many documents it puts out; the output menu offers it only where there is one.</summary>
        int Count { get; }
    }
}
