using System;
using System.Collections.Generic;
using System.Windows.Forms;
using talteNor.Actions;
using prireTec;
using melveFen.Forms.Umlagerung.Controller;
using melveFen.Models.MVCModels.Umlagerung;
using R = melveFen.Forms.Umlagerung.Resources.UmlagerungenResources;

namespace melveFen.Forms.Umlagerung.Uebersicht;

/// <summary>
/// The warehouse area's window (<see cref="LagerverwaltungController"/>): the overviews' tree on the left, the transfer
/// list on the right. It is in no file of the first commit; it is written on its base from the controller's uses, the
/// list's actions passed on, the tree from its texts in UmlagerungenResources. The fulfilment network adds its nodes
/// through <see cref="ITreeHost"/>.
/// </summary>
public class UmlagerungsÜbersichtForm : UmlagerungsÜbersichtFormBase, ITreeHost
{
    private readonly SplitContainer _splitContainer = new SplitContainer { Dock = DockStyle.Fill, FixedPanel = FixedPanel.Panel1, SplitterDistance = 200 };
    private readonly TreeView _treeView = new TreeView { Dock = DockStyle.Fill, FullRowSelect = true, HideSelection = false, ItemHeight = 30, ShowNodeToolTips = true };

    public UmlagerungsÜbersichtForm()
    {
        Text = R.UmlagerungsÜbersichtForm_InitializeComponent_Umlagerungsübersicht;
        UmlagerungDataListView = new UmlagerungDataListView { Dock = DockStyle.Fill };
        // The texts are the form's own (UmlagerungenResources); a parent node shows all of its transfers.
        _treeView.Nodes.Add(ModeNode(R.UmlagerungsÜbersichtForm_InitializeComponent_Ausgehende_Umlagerungen, UmlagerungUebersichtMode.AusgehendeUmlagerungenAlle,
            R.UmlagerungsÜbersichtForm_InitializeComponent_Übersicht_aller_ausgehenden_Umlagerungen,
            ModeNode(R.UmlagerungsÜbersichtForm_InitializeComponent_Lieferbar, UmlagerungUebersichtMode.AusgehendeUmlagerungenKomplettLieferbar),
            ModeNode(R.UmlagerungsÜbersichtForm_InitializeComponent_Teillieferbar, UmlagerungUebersichtMode.AusgehendeUmlagerungenTeillieferbar),
            ModeNode(R.UmlagerungsÜbersichtForm_InitializeComponent_Nicht_lieferbar, UmlagerungUebersichtMode.AusgehendeUmlagerungenNichtLieferbar),
            ModeNode(R.UmlagerungsÜbersichtForm_InitializeComponent_AufPickliste, UmlagerungUebersichtMode.AusgehendeUmlagerungenAufPickliste),
            ModeNode(R.UmlagerungsÜbersichtForm_InitializeComponent_Versendet, UmlagerungUebersichtMode.AusgehendeUmlagerungenVersendet)));
        _treeView.Nodes.Add(ModeNode(R.UmlagerungsÜbersichtForm_InitializeComponent_Eingehende_Umlagerungen, UmlagerungUebersichtMode.EingehendeUmlagerungenAlle,
            R.UmlagerungsÜbersichtForm_InitializeComponent_Übersicht_aller_eingehenden_Umlagerungen,
            ModeNode(R.UmlagerungsÜbersichtForm_InitializeComponent_In_Bearbeitung, UmlagerungUebersichtMode.EingehendeUmlagerungenOffen),
            ModeNode(R.UmlagerungsÜbersichtForm_InitializeComponent_Noch_nicht_versendet, UmlagerungUebersichtMode.EingehendeUmlagerungenNichtversendet),
            ModeNode(R.UmlagerungsÜbersichtForm_InitializeComponent_Teilgeliefert, UmlagerungUebersichtMode.EingehendeUmlagerungenTeilgeliefert),
            ModeNode(R.UmlagerungsÜbersichtForm_InitializeComponent_Abgeschlossen, UmlagerungUebersichtMode.EingehendeUmlagerungenAbgeschlossen)));
        _treeView.Nodes.Add(ModeNode(R.UmlagerungsÜbersichtForm_InitializeComponent_Ware_im_Streckenlager, UmlagerungUebersichtMode.StreckenlagerWare));
        _treeView.Nodes.Add(ModeNode(R.UmlagerungsÜbersichtForm_InitializeComponent_Picklisten, UmlagerungUebersichtMode.Picklisten,
            R.UmlagerungsÜbersichtForm_InitializeComponent_Übersicht_aller_Wawi_Picklisten));
        _treeView.ExpandAll();
        // A node that carries a mode switches the overview; the fulfilment network's nodes carry none.
        _treeView.AfterSelect += (sender, e) =>
        {
            if (e.Node.Tag is UmlagerungUebersichtMode mode)
            {
                ActionSwitchUmlagerungUebersichtMode.Fire(mode);
            }
        };
        _splitContainer.Panel1.Controls.Add(_treeView);
        _splitContainer.Panel2.Controls.Add(UmlagerungDataListView);
        Controls.Add(_splitContainer);
        AllSerializalbeControls.Add(_splitContainer);
    }

