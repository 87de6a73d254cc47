namespace CYLATRO.Wawi.Contracts.Windows.Dialog
{
    /// <summary>
    /// How a dialog window is shown.
    /// </summary>
    public class WindowSettings
    {
    }
}
