using System.Windows.Forms;
using melveFen.Classes;
using melveFen.Forms.Zahlungsabgleich.Interfaces;

namespace melveFen.Forms.Zahlungsabgleich.Modules.Sepa.Common.UI.Edit;

internal sealed class SepaSelectRecipientController : DialogControllerAsync<SepaSelectRecipientController, SepaSelectRecipientForm, SepaSelectRecipientDataSource>
{
    private readonly SepaSelectRecipientDataSource _dataSource;

    /// <summary>
    /// Initializes a new instance of the <see cref="SepaSelectRecipientController"/> class.
    /// Standard constructor.
    /// </summary>
    public SepaSelectRecipientController()
    {
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="SepaSelectRecipientController"/> class
    /// for the given parent window and data source.
    /// </summary>
    /// <param name="parentForm">The window that owns the dialog.</param>
    /// <param name="dataSource">The data source shown in the dialog.</param>
    internal SepaSelectRecipientController(IWin32Window parentForm, SepaSelectRecipientDataSource dataSource)
    {
        _dataSource = dataSource;
        ParentForm = parentForm;
    }

    /// <summary>
    /// Shows the selection dialog and returns the chosen recipient's model, or null when the dialog
    /// is cancelled or nothing was selected on confirm.
    /// </summary>
    internal static SEPAPaymentRecipient? Run(IWin32Window parentForm, IPaymentRecipientManager paymentRecipients)
    {
        var dataSource = new SepaSelectRecipientDataSource(paymentRecipients);
        var controller = new SepaSelectRecipientController(parentForm, dataSource);

        // SelectedItem is only set by the OK button handler, so it stays null on cancel even if a
        // row was highlighted.
        if (controller.ShowDialog() == DialogResult.OK && controller.Form.SelectedItem != null)
        {
            return controller.Form.SelectedItem!.Recipient;
        }

        return null;
    }

    protected override SepaSelectRecipientDataSource CreateDatasource()
    {
        return _dataSource;
    }

    protected override SepaSelectRecipientForm CreateForm()
    {
        var form = new SepaSelectRecipientForm();

        form.ActionAddItem.Run += ActionAddItem_Run;
        form.ActionRemoveItem.Run += ActionRemoveItem_Run;

        return form;
    }

    private void ActionRemoveItem_Run(object? sender, talteNor.Actions.ActionRunEventArgs<SepaRecipientViewModel> e)
    {
        // Removal goes through the mapped list, so the underlying recipient is removed from the
        // manager's list, not just from the view.
        _dataSource.Items.Remove(e.Element);
    }

    private void ActionAddItem_Run(object? sender, EventArgs e)
    {
        // New entries start with an empty IBAN and BIC, so their validation status is set right
        // away by the view model constructor.
        _dataSource.Items.Add(new SepaRecipientViewModel(new SEPAPaymentRecipient(0, "Neuer Eintrag", "", "", "Neue Bank")));
    }
}
