namespace CYLATRO.Framework.Core.Attributes.Helper.Forms
{
    /// <summary>
    /// How the text of a list view column is aligned.
    /// </summary>
    public enum HorizontalAlignment
    {
        Left,
        Right,
        Center,
        Default
    }
}
