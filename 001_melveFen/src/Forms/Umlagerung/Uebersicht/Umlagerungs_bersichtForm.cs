using System;
using System.Collections.Generic;
using System.Windows.Forms;
using talteNor.Actions;
using prireTec;
using melveFen.Forms.Umlagerung.Controller;
using melveFen.Models.MVCModels.Umlagerung;

namespace melveFen.Forms.Umlagerung.Uebersicht;

/// <summary>
/// The warehouse area's window (<see cref="LagerverwaltungController"/>): the overviews' tree on the left, the transfer
/// list on the right. It is in no file of the first commit; it is written on its base from the controller's uses, the
/// list's actions passed on, the tree as the older <see cref="UmlagerungsUebersicht"/> has it. The fulfilment network
/// adds its nodes through <see cref="ITreeHost"/>.
/// </summary>
public class UmlagerungsÜbersichtForm : UmlagerungsÜbersichtFormBase, ITreeHost
{
    private readonly SplitContainer _splitContainer = new SplitContainer { Dock = DockStyle.Fill, FixedPanel = FixedPanel.Panel1, SplitterDistance = 200 };
    private readonly TreeView _treeView = new TreeView { Dock = DockStyle.Fill, FullRowSelect = true, HideSelection = false, ItemHeight = 30 };

    public UmlagerungsÜbersichtForm()
    {
        Text = "Lagerverwaltung";
        UmlagerungDataListView = new UmlagerungDataListView { Dock = DockStyle.Fill };
        _treeView.Nodes.Add(ModeNode("Ausgehende Umlagerungen", UmlagerungUebersichtMode.AusgehendeUmlagerungenKomplettLieferbar,
            ModeNode("Komplett lieferbar", UmlagerungUebersichtMode.AusgehendeUmlagerungenKomplettLieferbar),
            ModeNode("Teillieferbar", UmlagerungUebersichtMode.AusgehendeUmlagerungenTeillieferbar),
            ModeNode("Nicht lieferbar", UmlagerungUebersichtMode.AusgehendeUmlagerungenNichtLieferbar),
            ModeNode("Versendet", UmlagerungUebersichtMode.AusgehendeUmlagerungenVersendet)));
        _treeView.Nodes.Add(ModeNode("Eingehende Umlagerungen", UmlagerungUebersichtMode.EingehendeUmlagerungenOffen,
            ModeNode("Offen", UmlagerungUebersichtMode.EingehendeUmlagerungenOffen),
            ModeNode("Nicht versendet", UmlagerungUebersichtMode.EingehendeUmlagerungenNichtversendet),
            ModeNode("Teilgeliefert", UmlagerungUebersichtMode.EingehendeUmlagerungenTeilgeliefert),
            ModeNode("Abgeschlossen", UmlagerungUebersichtMode.EingehendeUmlagerungenAbgeschlossen)));
        _treeView.Nodes.Add(ModeNode("Streckenlager-Ware", UmlagerungUebersichtMode.StreckenlagerWare));
        _treeView.Nodes.Add(ModeNode("Picklisten", UmlagerungUebersichtMode.Picklisten));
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
}
