/*
 * Builds the transaction lookup form. After designer setup, it replaces the footer buttons with a
 * single OK button. During binding, it links the data source's transaction ID to the text box and
 * ties the run action to the fetch button, whose Run event the controller subscribes to.
 */
using melveFen.Forms.Binder;
using melveFen.Forms.Zahlungsabgleich.Modules.Common;
using talteNor.Actions;
using privaNix;
using privaNix.Dialog;
using System.ComponentModel;
using System.ComponentModel.Design;

namespace melveFen.Forms.Zahlungsabgleich.Modules.AmazonPay.UI.Transaction;

public partial class AmazonPayTransactionForm : ZaBaseForm, IForm<AmazonPayTransactionForm, AmazonPayTransactionDataSource>
{
  private readonly SimpleAction _actionRun = new();

  public AmazonPayTransactionForm()
  {
    InitializeComponent();

    // Add buttons
    InitializeFooterButtons();
  }

  [Browsable(false)]
  [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
  public AmazonPayTransactionDataSource? DataSource
  {
    get => this.GetDataSource();
    set => this.SetDataSource(value);
  }

  /// <summary>
  /// Callers see only the ISimpleAction interface, through which the controller attaches its
  /// handler.
  /// </summary>
  public ISimpleAction ActionRun => _actionRun;

  #region FormLogic

  protected override void InitializeBinding()
  {
    base.InitializeBinding();

    this.GetBinder()
      .Bind(ds => ds.TransactionId, tbx_transaktion);

    _actionRun.Bind(btn_abrufen);
  }

  private void InitializeFooterButtons()
  {
    // Clearing first leaves the OK item as the only footer button.
    footer.Buttons.Clear();
    footer.Buttons.Add(new cylatroFooterItem
    {
      Type = cylatroFooterType.Ok
    });
  }

  #endregion
}
