/*
 * Hosts the payment-management screen, with a tree of areas on the left and one detail list at a
 * time on the right in pnlClient. Setting DataSource passes each sub-source to its list control,
 * subscribes to PropertyChanged and rebuilds the node tags; any later property change rebuilds
 * them again. Each node's Tag decides which control is shown and which status filter it applies,
 * or shows the missing-rights control when Rechte denies that area. Clicking the split button
 * fires _actKontoAbgleichen for all accounts together, and its menu is rebuilt each time it opens
 * with one entry per account. Split-container distances are rescaled for the display's DPI once
 * the form is shown.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using melveFen.Classes.Rechteverwaltung;
using melveFen.Forms.Zahlungsabgleich.Interfaces;
using melveFen.Forms.Zahlungsabgleich.Zahlungsverwaltung.Zahlungsausgangsliste;
using melveFen.Forms.Zahlungsabgleich.Zahlungsverwaltung.Umsatzliste;
using melveFen.Forms.Zahlungsabgleich.Zahlungsverwaltung.Zahlungsliste;
using talteNor.Actions;
using privaNix;
using prireTec.BusinessLayer.Zahlungsabgleich;
using CYLATRO.Data.Contracts.TransferObjects.Authorization;
using CYLATRO.Framework.Core.Tools.Serialization.Layout;
using CYLATRO.Wawi.Contracts;

namespace melveFen.Forms.Zahlungsabgleich.Zahlungsverwaltung;

public sealed class ZahlungsverwaltungForm : Form, ILayoutSerializableChildren, IVerwaltungForm<ZahlungsverwaltungDataSource>, ILocalizable
{
    /// <summary>
    /// Bound to btnLogbuchEinsehen in the constructor; code that holds the form handles it through
    /// ActionLogbuchEinsehen.
    /// </summary>
    private readonly SimpleAction _actLogbuchEinsehen = new();
    /// <summary>
    /// Fired with the accounts to reconcile, and an optional period, from the split button click
    /// and from the per-account menu entries.
    /// </summary>
    private readonly ElementAction<ZahlungsabgleichStartenParameter> _actKontoAbgleichen = new();

    /// <summary>
    /// One shared instance serves every area the user lacks rights for; KeineRechteNodeInfo sets
    /// its Bereich before it is shown.
    /// </summary>
    private readonly FehlendeRechteControl _fehlendeRechteControl = new();
    /// <summary>
    /// The three list controls are created once and reused for every node that shows them; only the
    /// filter changes between nodes.
    /// </summary>
    private readonly UmsatzlisteControl _umsatzlisteControl = new();
    private readonly ZahlungsausgangslisteControl _zahlungsausgangslisteControl = new();
    private readonly ZahlungslisteControl _zahlungslisteControl = new();

    /// <summary>
    /// Backing field for DataSource; the setter keeps the PropertyChanged subscription in step with
    /// whichever instance this field holds.
    /// </summary>
    private ZahlungsverwaltungDataSource? _dataSource;

    private IContainer? components;
    private SplitContainer spMain;
    private Panel pnlClient;
    private TableLayoutPanel tlpTree;
    private ImageList tvIcons;
    private MasterDetailTreeView tvBereiche;
    private Button btnLogbuchEinsehen;
    private SplitButton sbAbgleichStarten;
    private ContextMenuStrip cmsAbgleichen;

    /// <summary>
    /// InitializeComponent must run first, because it creates the image list, button and menu that
    /// the following calls use.
    /// </summary>
    public ZahlungsverwaltungForm()
    {
        InitializeComponent();
        InitializetvIcons();
        _actLogbuchEinsehen.Bind(this.btnLogbuchEinsehen);
        InitializeLocalizations();

        // Puts a disabled placeholder in the menu before it is first opened;
        // RefreshAbgleichenButton replaces it on every opening.
        this.cmsAbgleichen.Items.Clear();
        this.cmsAbgleichen.Items.Add("Keine Konten angebunden");
        this.cmsAbgleichen.Items[0].Enabled = false;
    }

    /// <summary>
    /// When null, RefreshTree treats every area as permitted; when set, its checks decide whether
    /// an area shows its list or the missing-rights control.
    /// </summary>
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public Rechte? Rechte { get; set; }

    public ISimpleAction ActionLogbuchEinsehen => _actLogbuchEinsehen;

    /// <summary>
    /// These properties pass the child controls' actions through the form, so code that holds only
    /// the form can handle them.
    /// </summary>
    public IElementAction<IList<UmsatzViewModel>> ActionManuellZuweisen => _umsatzlisteControl.ActionManuellZuweisen;

    public IElementAction<IList<UmsatzViewModel>> ActionAutomatischeZuweisung => _umsatzlisteControl.ActionAutomatischeZuweisung;

    public IElementAction<IList<UmsatzViewModel>> ActionBuchungSichtbarSetzen => _umsatzlisteControl.ActionBuchungSichtbarSetzen;

    public IElementAction<IList<UmsatzViewModel>> ActionBuchungUnsichtbarSetzen => _umsatzlisteControl.ActionBuchungUnsichtbarSetzen;

    public IElementAction<UmsatzViewModel> ActionRueckbuchungRestbetrag => _umsatzlisteControl.ActionRueckbuchungRestbetrag;

    public IElementAction<IList<ZahlungsausgangViewModel>> ActionZahlungsausgangSenden => _zahlungsausgangslisteControl.ActionSenden;

    public IElementAction<IList<ZahlungsausgangViewModel>> ActionZahlungsausgangDelete => _zahlungsausgangslisteControl.ActionDelete;

    public IElementAction<ZahlungsausgangViewModel> ActionZahlungsausgangEdit => _zahlungsausgangslisteControl.ActionEdit;

    public IElementAction<ZahlungViewModel> ActionZahlungAuftragOeffnen => _zahlungslisteControl.ActionAuftragOeffnen;

    public IElementAction<ZahlungViewModel> ActionZahlungRechnungOeffnen => _zahlungslisteControl.ActionRechnungOeffnen;

    internal IElementAction<ZahlungsabgleichStartenParameter> ActionKontoAbgleichen
        => _actKontoAbgleichen;

    /// <summary>
    /// Hidden from designer serialization because it is runtime data, not a design-time setting.
    /// </summary>
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public ZahlungsverwaltungDataSource? DataSource
    {
        get => _dataSource;
        set
        {
            // Assigning the same instance again is a no-op, which avoids a needless tree rebuild
            // and a duplicate subscription.
            if (ReferenceEquals(_dataSource, value))
            {
                return;
            }

            // Detaches from the old source so it can no longer trigger RefreshTree on this form.
            if (_dataSource is not null)
            {
                _dataSource.PropertyChanged -= DataSourceOnPropertyChanged;
            }

            _dataSource = value;
            // A null value clears all three list controls, because each null-conditional access
            // yields null.
            _umsatzlisteControl.DataSource = value?.UmsatzlisteDataSource;
            _zahlungsausgangslisteControl.DataSource = value?.ZahlungsausgangslisteDataSource;
            _zahlungslisteControl.DataSource = value?.ZahlungslisteDataSource;

            if (_dataSource is not null)
            {
                // Removing before adding keeps at most one subscription on the new source.
                _dataSource.PropertyChanged -= DataSourceOnPropertyChanged;
                _dataSource.PropertyChanged += DataSourceOnPropertyChanged;
            }

            // Rebuilds the node tags even when value is null; the node-info classes then return
            // their controls without applying filters.
            RefreshTree();
        }
    }

    /// <summary>
    /// The control currently hosted in pnlClient; the panel holds at most one, because the setter
    /// clears it before adding.
    /// </summary>
    private Control? DetailsControl
    {
        get => pnlClient.Controls.Cast<Control>().FirstOrDefault();
        set
        {
            // Returns early when the control is already shown, so reselecting a node that yields
            // the same list does not remove and re-add it.
            if (ReferenceEquals(value, DetailsControl))
            {
                return;
            }

            pnlClient.SuspendLayout();
            // Clear removes the previous control without disposing it; the list controls are
            // disposed in Dispose instead.
            pnlClient.Controls.Clear();
            if (value is not null)
            {
                // Fill docking makes the detail control take the whole right-hand panel.
                value.Dock = DockStyle.Fill;
                pnlClient.Controls.Add(value);
            }

            pnlClient.ResumeLayout();
        }
    }

    /// <inheritdoc cref="ILayoutSerializableChildren.Children" />
    public IEnumerable<object> Children => new List<Control> { _fehlendeRechteControl, _umsatzlisteControl, _zahlungsausgangslisteControl, _zahlungslisteControl, }.Concat(base.Controls.Cast<Control>()).Distinct();

    /// <summary>
    /// Any property change on the data source, whatever its name, rebuilds the tree's node tags and
    /// resets the selection.
    /// </summary>
    private void DataSourceOnPropertyChanged(object? sender, PropertyChangedEventArgs propertyChangedEventArgs)
    {
        RefreshTree();
    }

    /// <summary>
    /// Runs each time the menu opens, so it shows the account list as it stands at that moment.
    /// </summary>
    private void RefreshAbgleichenButton()
    {
        this.cmsAbgleichen.Items.Clear();
        // Asks the data source to reload its accounts before they are read; with no data source
        // both calls are skipped and the placeholder is shown.
        DataSource?.RefreshKonten();
        var konten = DataSource?.Konten?.ToList();
        // A null or empty account list gives a single disabled "Keine Konten angebunden" entry, so
        // the menu never opens empty.
        if (konten is null || !konten.Any())
        {
            this.cmsAbgleichen.Items.Add("Keine Konten angebunden");
            this.cmsAbgleichen.Items[0].Enabled = false;
            return;
        }

        // Entries are sorted by display name. Each lambda captures the loop's own konto, so
        // clicking an entry reconciles only that account.
        foreach (var konto in konten.OrderBy(k => k.Anzeigename))
        {
            // Accounts that can reconcile a period again get a submenu: the standard run with
            // Zeitraum null, or a run over a period the user picks.
            if (konto is ICanZeitraumErneutAbgleichen)
            {
                var ddi = (ToolStripMenuItem)this.cmsAbgleichen.Items.Add(konto.Anzeigename);
                ddi.DropDownItems.Add(Resources.ZahlungResources.ZahlungsverwaltungForm_RefreshAbgleichenButton_DropDownItem_Standardabgleich, null, (sender, args) =>
                {
                    _actKontoAbgleichen.Fire(new ZahlungsabgleichStartenParameter { Konten = new[] { konto }, Zeitraum = null });
                });
                ddi.DropDownItems.Add(Resources.ZahlungResources.ZahlungsverwaltungForm_RefreshAbgleichenButton_DropDownItem_ManuellenZeitraumAngebenUndAbgleichen, null, (sender, args) =>
                {
                    var zeitraum = ShowZeitraumPicker();
                    // Cancelling the period dialog fires nothing.
                    if (zeitraum is null)
                    {
                        return;
                    }
                    _actKontoAbgleichen.Fire(new ZahlungsabgleichStartenParameter { Konten = new[] { konto }, Zeitraum = zeitraum });
                });
            }
            else
            {
                // Other accounts get a single entry that starts the standard run with no period.
                this.cmsAbgleichen.Items.Add(konto.Anzeigename, null, (sender, args) =>
                {
                    _actKontoAbgleichen.Fire(new ZahlungsabgleichStartenParameter { Konten = new[] { konto }, Zeitraum = null });
                });
            }
        }
    }

    /// <summary>
    /// Shows the period dialog modally over this form and returns its start and end only when the
    /// user confirms with OK; otherwise it returns null. The using statement disposes the dialog
    /// either way.
    /// </summary>
    private Zeitraum? ShowZeitraumPicker()
    {
        using var form = new ZeitraumAuswaehlen.ZeitraumAuswaehlenForm();
        form.StartPosition = FormStartPosition.CenterParent;
        if (form.ShowDialog(this) != DialogResult.OK)
        {
            return null;
        }
        return new Zeitraum(form.Start, form.Ende);
    }

    /// <summary>
    /// Reassigns the Tag of every area node: a filter-applying node info when permitted, or the
    /// missing-rights info when not. It then expands the tree and selects a starting node.
    /// </summary>
    private void RefreshTree()
    {
        // Turnover entries are visible with either the read right or the delete right; outgoing
        // payments with any of the view, delete or edit rights.
        var hatRechteUmsatzliste = Rechte is null || Rechte.CheckRecht(BenutzerRecht.Zahlungsverwaltung_Lesen) || Rechte.CheckRecht(BenutzerRecht.Umsaetze_Loeschen);
        var hatRechteZahlungsausgangsliste = Rechte is null || Rechte.CheckRecht(BenutzerRecht.Ausgaenge_Ansehen) || Rechte.CheckRecht(BenutzerRecht.Ausgaenge_Loeschen) || Rechte.CheckRecht(BenutzerRecht.Ausgaenge_Bearbeiten);

        var kontobewegungenNode = this.tvBereiche.Nodes["kontobewegungen"]!;
        if (!hatRechteUmsatzliste)
        {
            // Without the right, the child status nodes are removed, so only the top node remains
            // and it shows the missing-rights control.
            kontobewegungenNode.Nodes.Clear();
            kontobewegungenNode.Tag = new KeineRechteNodeInfo(_fehlendeRechteControl, Resources.ZahlungResources.ZahlungsverwaltungForm_RefreshTree_Umsätze);
        }
        else
        {
            // Each status node carries its own filter setter over the one shared
            // UmsatzlisteControl; for example, selecting "schwebend" sets Zuweisungsstatus to
            // Schwebend before the list is shown.
            kontobewegungenNode.Tag = new KontobewegungNodeInfo(_umsatzlisteControl, filter =>
            {
                filter.Zuweisungsstatus = UmsatzFilter.FilterZuweisungsstatus.Alle;
            });
            // These lookups depend on the node names set in InitializeComponent; the ! asserts
            // that those nodes are present.
            kontobewegungenNode.Nodes["nichtZugewiesen"]!.Tag = new KontobewegungNodeInfo(_umsatzlisteControl, filter =>
            {
                filter.Zuweisungsstatus = UmsatzFilter.FilterZuweisungsstatus.NichtZugewiesen;
            });
            kontobewegungenNode.Nodes["teilweiseZugewiesen"]!.Tag = new KontobewegungNodeInfo(_umsatzlisteControl, filter =>
            {
                filter.Zuweisungsstatus = UmsatzFilter.FilterZuweisungsstatus.TeilweiseZugewiesen;
            });
            kontobewegungenNode.Nodes["vollstaendigZugewiesen"]!.Tag = new KontobewegungNodeInfo(_umsatzlisteControl, filter =>
            {
                filter.Zuweisungsstatus = UmsatzFilter.FilterZuweisungsstatus.VollstaendigZugewiesen;
            });
            kontobewegungenNode.Nodes["schwebend"]!.Tag = new KontobewegungNodeInfo(_umsatzlisteControl, filter =>
            {
                filter.Zuweisungsstatus = UmsatzFilter.FilterZuweisungsstatus.Schwebend;
            });
            kontobewegungenNode.Nodes["fehlerhaft_abgebrochen"]!.Tag = new KontobewegungNodeInfo(_umsatzlisteControl, filter =>
            {
                filter.Zuweisungsstatus = UmsatzFilter.FilterZuweisungsstatus.FehlerhaftAbgebrochen;
            });
            kontobewegungenNode.Nodes["ausgeblendet"]!.Tag = new KontobewegungNodeInfo(_umsatzlisteControl, filter =>
            {
                filter.Zuweisungsstatus = UmsatzFilter.FilterZuweisungsstatus.Ausgeblendet;
            });
        }

        var auszahlungenNode = this.tvBereiche.Nodes["auszahlungen"]!;
        if (!hatRechteZahlungsausgangsliste)
        {
            auszahlungenNode.Nodes.Clear();
            auszahlungenNode.Tag = new KeineRechteNodeInfo(_fehlendeRechteControl, Resources.ZahlungResources.ZahlungsverwaltungForm_RefreshTree_Zahlungsausgänge);
        }
        else
        {
            auszahlungenNode.Tag = new AuszahlungNodeInfo(_zahlungsausgangslisteControl, filter =>
            {
                filter.Status = ZahlungsausgangFilter.Ausgangsstatus.Alle;
            });
            auszahlungenNode.Nodes["nichtGesendet"]!.Tag = new AuszahlungNodeInfo(_zahlungsausgangslisteControl, filter =>
            {
                filter.Status = ZahlungsausgangFilter.Ausgangsstatus.NichtGesendet;
            });
            auszahlungenNode.Nodes["gesendet"]!.Tag = new AuszahlungNodeInfo(_zahlungsausgangslisteControl, filter =>
            {
                // The "gesendet" node filters for Zugestellt.
                filter.Status = ZahlungsausgangFilter.Ausgangsstatus.Zugestellt;
            });
            auszahlungenNode.Nodes["fehlerhaft"]!.Tag = new AuszahlungNodeInfo(_zahlungsausgangslisteControl, filter =>
            {
                filter.Status = ZahlungsausgangFilter.Ausgangsstatus.Fehlerhaft;
            });
        }

        var zugewieseneZahlungenNode = this.tvBereiche.Nodes["zugewieseneZahlungen"]!;
        // Assigned payments have no rights check and no filter, so this node is set
        // unconditionally.
        zugewieseneZahlungenNode.Tag = new ZahlungsListeNodeInfo(_zahlungslisteControl);

        this.tvBereiche.ExpandAll();

        // Nodes[0] is "kontobewegungen". Its first child, "nichtZugewiesen", is selected when
        // children exist; after they were removed for lack of rights, the top node itself is
        // selected.
        if (this.tvBereiche.Nodes[0].Nodes.Count > 0)
        {
            tvBereiche.SelectedNode = tvBereiche.Nodes[0].Nodes[0];
        }
        else
        {
            tvBereiche.SelectedNode = tvBereiche.Nodes[0];
        }
    }

    /// <summary>
    /// Hosts the control the tree view reports for the new node, then reloads the data of the two
    /// filtered lists; the assigned-payments list and the missing-rights control are not refreshed
    /// here.
    /// </summary>
    private void tvBereiche_DetailsControlChanged(object? sender, MasterDetailTreeViewEventArgs e)
    {
        DetailsControl = e.DetailsControl;

        switch (DetailsControl)
        {
            case UmsatzlisteControl umsatzlisteControl:
                umsatzlisteControl.DataSource?.Refresh();
                break;
            case ZahlungsausgangslisteControl zahlungsausgangslisteControl:
                zahlungsausgangslisteControl.DataSource?.Refresh();
                break;
        }
    }

    /// <summary>
    /// Reconciles all accounts in one run without a period; it returns without firing only when
    /// there is no data source or Konten is null, so an empty list still fires.
    /// </summary>
    private void sbAbgleichStarten_Click(object sender, EventArgs e)
    {
        var konten = DataSource?.Konten;
        if (konten is null)
        {
            return;
        }
        _actKontoAbgleichen.Fire(new ZahlungsabgleichStartenParameter() { Konten = konten.ToList() });
    }

    private void cmsAbgleichen_Opening(object sender, CancelEventArgs e)
    {
        RefreshAbgleichenButton();
    }

    /// <summary>
    /// Walks the whole control tree depth-first. For each SplitContainer child it rescales that
    /// container, chosen as the more specific overload, and then searches both panels for nested
    /// ones.
    /// </summary>
    private void FixScalingForSplitContainers(Control c)
    {
        // 1) Eigene Kinder zuerst
        foreach (Control child in c.Controls)
        {
            if (child is SplitContainer sc)
            {
                // 2) Dann Kinder des SplitContainers
                FixScalingForSplitContainers(sc);

                FixScalingForSplitContainers(sc.Panel1);
                FixScalingForSplitContainers(sc.Panel2);
            }
            else
            {
                FixScalingForSplitContainers(child);
            }
        }
    }

    /// <summary>
    /// Rescales a splitter along its orientation by the DPI factor, keeping the fixed panel's size.
    /// At 150 % scaling, LogicalToDeviceUnits turns 100 into 150, so the factor is 1.5.
    /// </summary>
    private void FixScalingForSplitContainers(SplitContainer sp)
    {
        Size logical = this.LogicalToDeviceUnits(new Size(100, 100));
        double factor = sp.Orientation == Orientation.Vertical ? logical.Width / 100.0 : logical.Height / 100.0;

        switch (sp.FixedPanel)
        {
            case FixedPanel.Panel1:
                // With Panel1 fixed, the distance is scaled directly: 229 × 1.5 = 343.5, which
                // Math.Round turns into 344.
                sp.SplitterDistance = (int)Math.Round(sp.SplitterDistance * factor);
                break;
            case FixedPanel.Panel2:
                // With Panel2 fixed, the splitter moves left or up by the amount Panel2 must grow:
                // a 400-pixel Panel2 becomes 600, so SplitterDistance drops by 200.
                int size = sp.Orientation == Orientation.Vertical ? sp.Panel2.ClientSize.Width : sp.Panel2.ClientSize.Height;
                int newsize = (int)(size * factor);
                sp.SplitterDistance -= newsize - size;
                break;
        }
    }

    private void LocalizeBereicheTreeView()
    {
        LocalizeBereicheTreeView(tvBereiche.Nodes);
    }

    /// <summary>
    /// Sets localized texts by node name at every depth; nodes whose names match no case keep the
    /// text they already have.
    /// </summary>
    private void LocalizeBereicheTreeView(TreeNodeCollection nodes)
    {
        foreach (TreeNode node in nodes)
        {
            switch (node.Name)
            {
                case "nichtZugewiesen":
                    node.Text = Resources.ZahlungResources.ZahlungsverwaltungForms_TreeViewNode_Text_NichtZugewiesen;
                    break;
                case "vollstaendigZugewiesen":
                    node.Text = Resources.ZahlungResources.ZahlungsverwaltungForms_TreeViewNode_Text_VollstaendigZugewiesen;
                    break;
                case "teilweiseZugewiesen":
                    node.Text = Resources.ZahlungResources.ZahlungsverwaltungForms_TreeViewNode_Text_TeilweiseZugewiesen;
                    break;
                case "schwebend":
                    node.Text = Resources.ZahlungResources.ZahlungsverwaltungForms_TreeViewNode_Text_Schwebend;
                    break;
                case "fehlerhaft_abgebrochen":
                    node.Text = Resources.ZahlungResources.ZahlungsverwaltungForms_TreeViewNode_Text_FehlerhaftOderAbgebrochen;
                    break;
                case "ausgeblendet":
                    node.Text = Resources.ZahlungResources.ZahlungsverwaltungForms_TreeViewNode_Text_Ausgeblendet;
                    break;

                case "kontobewegungen":
                    node.Text = Resources.ZahlungResources.ZahlungsverwaltungForms_TreeViewNode_Text_Kontobewegungen;
                    node.ToolTipText = Resources.ZahlungResources.ZahlungsverwaltungForms_TreeViewNode_Tooltip_Kontobewegungen;
                    break;
                case "nichtGesendet":
                    node.Text = Resources.ZahlungResources.ZahlungsverwaltungForms_TreeViewNode_Text_NichtGesendet;
                    break;
                case "gesendet":
                    node.Text = Resources.ZahlungResources.ZahlungsverwaltungForms_TreeViewNode_Text_Gesendet;
                    break;
                case "fehlerhaft":
                    node.Text = Resources.ZahlungResources.ZahlungsverwaltungForms_TreeViewNode_Text_Fehlerhaft;
                    break;
                case "auszahlungen":
                    node.Text = Resources.ZahlungResources.ZahlungsverwaltungForms_TreeViewNode_Text_Ausgangszahlungen;
                    node.ToolTipText = Resources.ZahlungResources.ZahlungsverwaltungForms_TreeViewNode_Tooltip_Ausgangszahlungen;
                    break;
                case "zugewieseneZahlungen":
                    node.Text = Resources.ZahlungResources.ZahlungsverwaltungForms_TreeViewNode_Text_ZugewieseneZahlungen;
                    node.ToolTipText = Resources.ZahlungResources.ZahlungsverwaltungForms_TreeViewNode_Tooltip_ZugewieseneZahlungen;
                    break;
            }

            LocalizeBereicheTreeView(node.Nodes);
        }
    }

    /// <summary>
    /// Scaling runs once the form is shown, when the container sizes and the device DPI are in
    /// effect.
    /// </summary>
    protected override void OnShown(EventArgs e)
    {
        base.OnShown(e);
        FixScalingForSplitContainers(this);
    }

    /// <summary>
    /// Also called from the constructor, so the button, the form title and the node texts come from
    /// the resource strings rather than the designer literals.
    /// </summary>
    public void InitializeLocalizations()
    {
        this.btnLogbuchEinsehen.Text = Resources.ZahlungResources.ZahlungsverwaltungForm_Button_Logbuch;
        base.Text = Resources.ZahlungResources.ZahlungsverwaltungForm_String_Text_ZahlungsverwaltungForm;
        LocalizeBereicheTreeView();
    }

    /// <summary>
    /// Shows the shared missing-rights control labelled with the area name given when the node was
    /// tagged.
    /// </summary>
    private class KeineRechteNodeInfo : IMasterDetailTreeViewNodeInfo
    {
        private readonly string _bereich;
        private readonly FehlendeRechteControl _control;

        public KeineRechteNodeInfo(FehlendeRechteControl control, string bereich)
        {
            this._control = control;
            _bereich = bereich;
        }

        public Control GetControl()
        {
            // Because the control is shared, Bereich is set on every call, so it names the area of
            // the node being shown.
            _control.Bereich = _bereich;
            return _control;
        }
    }

    /// <summary>
    /// Registers the node icons under the keys that the tree nodes reference through ImageKey.
    /// Nodes without a key use index 0, the "umsätze" image. Skipped in design mode.
    /// </summary>
    private void InitializetvIcons()
    {
        if (!DesignMode)
        {
            this.tvIcons.ImageSize = new Size(20, 20);
            this.tvIcons.ColorDepth = ColorDepth.Depth32Bit;
            this.tvIcons.Images.Add("umsätze", Properties.Resources.ZahlungsverwaltungForm_tvIcons_0);
            this.tvIcons.Images.Add("ausgangszahlungen", Properties.Resources.ZahlungsverwaltungForm_tvIcons_1);
            this.tvIcons.Images.Add("zugewieseneZahlungen", Properties.Resources.ZahlungsverwaltungForm_tvIcons_2);
            this.tvIcons.Images.Add("konten", Properties.Resources.ZahlungsverwaltungForm_tvIcons_3);
            this.tvIcons.Images.Add("bank", Properties.Resources.ZahlungsverwaltungForm_tvIcons_4);
            this.tvIcons.Images.Add("csv", Properties.Resources.ZahlungsverwaltungForm_tvIcons_5);
            this.tvIcons.Images.Add("paypal", Properties.Resources.ZahlungsverwaltungForm_tvIcons_6);
        }
    }

    /// <summary>
    /// The four detail controls are disposed explicitly, because only one at a time sits in the
    /// control tree and the others would not be disposed with the form.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }
        if (disposing)
        {
            _fehlendeRechteControl.Dispose();
            _umsatzlisteControl.Dispose();
            _zahlungsausgangslisteControl.Dispose();
            _zahlungslisteControl.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// Builds the fixed node hierarchy. The node Names set here are the keys that RefreshTree and
    /// LocalizeBereicheTreeView look up.
    /// </summary>
    private void InitializeComponent()
    {
        this.components = new Container();
        TreeNode treeNode1 = new TreeNode("Nicht zugewiesen");
        TreeNode treeNode2 = new TreeNode("Vollständig zugewiesen");
        TreeNode treeNode3 = new TreeNode("Teilweise zugewiesen");
        TreeNode treeNode4 = new TreeNode("Schwebend");
        TreeNode treeNode5 = new TreeNode("Fehlerhaft / Abgebrochen");
        TreeNode treeNode6 = new TreeNode("Ausgeblendet");
        TreeNode treeNode7 = new TreeNode("Kontobewegungen", new TreeNode[] { treeNode1, treeNode2, treeNode3, treeNode4, treeNode5, treeNode6 });
        TreeNode treeNode8 = new TreeNode("Nicht gesendet");
        TreeNode treeNode9 = new TreeNode("Gesendet");
        TreeNode treeNode10 = new TreeNode("Fehlerhaft");
        TreeNode treeNode11 = new TreeNode("Auszahlungen", new TreeNode[] { treeNode8, treeNode9, treeNode10 });
        TreeNode treeNode12 = new TreeNode("Zugewiesene Zahlungen");
        this.spMain = new SplitContainer();
        this.tlpTree = new TableLayoutPanel();
        this.cmsAbgleichen = new ContextMenuStrip(this.components);
        this.tvIcons = new ImageList(this.components);
        this.btnLogbuchEinsehen = new Button();
        this.pnlClient = new Panel();
        this.sbAbgleichStarten = new SplitButton(this.components);
        this.tvBereiche = new MasterDetailTreeView();
        ((ISupportInitialize)this.spMain).BeginInit();
        this.spMain.Panel1.SuspendLayout();
        this.spMain.Panel2.SuspendLayout();
        this.spMain.SuspendLayout();
        this.tlpTree.SuspendLayout();
        this.SuspendLayout();
        // 
        // spMain
        // 
        this.spMain.Dock = DockStyle.Fill;
        this.spMain.FixedPanel = FixedPanel.Panel1;
        this.spMain.Location = new Point(0, 0);
        this.spMain.Name = "spMain";
        this.spMain.Panel1.Controls.Add(this.tlpTree);
        this.spMain.Panel2.Controls.Add(this.pnlClient);
        this.spMain.Size = new Size(847, 531);
        this.spMain.SplitterDistance = 229;
        this.spMain.TabIndex = 0;
        // 
        // tlpTree
        // 
        this.tlpTree.AutoSize = true;
        this.tlpTree.ColumnCount = 1;
        this.tlpTree.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
        this.tlpTree.Controls.Add(this.sbAbgleichStarten, 0, 1);
        this.tlpTree.Controls.Add(this.tvBereiche, 0, 0);
        this.tlpTree.Controls.Add(this.btnLogbuchEinsehen, 0, 2);
        this.tlpTree.Dock = DockStyle.Fill;
        this.tlpTree.Location = new Point(0, 0);
        this.tlpTree.Margin = new Padding(0);
        this.tlpTree.Name = "tlpTree";
        this.tlpTree.RowCount = 4;
        this.tlpTree.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
        this.tlpTree.RowStyles.Add(new RowStyle());
        this.tlpTree.RowStyles.Add(new RowStyle());
        this.tlpTree.RowStyles.Add(new RowStyle());
        this.tlpTree.Size = new Size(229, 531);
        this.tlpTree.TabIndex = 0;
        // 
        // cmsAbgleichen
        // 
        this.cmsAbgleichen.ImageScalingSize = new Size(20, 20);
        this.cmsAbgleichen.Name = "cmsLogbuch";
        this.cmsAbgleichen.Size = new Size(61, 4);
        this.cmsAbgleichen.Opening += this.cmsAbgleichen_Opening;
        // 
        // tvIcons
        // 
        this.tvIcons.TransparentColor = Color.Transparent;
        // 
        // btnLogbuchEinsehen
        // 
        this.btnLogbuchEinsehen.AutoSize = true;
        this.btnLogbuchEinsehen.Dock = DockStyle.Fill;
        this.btnLogbuchEinsehen.Location = new Point(3, 502);
        this.btnLogbuchEinsehen.Name = "btnLogbuchEinsehen";
        this.btnLogbuchEinsehen.Size = new Size(223, 26);
        this.btnLogbuchEinsehen.TabIndex = 2;
        this.btnLogbuchEinsehen.Text = "&Logbuch einsehen…";
        this.btnLogbuchEinsehen.UseVisualStyleBackColor = true;
        // 
        // pnlClient
        // 
        this.pnlClient.AutoSize = true;
        this.pnlClient.Dock = DockStyle.Fill;
        this.pnlClient.Location = new Point(0, 0);
        this.pnlClient.Margin = new Padding(0);
        this.pnlClient.Name = "pnlClient";
        this.pnlClient.Size = new Size(614, 531);
        this.pnlClient.TabIndex = 2;
        // 
        // sbAbgleichStarten
        // 
        this.sbAbgleichStarten.AutoSize = true;
        this.sbAbgleichStarten.ContextMenuStrip = this.cmsAbgleichen;
        this.sbAbgleichStarten.Dock = DockStyle.Fill;
        this.sbAbgleichStarten.Location = new Point(2, 471);
        this.sbAbgleichStarten.Margin = new Padding(2);
        this.sbAbgleichStarten.Name = "sbAbgleichStarten";
        this.sbAbgleichStarten.Size = new Size(225, 26);
        this.sbAbgleichStarten.SplitMenuStrip = this.cmsAbgleichen;
        this.sbAbgleichStarten.TabIndex = 7;
        this.sbAbgleichStarten.Text = "Abgleich starten";
        this.sbAbgleichStarten.UseVisualStyleBackColor = true;
        this.sbAbgleichStarten.Click += this.sbAbgleichStarten_Click;
        // 
        // tvBereiche
        // 
        this.tvBereiche.Dock = DockStyle.Fill;
        this.tvBereiche.ImageIndex = 0;
        this.tvBereiche.ImageList = this.tvIcons;
        this.tvBereiche.Location = new Point(3, 3);
        this.tvBereiche.Name = "tvBereiche";
        this.tvBereiche.ShowNodeToolTips = true;
        treeNode1.Name = "nichtZugewiesen";
        treeNode1.Text = "Nicht zugewiesen";
        treeNode2.ImageKey = "zugewieseneZahlungen";
        treeNode2.Name = "vollstaendigZugewiesen";
        treeNode2.SelectedImageKey = "zugewieseneZahlungen";
        treeNode2.Text = "Vollständig zugewiesen";
        treeNode3.Name = "teilweiseZugewiesen";
        treeNode3.Text = "Teilweise zugewiesen";
        treeNode4.Name = "schwebend";
        treeNode4.Text = "Schwebend";
        treeNode5.Name = "fehlerhaft_abgebrochen";
        treeNode5.Text = "Fehlerhaft / Abgebrochen";
        treeNode6.Name = "ausgeblendet";
        treeNode6.Text = "Ausgeblendet";
        treeNode7.ImageKey = "umsätze";
        treeNode7.Name = "kontobewegungen";
        treeNode7.Text = "Kontobewegungen";
        treeNode7.ToolTipText = "Zeigt alle Kontobewegungen auf allen Konten an.";
        treeNode8.ImageKey = "ausgangszahlungen";
        treeNode8.Name = "nichtGesendet";
        treeNode8.SelectedImageKey = "ausgangszahlungen";
        treeNode8.Text = "Nicht gesendet";
        treeNode9.ImageKey = "ausgangszahlungen";
        treeNode9.Name = "gesendet";
        treeNode9.SelectedImageKey = "ausgangszahlungen";
        treeNode9.Text = "Gesendet";
        treeNode10.ImageKey = "ausgangszahlungen";
        treeNode10.Name = "fehlerhaft";
        treeNode10.SelectedImageKey = "ausgangszahlungen";
        treeNode10.Text = "Fehlerhaft";
        treeNode11.ImageKey = "ausgangszahlungen";
        treeNode11.Name = "auszahlungen";
        treeNode11.SelectedImageKey = "ausgangszahlungen";
        treeNode11.Text = "Auszahlungen";
        treeNode12.ImageKey = "zugewieseneZahlungen";
        treeNode12.Name = "zugewieseneZahlungen";
        treeNode12.SelectedImageKey = "zugewieseneZahlungen";
        treeNode12.Text = "Zugewiesene Zahlungen";
        this.tvBereiche.Nodes.AddRange(new TreeNode[] { treeNode7, treeNode11, treeNode12 });
        this.tvBereiche.SelectedImageIndex = 0;
        this.tvBereiche.Size = new Size(223, 463);
        this.tvBereiche.TabIndex = 1;
        this.tvBereiche.DetailsControlChanged += this.tvBereiche_DetailsControlChanged;
        // 
        // ZahlungsverwaltungForm
        // 
        this.AutoScaleDimensions = new SizeF(6F, 13F);
        this.AutoScaleMode = AutoScaleMode.Font;
        this.ClientSize = new Size(847, 531);
        this.Controls.Add(this.spMain);
        this.FormBorderStyle = FormBorderStyle.None;
        this.Name = "ZahlungsverwaltungForm";
        this.Text = "ZahlungsverwaltungForm";
        this.spMain.Panel1.ResumeLayout(false);
        this.spMain.Panel1.PerformLayout();
        this.spMain.Panel2.ResumeLayout(false);
        this.spMain.Panel2.PerformLayout();
        ((ISupportInitialize)this.spMain).EndInit();
        this.spMain.ResumeLayout(false);
        this.tlpTree.ResumeLayout(false);
        this.tlpTree.PerformLayout();
        this.ResumeLayout(false);
    }

    /// <summary>
    /// Tag for turnover nodes; GetControl applies this node's status filter to the shared list's
    /// filter and returns the list control.
    /// </summary>
    private sealed class KontobewegungNodeInfo : IMasterDetailTreeViewNodeInfo
    {
        private readonly UmsatzlisteControl _control;
        private readonly Action<UmsatzFilter>                 _filter;

        public KontobewegungNodeInfo(UmsatzlisteControl control, Action<UmsatzFilter> filter)
        {
            this._control = control;
            _filter = filter;
        }

        public Control GetControl()
        {
            // Without a data source there is no filter to set, so the control is returned
            // unchanged.
            if (_control.DataSource is null)
            {
                return _control;
            }

            // Suspends the filter while the setter runs so the change is applied as one step. The
            // original state is restored only when this call did the suspending, so an outer
            // suspension stays in force.
            bool suspended = _control.DataSource.Filter.Suspended;
            if (!suspended)
            {
                _control.DataSource.Filter.Suspended = true;
            }
            // A null setter leaves the filter as it is.
            _filter?.Invoke(_control.DataSource.Filter);
            if (!suspended)
            {
                _control.DataSource.Filter.Suspended = false;
            }
            return _control;
        }
    }

    /// <summary>
    /// Same pattern as KontobewegungNodeInfo, for the outgoing-payment list and its status filter.
    /// </summary>
    private sealed class AuszahlungNodeInfo : IMasterDetailTreeViewNodeInfo
    {
        private readonly ZahlungsausgangslisteControl       _control;
        private readonly Action<ZahlungsausgangFilter>      _filter;

        public AuszahlungNodeInfo(ZahlungsausgangslisteControl control, Action<ZahlungsausgangFilter> filter)
        {
            this._control = control;
            _filter = filter;
        }

        public Control GetControl()
        {
            if (_control.DataSource is null)
            {
                return _control;
            }

            // Suspends and restores the filter only when it was not already suspended, as for the
            // turnover list.
            bool suspended = _control.DataSource.Filter.Suspended;
            if (!suspended)
            {
                _control.DataSource.Filter.Suspended = true;
            }
            _filter?.Invoke(_control.DataSource.Filter);
            if (!suspended)
            {
                _control.DataSource.Filter.Suspended = false;
            }
            return _control;
        }
    }

    /// <summary>
    /// Tag for the assigned-payments node; it applies no filter and always returns the same list
    /// control.
    /// </summary>
    private sealed class ZahlungsListeNodeInfo : IMasterDetailTreeViewNodeInfo
    {
        private readonly ZahlungslisteControl _control;

        public ZahlungsListeNodeInfo(ZahlungslisteControl control)
        {
            this._control = control;
        }

        public Control GetControl()
        {
            return _control;
        }
    }
}
