namespace CYLATRO.Wawi.Contracts.Windows.Dialog
{
    /// <summary>
    /// The head of a dialog window.
    /// </summary>
    public class DialogHeaderInformation
    {
        public string Title { get; set; }

        public string SubTitle { get; set; }
    }
}
