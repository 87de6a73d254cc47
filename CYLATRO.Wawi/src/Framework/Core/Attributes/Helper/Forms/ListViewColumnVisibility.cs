namespace CYLATRO.Framework.Core.Attributes.Helper.Forms
{
    /// <summary>
    /// Whether a <see cref="ListViewColumnAttribute"/> column is shown; <see cref="Visible"/>, the default, shows it.
    /// </summary>
    public enum ListViewColumnVisibility
    {
        Visible,
        Always,
        Available,
        CanHide,
        Detail,
        Everywhere,
        Hidden,
        HiddenButAvailable,
        Hide,
        HideAlways,
        HideColumnTemporarily,
        Init,
        Initial,
        InitialIgnore,
        Invisible,
        NotVisible,
        OptIn,
        Optional,
        Required,
        Selectable,
        Show,
        ShowInRowDisplay,
        Visibile,
        VisibleInCustomizationForm
    }
}
