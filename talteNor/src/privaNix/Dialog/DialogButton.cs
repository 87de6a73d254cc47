using System.Windows.Forms;

namespace privaNix.Dialog
{
    /// <summary>
    /// A button of a dialog's own footer, beside or instead of the <see cref="cylatroDialogFooter"/> (the HTML preview's
    /// close button).
    /// </summary>
    public class DialogButton : Button
    {
    }
}
