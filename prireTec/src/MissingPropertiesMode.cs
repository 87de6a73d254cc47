namespace prireTec
{
    /// <summary>
    /// Wie fillListFromDB mit Spalten des Ergebnisses umgeht, zu denen das Objekt keine Eigenschaft hat.
    /// </summary>
    public enum MissingPropertiesMode
    {
        Remove
    }
}
