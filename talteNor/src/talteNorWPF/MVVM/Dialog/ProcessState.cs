namespace talteNorWPF.MVVM.Dialog
{
    /// <summary>
    /// How a dialog ended: confirmed or cancelled.
    /// </summary>
    public enum ProcessState
    {
        Ok,
        Cancel
    }
}
