using System;
using System.Collections.Generic;
using System.Windows.Forms;
using talteNor.Actions;
using melveFen.Forms.Umlagerung.Controller;

namespace melveFen.Forms.Umlagerung.Uebersicht;

/// <summary>
/// The members of the warehouse area's window (<see cref="LagerverwaltungController"/>) that the first commit's
/// overview (UmlagerungsUebersicht.cs: its tree, list and first actions) lacks: the list's other actions passed on,
/// the refresh, and the fulfilment network's nodes (<see cref="ITreeHost"/>). Written from the controller's uses.
/// </summary>
public partial class UmlagerungsÜbersichtForm : ITreeHost
{
    public cylatroAction<int> ActionRequestOpenVersandinfo => rUmlagerungListView.ActionRequestOpenVersandinfo;
    public cylatroAction<int> ActionRequestAbschließenUmlagerung => rUmlagerungListView.ActionRequestAbschließenUmlagerung;
    public cylatroAction<int> ActionRequestAbschließenWarenausgang => rUmlagerungListView.ActionRequestAbschließenWarenausgang;
    public cylatroAction<int> ActionPicklisteAusliefern => rUmlagerungListView.ActionPicklisteAusliefern;
    public cylatroAction<int> ActionFbaUmlagerungStatusUpdateOnRun => rUmlagerungListView.ActionFbaUmlagerungStatusUpdateOnRun;
    public cylatroAction<Tuple<int, int>> ActionRequestChangePrioUmlagerung => rUmlagerungListView.ActionRequestChangePrioUmlagerung;
    public cylatroAction<Tuple<int, int>> ActionRequestKorrekturbuchungSelected => rUmlagerungListView.ActionRequestKorrekturbuchungSelected;
    public cylatroAction<Tuple<int, int>> ActionRequestKorrekturbuchungSelectedPos => rUmlagerungListView.ActionRequestKorrekturbuchungSelectedPos;
    public cylatroAction<Tuple<int, int>> ActionPicklistePacktisch => rUmlagerungListView.ActionPicklistePacktisch;
    public cylatroAction<Tuple<int, bool>> ActionRequestSperrenUmlagerung => rUmlagerungListView.ActionRequestSperrenUmlagerung;
    public cylatroAction<Tuple<int, bool>> ActionRequestVorkommUmlagerung => rUmlagerungListView.ActionRequestVorkommUmlagerung;
    public cylatroAction<Tuple<int, bool>> ActionRequestTeilliefernUmlagerung => rUmlagerungListView.ActionRequestTeilliefernUmlagerung;
    public cylatroAction<UmlagerungAuslieferungsObjekt> ActionAuftragPicken => rUmlagerungListView.ActionAuftragPicken;
    public cylatroAction<UmlagerungAuslieferungsObjekt> ActionAuftragAusliefern => rUmlagerungListView.ActionAuftragAusliefern;
    public cylatroAction<List<int>> ActionAufEinkaufslisteSetzen => rUmlagerungListView.ActionAufEinkaufslisteSetzen;

    /// <summary>Reloads both lists (the controller's refresh after an action).</summary>
    public void RefreshView() => RefreshAllListViews();

    public void AddNode(TreeNode node) => rTreeView.Nodes.Add(node);

    public void RegisterSerializableControl(Control control) => AllSerializalbeControls.Add(control);
}
