namespace WMS.Controls.YouTubeMisc
{
    /// <summary>A help video was chosen (YouTubeResultControl.SelectedEvent); no file of the first commit holds it.</summary>
    public delegate void SelectedEventHandler(object sender, YouTubeResultEventArgs e);
}
