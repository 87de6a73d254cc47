namespace JalteVan
{
    /// <summary>
    /// The variables a print engine hands to the template, by name.
    /// </summary>
    public interface IPrintEngineVariables
    {
        object this[string key] { get; set; }

        void Clear();
    }
}
