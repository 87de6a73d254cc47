namespace mellaRel.StructsAndEnums
{
    /// <summary>Welche Spalteneinstellungen eine Liste anbietet.</summary>
    public enum SettingsColumn
    {
        None,
        Simple,
        WithoutHeaders,
        Read,
        Width,
        Ausgeblendet,
        eNothingAvailable,
        eTextboxAndResize,
        Article,
        Basket,
        CheckBox,
        All,
        ClearFilter,
        STD,
        Inactive,
        ForceActive,
        Only_all
    }
}
