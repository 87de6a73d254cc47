using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using CYLATRO.Common.Forms.ListView;
using melveFen.Forms.Zahlungsabgleich.Interfaces;
using melveFen.Forms.Zahlungsabgleich.Resources;
using talteNor.Actions;

namespace melveFen.Forms.Zahlungsabgleich.Zahlungsanbieter;

/// <summary>
/// The list of the payment providers and banks set up (top) and the accounts of the one selected (bottom), in no file of the
/// program: written from its form and its texts. "Konten anbinden" offers each module the program knows and hands a new one
/// of the chosen kind on; edit and delete hand on the selected providers, link the selected accounts; the list's context menu
/// holds the selected provider's own commands.
/// </summary>
internal sealed class ZahlungsanbieterControl : UserControl
{
    private readonly DataListView dlvZahlungsanbieter;
    private readonly DataListView dlvKonten;
    private readonly TypedDataListView<ZahlungsanbieterKontoViewModel> _tdlvZahlungsanbieter;
    private readonly TypedDataListView<ZahlungsanbieterUnterkontoViewModel> _tdlvKonten;
    private readonly ContextMenuStrip cmsModule = new();
    private ZahlungsanbieterDataSource _dataSource;

    public ZahlungsanbieterControl()
    {
        dlvZahlungsanbieter = new DataListView { Dock = DockStyle.Fill, Name = "dlvZahlungsanbieter" };
        dlvKonten = new DataListView { Dock = DockStyle.Fill, Name = "dlvKonten" };
        _tdlvZahlungsanbieter = new TypedDataListView<ZahlungsanbieterKontoViewModel>(dlvZahlungsanbieter);
        _tdlvKonten = new TypedDataListView<ZahlungsanbieterUnterkontoViewModel>(dlvKonten);

        var btnAnbinden = new Button { Name = "btnAnbinden", AutoSize = true, Text = ZahlungResources.ZahlungsanbieterControl_Button_Konten_Anbinden };
        var btnBearbeiten = new Button { Name = "btnBearbeiten", AutoSize = true, Text = ZahlungResources.ZahlungsanbieterControl_Button_Bearbeiten };
        var btnLoeschen = new Button { Name = "btnLoeschen", AutoSize = true, Text = ZahlungResources.ZahlungsanbieterControl_Button_Loeschen };
        var btnVerknuepfen = new Button { Name = "btnVerknuepfen", AutoSize = true, Text = ZahlungResources.ZahlungsanbieterControl_Konten_Button_Verknuepfen };

        btnAnbinden.Click += (_, _) => ShowModuleMenu(btnAnbinden);
        btnBearbeiten.Click += (_, _) => PaymentProviderEditAction.Fire(PaymentProviderEditAction.Element);
        // A copy of the selection: removing the rows changes the selection, which the controller's RemoveAll runs through.
        btnLoeschen.Click += (_, _) => PaymentProviderDeleteAction.Fire(PaymentProviderDeleteAction.Element?.ToList());
        btnVerknuepfen.Click += (_, _) => AccountLinkAction.Fire(AccountLinkAction.Element);
        // The actions hold the selection: their enablers decide from it whether they run.
        dlvZahlungsanbieter.SelectionChanged += (_, _) =>
        {
            PaymentProviderEditAction.Element = _tdlvZahlungsanbieter.SelectedItem;
            PaymentProviderDeleteAction.Element = _tdlvZahlungsanbieter.SelectedItems;
            RefreshAccountViewModels();
        };
        dlvKonten.SelectionChanged += (_, _) => AccountLinkAction.Element = _tdlvKonten.SelectedItems;
        // The selected provider's own commands (FinTS: replace the access; EBICS: an order of one's own, the key file's export)
        // as the providers list's context menu; a provider without commands shows none.
        var cmsBefehle = new ContextMenuStrip();
        cmsBefehle.Opening += (_, e) =>
        {
            cmsBefehle.Items.Clear();
            var befehle = _tdlvZahlungsanbieter.SelectedItem?.GetDropDownItems(FindForm());
            e.Cancel = befehle == null || befehle.Length == 0;
            if (!e.Cancel)
            {
                cmsBefehle.Items.AddRange(befehle);
            }
        };
        dlvZahlungsanbieter.ContextMenuStrip = cmsBefehle;

        var gbZahlungsanbieter = new GroupBox { Dock = DockStyle.Fill, Text = ZahlungResources.ZahlungsanbieterControl_GroupBox_Zahlungsanbieter };
        gbZahlungsanbieter.Controls.Add(dlvZahlungsanbieter);
        gbZahlungsanbieter.Controls.Add(Buttons(btnAnbinden, btnBearbeiten, btnLoeschen));
        var gbKonten = new GroupBox { Dock = DockStyle.Fill, Text = ZahlungResources.ZahlungsanbieterControl_GroupBox_Konten };
        gbKonten.Controls.Add(dlvKonten);
        gbKonten.Controls.Add(Buttons(btnVerknuepfen));

        var split = new SplitContainer { Dock = DockStyle.Fill, Orientation = Orientation.Horizontal };
        split.Panel1.Controls.Add(gbZahlungsanbieter);
        split.Panel2.Controls.Add(gbKonten);
        Controls.Add(split);
    }

    public ElementAction<IZahlungsabgleichModul> PaymentProviderAddAction { get; } = new ElementAction<IZahlungsabgleichModul>();

    /// <summary>Runs only with a provider selected.</summary>
    public ElementAction<ZahlungsanbieterKontoViewModel> PaymentProviderEditAction { get; } = ActionFactory.Create<ZahlungsanbieterKontoViewModel>(vm => vm != null);

    public ElementAction<IList<ZahlungsanbieterKontoViewModel>> PaymentProviderDeleteAction { get; } = ActionFactory.ForAtLeastOneArgument<ZahlungsanbieterKontoViewModel>();

    public ElementAction<IList<ZahlungsanbieterUnterkontoViewModel>> AccountLinkAction { get; } = ActionFactory.ForAtLeastOneArgument<ZahlungsanbieterUnterkontoViewModel>();

    [Browsable(false)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public ZahlungsanbieterDataSource DataSource
    {
        get => _dataSource;
        set
        {
            _dataSource = value;
            _tdlvZahlungsanbieter.DataSource = value;
            RefreshAccountViewModels();
        }
    }

    /// <summary>Shows the accounts of the selected provider again (after an edit or a link).</summary>
    public void RefreshAccountViewModels()
    {
        _tdlvKonten.DataSource = _tdlvZahlungsanbieter.SelectedItem?.Unterkonten.ToList() ?? new List<ZahlungsanbieterUnterkontoViewModel>();
    }

    private void ShowModuleMenu(Control button)
    {
        cmsModule.Items.Clear();
        foreach (var modul in KontoRepository.Instance.GetVerfuegbareModule())
        {
            cmsModule.Items.Add(modul.Modulname, null, (_, _) => PaymentProviderAddAction.Fire(modul.CreateNew()));
        }

        cmsModule.Show(button, 0, button.Height);
    }

    private static FlowLayoutPanel Buttons(params Button[] buttons)
    {
        var panel = new FlowLayoutPanel { Dock = DockStyle.Bottom, AutoSize = true };
        panel.Controls.AddRange(buttons);
        return panel;
    }
}
