namespace melveFen.WPF.Assistenten.ErstEinrichtung
{
    /// <summary>
    /// The mode in which the first-run wizard starts, as the main program hands it over by number.
    /// </summary>
    public enum ErstEinrichtungAssistentModus
    {
    }
}
