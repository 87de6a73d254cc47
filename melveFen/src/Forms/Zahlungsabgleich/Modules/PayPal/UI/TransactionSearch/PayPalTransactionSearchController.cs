/*
 * Runs a modal PayPal transaction search dialog. Run builds the controller with the client and
 * parent window, then shows it. The base class gets the form and data source from the two
 * overrides. The form's search action starts an async client search, and the result or the
 * exception goes back to the form.
 */
using System;
using System.Windows.Forms;
using talteNor.Actions;
using melveFen.Classes;
using melveFen.Forms.Zahlungsabgleich.Modules.PayPal.Client;

namespace melveFen.Forms.Zahlungsabgleich.Modules.PayPal.UI.TransactionSearch;

internal sealed class PayPalTransactionSearchController
    : DialogControllerAsync<PayPalTransactionSearchController, PayPalTransactionSearchForm, PayPalTransactionSearchDataSource>
{
    private PayPalClient _client = null!;
    
    public static void Run(IWin32Window parentForm, PayPalClient client)
    {
        new PayPalTransactionSearchController
        {
            _client = client, // Closet DI
            ParentForm = parentForm
        }
        .ShowDialog();
    }

    protected override PayPalTransactionSearchDataSource CreateDatasource()
    {
        return new PayPalTransactionSearchDataSource();
    }

    protected override PayPalTransactionSearchForm CreateForm()
    {
        var form = new PayPalTransactionSearchForm();
        form.ActionSearch.Run += ActionLoadSearchOnRun;
        return form;
    }

    /// <summary>
    /// This handler is async void, so nothing awaits it; any failure must be caught here and shown
    /// with SetError, or it would escape the handler.
    /// </summary>
    private async void ActionLoadSearchOnRun(object sender, ActionRunEventArgs<TransactionSearchCriterica> e)
    {
        try
        {
            var result = await _client.SearchAsync(
                e.Element.RangeFrom,
                e.Element.RangeTo,
                e.Element.TransactionId
            );
            
            Form.SetResult(result);
        }
        catch (Exception ex)
        {
            Form.SetError(ex);
        }
    }
}