    public cylatroAction<UmlagerungUebersichtMode> ActionSwitchUmlagerungUebersichtMode { get; } = cylatroActionFactory.ForAnyArguments<UmlagerungUebersichtMode>();
    public cylatroAction<cylatroObject> ActionCurrentParentItemChanged => UmlagerungDataListView.ActionCurrentParentItemChanged;
    public SimpleAction ActionWarenlagerEingang => UmlagerungDataListView.ActionWarenlagerEingang;
    public SimpleAction ActionRequestDeleteUmlagerung => UmlagerungDataListView.ActionRequestDeleteUmlagerung;
    public cylatroAction<int> ActionRequestOpenUmlagerung => UmlagerungDataListView.ActionRequestOpenUmlagerung;
    public cylatroAction<int> ActionRequestOpenVersandinfo => UmlagerungDataListView.ActionRequestOpenVersandinfo;
    public cylatroAction<int> ActionRequestAbschließenUmlagerung => UmlagerungDataListView.ActionRequestAbschließenUmlagerung;
    public cylatroAction<int> ActionRequestAbschließenWarenausgang => UmlagerungDataListView.ActionRequestAbschließenWarenausgang;
    public cylatroAction<int> ActionPicklisteAusliefern => UmlagerungDataListView.ActionPicklisteAusliefern;
    public cylatroAction<int> ActionFbaUmlagerungStatusUpdateOnRun => UmlagerungDataListView.ActionFbaUmlagerungStatusUpdateOnRun;
    public cylatroAction<Tuple<int, int>> ActionRequestChangePrioUmlagerung => UmlagerungDataListView.ActionRequestChangePrioUmlagerung;
    public cylatroAction<Tuple<int, int>> ActionRequestKorrekturbuchungSelected => UmlagerungDataListView.ActionRequestKorrekturbuchungSelected;
    public cylatroAction<Tuple<int, int>> ActionRequestKorrekturbuchungSelectedPos => UmlagerungDataListView.ActionRequestKorrekturbuchungSelectedPos;
    public cylatroAction<Tuple<int, int>> ActionPicklistePacktisch => UmlagerungDataListView.ActionPicklistePacktisch;
    public cylatroAction<Tuple<int, bool>> ActionRequestSperrenUmlagerung => UmlagerungDataListView.ActionRequestSperrenUmlagerung;
    public cylatroAction<Tuple<int, bool>> ActionRequestVorkommUmlagerung => UmlagerungDataListView.ActionRequestVorkommUmlagerung;
    public cylatroAction<Tuple<int, bool>> ActionRequestTeilliefernUmlagerung => UmlagerungDataListView.ActionRequestTeilliefernUmlagerung;
    public cylatroAction<UmlagerungAuslieferungsObjekt> ActionAuftragPicken => UmlagerungDataListView.ActionAuftragPicken;
    public cylatroAction<UmlagerungAuslieferungsObjekt> ActionAuftragAusliefern => UmlagerungDataListView.ActionAuftragAusliefern;
    public cylatroAction<List<int>> ActionAufEinkaufslisteSetzen => UmlagerungDataListView.ActionAufEinkaufslisteSetzen;

    /// <summary>The overview's model, shared with the list.</summary>
    internal IUmlagerungUebersichtModel Model
    {
        get => UmlagerungDataListView.Model;
        set => UmlagerungDataListView.Model = value;
    }

    public void RefreshView() => UmlagerungDataListView.RefreshVisibleData();

    public void AddNode(TreeNode node) => _treeView.Nodes.Add(node);

    public void RegisterSerializableControl(Control control) => AllSerializalbeControls.Add(control);

    private static TreeNode ModeNode(string text, UmlagerungUebersichtMode mode, params TreeNode[] children)
    {
        return new TreeNode(text, children) { Name = mode.ToString(), Tag = mode };
    }

    private static TreeNode ModeNode(string text, UmlagerungUebersichtMode mode, string toolTip, params TreeNode[] children)
    {
        var node = ModeNode(text, mode, children);
        node.ToolTipText = toolTip;
        return node;
    }
}
