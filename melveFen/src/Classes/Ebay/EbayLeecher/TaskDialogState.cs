namespace melveFen.Classes.Ebay.EbayLeecher
{
    /// <summary>
    /// The state of a step of the listing import that a task dialog shows: its heading, its text, the detail line and how
    /// many of how many listings are done. The step writes it from its worker thread, the dialog's progress
    /// (EbayLeecherProgress.UpdateFromTaskDialogState) reads it every 200 ms.
    /// </summary>
    public class TaskDialogState
    {
        public string MainInstruction { get; set; }

        public string Content { get; set; }

        public string ExpandedInformation { get; set; }

        public int CountAll { get; set; }

        public int CountDone { get; set; }
    }
}
