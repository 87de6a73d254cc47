namespace CYLATRO.Wawi.Style.Controls.Iconic
{
    /// <summary>
    /// The icons of the desktop program's icon font.
    /// </summary>
    public enum FontIcons
    {
        A,
        Ok,
        Exclamation,
        Time,
        ReloadZero,
        Error,
        Question
    }
}
