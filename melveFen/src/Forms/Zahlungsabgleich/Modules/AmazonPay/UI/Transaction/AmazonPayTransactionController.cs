/*
 * Opens the transaction lookup dialog with an optional client and wires the form's run action to a
 * handler. That handler reads the entered transaction ID from the data source and returns early
 * when it is null or empty.
 */
using melveFen.Classes;
using melveFen.Forms.Zahlungsabgleich.Modules.AmazonPay.Client;
using System.Linq.Expressions;
using System.Windows.Forms;

namespace melveFen.Forms.Zahlungsabgleich.Modules.AmazonPay.UI.Transaction;

internal sealed class AmazonPayTransactionController : DialogControllerAsync<AmazonPayTransactionController, AmazonPayTransactionForm, AmazonPayTransactionDataSource>
{
  private AmazonPayClient? _client;

  /// <summary>
  /// Run the dialog.
  /// </summary>
  internal static bool Run(IWin32Window parentForm, AmazonPayClient? client)
  {
    // The object initializer sets the parent window and client before ShowDialog, and Run returns
    // true only when the dialog closes with OK.
    return new AmazonPayTransactionController
    {
      ParentForm = parentForm,
      _client = client
    }.ShowDialog() == DialogResult.OK;
  }

  /// <inheritdoc />
  protected override AmazonPayTransactionDataSource CreateDatasource()
  {
    return new AmazonPayTransactionDataSource();
  }

  /// <inheritdoc />
  protected override AmazonPayTransactionForm CreateForm()
  {
    var form = new AmazonPayTransactionForm();

    // The form's run action is bound to the fetch button, so clicking that button raises this
    // handler.
    form.ActionRun.Run += ActionRun_Run;

    return form;
  }

  private void ActionRun_Run(object? sender, EventArgs e)
  {
    var transactionId = DataSource.TransactionId;

    if (string.IsNullOrEmpty(transactionId))
    {
      return;
    }
  }
}
