/*
 * Opens the dialog for editing a refund on an outgoing payment. Run wraps the payment in a new
 * data source, builds a controller with the parent window, and returns true only when the dialog
 * ends with OK. The base class then obtains that data source from CreateDatasource and a new form
 * from CreateForm.
 */
using melveFen.Classes;
using talteNor.Actions;
using CYLATRO.Wawi.Contracts.Ui;
using melveFen.Forms.Zahlungsabgleich.Interfaces;
using System.Windows.Forms;

namespace melveFen.Forms.Zahlungsabgleich.Modules.Sepa.EBICS.UI.Edit;

internal sealed class EbicsEditRefundController : DialogControllerAsync<EbicsEditRefundController, EbicsEditRefundForm, EbicsEditRefundDataSource>
{
    private readonly EbicsEditRefundDataSource _dataSource;

    private readonly EbicsKonto _konto;

    /// <summary>
    /// This constructor assigns no fields, so CreateDatasource returns null for an instance built
    /// through it.
    /// </summary>
    public EbicsEditRefundController()
    {
    }

    private EbicsEditRefundController(IWin32Window parentForm, EbicsEditRefundDataSource dataSource, EbicsKonto konto)
    {
        _dataSource = dataSource;
        _konto = konto;
        ParentForm = parentForm;
    }

    internal static bool Run(IWin32Window parentForm, IZahlungsabgleichZahlungsausgang zahlungsausgang, EbicsKonto konto)
    {
        var ds = new EbicsEditRefundDataSource(zahlungsausgang);
        var controller = new EbicsEditRefundController(parentForm, ds, konto);

        // Any result other than OK, including Cancel, yields false.
        return controller.ShowDialog() == DialogResult.OK;
    }

    protected override EbicsEditRefundDataSource CreateDatasource() => _dataSource;

    protected override EbicsEditRefundForm CreateForm() => new();
}
