/*
 * Shows outgoing payments in a list with a filter row above and a button row below. The
 * constructor wraps the designer list view in a typed view and ties three selection-driven actions
 * (send, edit, delete) to both the buttons and the list view's own commands. Setting DataSource
 * points the filter control at the source's filter and creates an async data manager that fills
 * the list and writes to the status label. Assigning a new source disposes the previous manager
 * first. Whether the Send button is visible is decided once, at construction, from a user right
 * and a license check.
 */
using System.ComponentModel;
using CYLATRO.Infrastructure.Ioc;
using CYLATRO.Wawi.License.Core.Contracts;
using CYLATRO.Wawi.License.Core.Contracts.Domain.Request;
using CYLATRO.Wawi.License.Core.Contracts.Domain.Response;
using CYLATRO.Wawi.Contracts;
using melveFen.Classes.ListView;
using melveFen.Forms.Zahlungsabgleich.Resources;
using melveFen.Classes.Rechteverwaltung;
using talteNor.Actions;
using CYLATRO.Common.Forms.ListView;
using CYLATRO.Data.Contracts.TransferObjects.Authorization;

namespace melveFen.Forms.Zahlungsabgleich.Zahlungsverwaltung.Zahlungsausgangsliste;

[ToolboxItem(false)]
internal sealed partial class ZahlungsausgangslisteControl : privaNix.cylatroUserControl, ILocalizable
{
    private readonly TypedDataListView<ZahlungsausgangViewModel> _lvAusgangszahlungen;
    private ListViewAsyncDataManager<ZahlungsausgangViewModel>? _asyncDataManager;
    private ZahlungsausgangslisteDataSource? _dataSource;

    /// <summary>
    /// Delete is allowed only for a non-empty selection in which every item is deletable; a null
    /// list yields false.
    /// </summary>
    private readonly ElementAction<IList<ZahlungsausgangViewModel>> _actionDelete = ActionFactory.Create<IList<ZahlungsausgangViewModel>>(list =>
        list?.All(item => item.IstLoeschbar) == true && list.Any()
    );
    /// <summary>
    /// Edit resolves to the one selected item only when exactly one item is selected and it is not
    /// yet sent; otherwise it yields null, and the second predicate then marks the action
    /// unavailable. For example, two unsent rows selected gives null.
    /// </summary>
    private readonly ElementAction<IList<ZahlungsausgangViewModel>, ZahlungsausgangViewModel> _actionEdit = ActionFactory.Create<IList<ZahlungsausgangViewModel>, ZahlungsausgangViewModel>(list =>
        list?.All(item => !item.IstVersendet) == true && list.Count == 1 ? list.First() : null,
        item => item is not null);
    /// <summary>
    /// Send needs a non-empty selection with no item already sent; a single sent item in the
    /// selection blocks the whole action.
    /// </summary>
    private readonly ElementAction<IList<ZahlungsausgangViewModel>> _actionSenden = ActionFactory.Create<IList<ZahlungsausgangViewModel>>(
        list => list?.All(item => !item.IstVersendet) == true && list.Any());

    public ZahlungsausgangslisteControl()
    {
        InitializeComponent();
        // The typed wrapper can only be built after InitializeComponent, because the designer list
        // view does not exist before that.
        _lvAusgangszahlungen = new(lvAusgangszahlungen);
        lvAusgangszahlungen.AutoSelectFirstItem = true;
        // All three actions evaluate their predicates against the same selected-items collection
        // of the typed list.
        _actionSenden.Element = _lvAusgangszahlungen.SelectedItems;
        _actionSenden.Bind(btnSenden);
        _actionDelete.Element = _lvAusgangszahlungen.SelectedItems;
        _actionDelete.Bind(btnDelete);
        _actionEdit.Element = _lvAusgangszahlungen.SelectedItems;
        _actionEdit.Bind(btnEdit);

        // Wiring the actions into the list view makes its own remove and edit commands follow the
        // same rules as the buttons.
        lvAusgangszahlungen.RemoveCommand = _actionDelete;
        lvAusgangszahlungen.EditCommand = _actionEdit;

        // The dependency resolver and the rights check are consulted only at run time, not in the
        // designer.
        if (!DesignMode)
        {
            var licenseService = this.GetDependencyResolver().GetInstance<ILicenseService>();
            btnSenden.Visible = Rechte.Instance.CheckRecht(BenutzerRecht.ZahlungsabgleichZahlungsausgangListeSenden)
                                && licenseService.Request<ZahlungsabgleichSdkResponse>(new ZahlungsabgleichSdkRequest().Status()).IsValid;
        }

        // The localized texts replace the texts set in the designer.
        InitializeLocalizations();
    }

    public IElementAction<IList<ZahlungsausgangViewModel>> ActionSenden => _actionSenden;

    public IElementAction<IList<ZahlungsausgangViewModel>> ActionDelete => _actionDelete;

    public IElementAction<ZahlungsausgangViewModel> ActionEdit => _actionEdit;

    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public ZahlungsausgangslisteDataSource? DataSource
    {
        get => _dataSource;
        set
        {
            _dataSource = value;
            // The empty using block disposes the previous manager, and does nothing when there is
            // none.
            using (_asyncDataManager)
            {
            }

            // The filter control is detached first, so it never keeps pointing at the old source's
            // filter.
            ctrlFilter.DataSource = null;
            if (value is not null)
            {
                ctrlFilter.DataSource = value.Filter;
                _asyncDataManager = new ListViewAsyncDataManager<ZahlungsausgangViewModel>(lvAusgangszahlungen, value, lblStatus);
            }
            else
            {
                // Without a source there is no manager, so the list is emptied directly.
                lvAusgangszahlungen.DataSource = null;
            }
        }
    }

    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public Predicate<ZahlungsausgangViewModel>? Filter
    {
        // This predicate filters rows on the typed list view; it is separate from the data
        // source's ZahlungsausgangFilter.
        get => _lvAusgangszahlungen.Filter;
        set => _lvAusgangszahlungen.Filter = value;
    }

    public void InitializeLocalizations()
    {
        lvAusgangszahlungen.EmptyListMessage = ZahlungResources.ZahlungsausgangslisteControl_ListView_EmptyListMessage;
        btnSenden.Text = ZahlungResources.ZahlungsausgangslisteControl_Button_Senden;
        btnEdit.Text = ZahlungResources.ZahlungsausgangslisteControl_Button_Bearbeiten;
        btnDelete.Text = ZahlungResources.ZahlungsausgangslisteControl_Button_Loeschen;
        btnShowLog.Text = ZahlungResources.ZahlungsausgangslisteControl_Button_Log_Ansehen;
        lblStatus.Text = ZahlungResources.ZahlungsausgangslisteControl_Label_Status;
    }
}
