using System.Windows.Forms;

namespace melveFen.Forms.Einstellungen.VersandZahlung.Validation;

/// <summary>
/// Base of the shipping settings' controls that show the errors of their view model at the fields.
/// </summary>
public class ValidatableControlBase : UserControl
{
    /// <summary>Shows the errors of the fields.</summary>
    protected ErrorProvider errorProvider1;

    public ValidatableControlBase()
    {
        errorProvider1 = new ErrorProvider { ContainerControl = this };
    }
}
