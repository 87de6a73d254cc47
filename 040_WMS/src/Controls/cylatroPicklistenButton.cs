namespace WMS.Controls
{
    /// <summary>
    /// A quick-slot button of the pick lists (a pick list template per slot).
    /// </summary>
    public class cylatroPicklistenButton : cylatroButton
    {
    }
}
