namespace melveFen.Forms.Templates
{
    /// <summary>
    /// delegate for handling the event HoveredLinkChanged
    /// </summary>
    /// <param name="sender">the hovered control</param>
    /// <param name="e">link which will be hovered</param>
    public delegate void HoveredLinkChangedEventHandler(object sender, HoveredLinkChangedEventArgs e);
}
