/*
 * Delegate type for events that pass a sender and PageEventArgs.
 */
namespace melveFen.Forms.Wizard
{
    public delegate void PageEventHandler(object sender, PageEventArgs e);
}
