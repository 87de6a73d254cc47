namespace CYLATRO.Ausgabe.Elemente
{
    /// <summary>A business object that belongs to an output element (the delivery notes of an invoice, …).</summary>
    public interface IAusgabeKindElement
    {
        /// <summary>Its id within the element.</summary>
        int InterneId { get; }

        CYLATRO.Ausgabe.Vorlagensets.Vorlagensettyp Vorlagensettyp { get; }
    }
}
