namespace prireTec.classes.ConnectorClasses.Interfaces
{
    /// <summary>
    /// The name and value of an attribute in a language, as the shop connector sends it.
    /// </summary>
    public interface IAttributeI18n : II18n
    {
        string Name { get; set; }

        object Value { get; set; }
    }
}
