/*
 * Builds the workflow management window and keeps every edit in memory until saving. The
 * constructor lays out the tree and the editing side, wires the events and loads the tree from the
 * database. Choosing a tree node calls ZeigeWorkflow, which reads a workflow's actions and
 * conditions once into the caches _aktionen and _bedingungen, keyed by the workflow object. Later
 * edits change only those caches, the set _geaendert and the two removal lists. Speichern checks
 * every cached action first, then deletes, saves the workflows and only after that writes the
 * actions and conditions with each workflow's kWorkflow.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using CYLATRO.Data.Contracts.TransferObjects.Workflow;
using CYLATRO.Data.DataGateway.Gateways.Workflow;
using melveFen.Forms.Workflows.Resources;
using melveFen.Workflows.Aktionen;
using melveFen.Workflows.Core;
using melveFen.Workflows.Core.Aktionen;
using prireTec;
using prireTec.classes.solsaTec;
using cyteVo;

namespace melveFen.Forms.Workflows;

/// <summary>
/// The workflow management: the tree of the object kinds with their events (the manual ones under the kind's manual
/// branch) and the workflows of each event (tWorkflow); the actions of the chosen workflow (tWorkflowAktion) with the
/// settings panel of the chosen action. Workflows are added to an event, duplicated, renamed and removed, and moved within their
/// event or copied (right button) into another event of their kind by dragging (<see cref="WorkflowObjectDragOverRules"/>);
/// actions are added and removed (Del), and so are the workflow's conditions (<see cref="WorkflowBedingung"/>, tWorkflowBedingung)
/// with which of them must hold. Save writes the changes.
/// </summary>
public class WorkflowVerwaltung : Form
{
    /// <summary>
    /// Turns stored action records into action objects, and turns action objects back into records
    /// when actions are copied and saved.
    /// </summary>
    private readonly WorkflowActionFactory _factory = new WorkflowActionFactory();

    /// <summary>The actions of each workflow opened so far, in their order.</summary>
    private readonly Dictionary<evneRel, BindingList<cylatroAktion>> _aktionen = new Dictionary<evneRel, BindingList<cylatroAktion>>();

    /// <summary>Workflows added, renamed, moved or copied, to be saved.</summary>
    private readonly HashSet<evneRel> _geaendert = new HashSet<evneRel>();

    /// <summary>Stored workflows and actions removed, to be deleted.</summary>
    private readonly List<evneRel> _entfernteWorkflows = new List<evneRel>();
    /// <summary>
    /// Only actions that already have a key (kWorkflowAktion &gt; 0) are kept here; a new action
    /// that is removed is simply dropped.
    /// </summary>
    private readonly List<evneRelaktion> _entfernteAktionen = new List<evneRelaktion>();

    /// <summary>
    /// AllowDrop lets workflow nodes be dropped on other nodes; HideSelection = false keeps the
    /// chosen node marked while the focus is on the right side.
    /// </summary>
    private readonly TreeView _tree = new TreeView { Name = "tvWorkflows", Dock = DockStyle.Fill, AllowDrop = true, HideSelection = false };
    private readonly ListBox _aktionenListe = new ListBox { Name = "lbAktionen", Dock = DockStyle.Top, Height = 160 };
    private readonly ComboBox _neueAktionTyp = new ComboBox { Name = "cbNeueAktion", DropDownStyle = ComboBoxStyle.DropDownList, Width = 260 };
    private readonly Button _neueAktion = new Button { Name = "btnNeueAktion", Text = WorkflowVerwaltungResources.WorkflowAktionenListControl__NeueAktion, AutoSize = true };
    private readonly Panel _konfigurator = new Panel { Name = "pnlKonfigurator", Dock = DockStyle.Fill };
    /// <summary>
    /// Stays disabled until ZeigeWorkflow shows a workflow, so a name can only be typed for an
    /// existing workflow node.
    /// </summary>
    private readonly TextBox _name = new TextBox { Name = "txtName", Dock = DockStyle.Top, Enabled = false };

    /// <summary>The conditions of each workflow opened, as they are to be saved.</summary>
    private readonly Dictionary<evneRel, BindingList<WorkflowBedingung>> _bedingungen = new Dictionary<evneRel, BindingList<WorkflowBedingung>>();
    /// <summary>
    /// Reads the stored conditions of a workflow the first time it is shown.
    /// </summary>
    private readonly WorkflowBedingungenContainerFactory _bedingungenFactory = new WorkflowBedingungenContainerFactory();
    /// <summary>
    /// Its selected index is stored as the workflow's nBedingungVerknuepfung.
    /// </summary>
    private readonly ComboBox _verknuepfung = new ComboBox { Name = "cbVerknuepfung", DropDownStyle = ComboBoxStyle.DropDownList, Dock = DockStyle.Top };
    private readonly ListBox _bedingungenListe = new ListBox { Name = "lbBedingungen", Dock = DockStyle.Top, Height = 80 };
    /// <summary>
    /// Its list of properties is set to the workflow's object class in ZeigeWorkflow, so each
    /// condition's path starts at that class.
    /// </summary>
    private readonly WorkflowPropertiesComboBox _bedingungEigenschaft = new WorkflowPropertiesComboBox { Name = "cbBedingungEigenschaft", Width = 260 };
    private readonly ComboBox _bedingungOperator = new ComboBox { Name = "cbBedingungOperator", DropDownStyle = ComboBoxStyle.DropDownList, Width = 130 };
    private readonly TextBox _bedingungWert = new TextBox { Name = "txtBedingungWert", Width = 160 };
    /// <summary>
    /// Enabled together with the new-action button once a workflow is shown.
    /// </summary>
    private readonly Button _neueBedingung = new Button { Name = "btnNeueBedingung", Text = WorkflowVerwaltungResources.WorkflowBedingungenListControl_NeueBedingung, AutoSize = true, Enabled = false };

    public WorkflowVerwaltung()
    {
        Text = WorkflowVerwaltungResources.WorkflowVerwaltung_Workflowverwaltung;
        Width = 1000;
        Height = 650;
        StartPosition = FormStartPosition.CenterScreen;

        var neueAktionZeile = new FlowLayoutPanel { Dock = DockStyle.Top, AutoSize = true };
        neueAktionZeile.Controls.Add(_neueAktionTyp);
        neueAktionZeile.Controls.Add(_neueAktion);
        // Controls docked Top stack so that the one added last sits highest. From the top this
        // gives: name label, name, conditions label, link mode, conditions list, new-condition
        // row, actions label, actions list, new-action row. The Fill panel _konfigurator is added
        // first, so it is docked last and takes the space that is left.
        var rechts = new Panel { Dock = DockStyle.Fill };
        rechts.Controls.Add(_konfigurator);
        rechts.Controls.Add(neueAktionZeile);
        rechts.Controls.Add(_aktionenListe);
        rechts.Controls.Add(new Label { Text = WorkflowVerwaltungResources.WorkflowBearbeitenControl_Aktionen, Dock = DockStyle.Top });
        var neueBedingungZeile = new FlowLayoutPanel { Dock = DockStyle.Top, AutoSize = true };
        neueBedingungZeile.Controls.AddRange(new Control[] { _bedingungEigenschaft, _bedingungOperator, _bedingungWert, _neueBedingung });
        rechts.Controls.Add(neueBedingungZeile);
        rechts.Controls.Add(_bedingungenListe);
        rechts.Controls.Add(_verknuepfung);
        rechts.Controls.Add(new Label { Text = WorkflowVerwaltungResources.WorkflowBearbeitenControl_Bedingungen, Dock = DockStyle.Top });
        rechts.Controls.Add(_name);
        rechts.Controls.Add(new Label { Text = WorkflowVerwaltungResources.WorkflowBearbeitenControl_Name, Dock = DockStyle.Top });
        var teiler = new SplitContainer { Dock = DockStyle.Fill };
        teiler.Panel1.Controls.Add(_tree);
        teiler.Panel2.Controls.Add(rechts);

        var speichern = new Button { Name = "btnSpeichern", Text = WorkflowVerwaltungResources.WorkflowVerwaltung_SpeichernButton_Text, AutoSize = true };
        // Clicking it sets the form's DialogResult to Cancel without writing anything.
        var abbrechen = new Button { Name = "btnAbbrechen", Text = WorkflowVerwaltungResources.WorkflowVerwaltung_AbbrechenButton_Text, AutoSize = true, DialogResult = DialogResult.Cancel };
        // With RightToLeft the first button added, abbrechen, sits rightmost and speichern sits to
        // its left.
        var knoepfe = new FlowLayoutPanel { Dock = DockStyle.Bottom, AutoSize = true, FlowDirection = FlowDirection.RightToLeft };
        knoepfe.Controls.Add(abbrechen);
        knoepfe.Controls.Add(speichern);
        Controls.Add(teiler);
        Controls.Add(knoepfe);
        // Esc clicks the cancel button.
        CancelButton = abbrechen;

        // The list shows AktionsTyp.Name, the display name of each action class.
        _neueAktionTyp.DisplayMember = nameof(AktionsTyp.Name);
        // A custom action is one of the database's procedures (CustomWorkflows.vCustomAction): without one chosen it
        // has nothing to run, so its bare class is not offered; stored ones are shown and run.
        _neueAktionTyp.DataSource = WorkflowActionFactory.AktionsTypen
            .Where(typ => typ != typeof(cylatroAktionCustomWorkflow))
            .Select(typ => new AktionsTyp(typ))
            .OrderBy(typ => typ.Name, StringComparer.CurrentCulture)
            .ToList();
        // Enabled only while a workflow is shown; see ZeigeWorkflow.
        _neueAktion.Enabled = false;
        // The order of these items is the meaning of nBedingungVerknuepfung: 0 all conditions must
        // hold, 1 at least one, 2 none. Index 1 chosen stores 1.
        _verknuepfung.Items.AddRange(new object[]
        {
            WorkflowVerwaltungResources.WorkflowBearbeitenControl_AlleBedingungenErfuellen,
            WorkflowVerwaltungResources.WorkflowBearbeitenControl_MindestensEineBedingungErfuellen,
            WorkflowVerwaltungResources.WorkflowBearbeitenControl_KeineBedingungErfuellt
        });
        // The operators offered are every value of the enum, in its declared order.
        _bedingungOperator.DataSource = Enum.GetValues(typeof(WorkflowBedingungOperator));
        _verknuepfung.SelectedIndexChanged += (sender, e) =>
        {
            // ZeigeWorkflow clears AktuellerWorkflow while it sets the index, so showing a
            // workflow does not mark it changed. An unchanged index is not marked changed either.
            if (AktuellerWorkflow != null && AktuellerWorkflow.nBedingungVerknuepfung != _verknuepfung.SelectedIndex)
            {
                AktuellerWorkflow.nBedingungVerknuepfung = _verknuepfung.SelectedIndex;
                _geaendert.Add(AktuellerWorkflow);
            }
        };
        _neueBedingung.Click += (sender, e) => NeueBedingung();
        _bedingungenListe.KeyDown += (sender, e) =>
        {
            // Removing the condition from the cached list is enough: Speichern rewrites all
            // conditions of each opened workflow, so no separate removal list is needed.
            if (e.KeyCode == Keys.Delete && AktuellerWorkflow != null && _bedingungenListe.SelectedItem is WorkflowBedingung bedingung)
                Bedingungen(AktuellerWorkflow).Remove(bedingung);
        };

        // Only workflow nodes carry a Workflow; choosing an object-kind or event node passes null
        // and clears the right side.
        _tree.AfterSelect += (sender, e) => ZeigeWorkflow((e.Node as WorkflowObjektListTreeviewItem)?.Workflow);
        // The dragged node itself is the drag data; Gezogen reads it back by its type.
        _tree.ItemDrag += (sender, e) => _tree.DoDragDrop(e.Item, DragDropEffects.Move | DragDropEffects.Copy);
        // The drop rules pick Move, Copy or None for the node under the cursor; with no node there
        // nothing may be dropped.
        _tree.DragOver += (sender, e) => e.Effect = DragZiel(e) is { } ziel ? WorkflowObjectDragOverRules.OnDragOver(ziel, Gezogen(e), e) : DragDropEffects.None;
        // Ablegen gets the effect chosen while dragging, so Move reorders and Copy duplicates.
        _tree.DragDrop += (sender, e) => Ablegen(DragZiel(e), Gezogen(e), e.Effect);
        _aktionenListe.SelectedIndexChanged += (sender, e) => ZeigeKonfigurator();
        _aktionenListe.KeyDown += (sender, e) =>
        {
            if (e.KeyCode == Keys.Delete)
                AktionEntfernen();
        };
        // Fires on each keystroke. While ZeigeWorkflow fills the field, AktuellerWorkflow is null,
        // so Umbenennen changes nothing.
        _name.TextChanged += (sender, e) => Umbenennen(_name.Text);
        var anlegen = new ToolStripMenuItem(WorkflowVerwaltungResources.WorkflowObjektlistTreeControl_WorkflowAnlegen) { Name = "mnuWorkflowAnlegen" };
        var entfernen = new ToolStripMenuItem(WorkflowVerwaltungResources.WorkflowObjektlistTreeControl_WorkflowEntfernen) { Name = "mnuWorkflowEntfernen" };
        var duplizieren = new ToolStripMenuItem(WorkflowVerwaltungResources.WorkflowObjektlistTreeControl_WorkflowDuplizieren) { Name = "mnuWorkflowDuplizieren" };
        duplizieren.Click += (sender, e) => WorkflowDuplizieren(_tree.SelectedNode as WorkflowObjektListTreeviewItem);
        anlegen.Click += (sender, e) => WorkflowAnlegen(_tree.SelectedNode as WorkflowObjektListTreeviewItem);
        entfernen.Click += (sender, e) =>
        {
            if (MessageBox.Show(this, WorkflowVerwaltungResources.WorkflowObjektlistTreeControl_SollDerWorkflowEndgueltigGeloeschtWerden, entfernen.Text,
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                WorkflowEntfernen(_tree.SelectedNode as WorkflowObjektListTreeviewItem);
        };
        _tree.ContextMenuStrip = new ContextMenuStrip();
        _tree.ContextMenuStrip.Items.AddRange(new ToolStripItem[] { anlegen, duplizieren, entfernen });
        // Enables the items for the node under the menu: adding only on an event node (automatic
        // or manual), duplicating and removing only on a workflow node.
        _tree.ContextMenuStrip.Opening += (sender, e) =>
        {
            var typ = (_tree.SelectedNode as WorkflowObjektListTreeviewItem)?.ItemType;
            anlegen.Enabled = typ == WorkflowTreeviewItemType.Event || typ == WorkflowTreeviewItemType.EventManuell;
            entfernen.Enabled = duplizieren.Enabled = typ == WorkflowTreeviewItemType.Workflow;
        };
        _tree.NodeMouseClick += (sender, e) =>
        {
            // A right click selects the clicked node first, so the context menu and its items act
            // on that node.
            if (e.Button == MouseButtons.Right)
                _tree.SelectedNode = e.Node;
        };
        _neueAktion.Click += (sender, e) => NeueAktion();
        speichern.Click += (sender, e) => Speichern();

        // The tree is built once here; later changes edit its nodes in place.
        LadeBaum();
    }

    /// <summary>The workflow whose actions are shown.</summary>
    public evneRel AktuellerWorkflow { get; private set; }

    /// <summary>Top: each object kind and its manual branch; below them their events; below each event its workflows.</summary>
    private void LadeBaum()
    {
        // Appended to the kind's name to label its manual branch.
        var manuell = WorkflowVerwaltungResources.WorkflowObjektListTreeviewItem_Manuell;
        // Enum.GetValues returns one entry per name, so Distinct drops names that share a value;
        // All is no kind of its own and gets no branch.
        foreach (var objekt in Enum.GetValues(typeof(WorkflowObjectId)).Cast<WorkflowObjectId>().Where(o => o != WorkflowObjectId.All).Distinct())
        {
            int nObjekt = (int)objekt;
            // All workflows of the kind, ordered by event, position and key; this order is kept
            // under each event node.
            var workflows = new evneRelList().FindCompleteBySql("nObjekt = @nObjekt", "nEvent, nPos, kWorkflow", new pelriTix("nObjekt", nObjekt));
            var manuelleEvents = new WorkflowDataGateway(DB.DatabaseConnection).GetManuelleEvents(nObjekt).ToList();

            var objektKnoten = new WorkflowObjektListTreeviewItem(WorkflowTreeviewItemType.WorkflowObject, nObjekt, 0, objekt.ToString());
            // The automatic branch lists only events that have at least one workflow and are not
            // manual events, each labelled with its number. Manual events appear under the manual
            // branch even with no workflow.
            foreach (var nEvent in workflows.Select(w => w.nEvent).Distinct().Where(n => manuelleEvents.All(m => m.Id != n)))
            {
                objektKnoten.Nodes.Add(EventKnoten(WorkflowTreeviewItemType.Event, nObjekt, nEvent, nEvent.ToString(), workflows));
            }

            // Both top nodes of a kind carry EventId 0; only their ItemType tells them apart.
            var manuellKnoten = new WorkflowObjektListTreeviewItem(WorkflowTreeviewItemType.WorkflowObjectManuell, nObjekt, 0, $"{objekt} ({manuell})");
            foreach (var manuellesEvent in manuelleEvents)
            {
                manuellKnoten.Nodes.Add(EventKnoten(WorkflowTreeviewItemType.EventManuell, nObjekt, manuellesEvent.Id, manuellesEvent.Name, workflows));
            }

            // Two top nodes per object kind: the automatic branch, then the manual one.
            _tree.Nodes.Add(objektKnoten);
            _tree.Nodes.Add(manuellKnoten);
        }
    }

    private static WorkflowObjektListTreeviewItem EventKnoten(WorkflowTreeviewItemType typ, int nObjekt, int nEvent, string text, List<evneRel> workflows)
    {
        var eventKnoten = new WorkflowObjektListTreeviewItem(typ, nObjekt, nEvent, text);
        // Keeps the list's order by nPos and key, so the node index matches the stored position.
        foreach (var workflow in workflows.Where(w => w.nEvent == nEvent))
        {
            eventKnoten.Nodes.Add(WorkflowKnoten(workflow));
        }

        return eventKnoten;
    }

    /// <summary>
    /// Workflow is set only on workflow nodes; the tree handlers rely on this to tell them from
    /// event and object-kind nodes.
    /// </summary>
    private static WorkflowObjektListTreeviewItem WorkflowKnoten(evneRel workflow) =>
        new WorkflowObjektListTreeviewItem(WorkflowTreeviewItemType.Workflow, workflow.nObjekt, workflow.nEvent, workflow.cName) { Workflow = workflow };

    /// <summary>Shows the actions of the workflow (read from the database the first time); none for another node.</summary>
    public void ZeigeWorkflow(evneRel workflow)
    {
        // Cleared first so that the handlers fired by setting the name, link mode and lists below
        // do not write into the old or the new workflow. It is set again once the fields are
        // filled.
        AktuellerWorkflow = null;
        _name.Text = workflow?.cName ?? string.Empty;
        _name.Enabled = workflow != null;
        // With no workflow the link mode falls back to index 0.
        _verknuepfung.SelectedIndex = workflow?.nBedingungVerknuepfung ?? 0;
        _bedingungEigenschaft.WorkflowObject = workflow == null ? null : evneRelObjektList.Instance.GetWorkflowObjektTyp(workflow.WorkflowObjectId);
        // Binds the cached list itself, so adding or removing a condition shows at once.
        _bedingungenListe.DataSource = workflow == null ? null : Bedingungen(workflow);
        AktuellerWorkflow = workflow;
        _neueAktion.Enabled = _neueBedingung.Enabled = workflow != null;
        // Binding the list can change its selection and so show a panel; ZeigeKonfigurator below
        // also covers the case where the selection does not change.
        _aktionenListe.DataSource = workflow == null ? null : Aktionen(workflow);
        ZeigeKonfigurator();
    }

    private BindingList<cylatroAktion> Aktionen(evneRel workflow)
    {
        // The list is made once per workflow object and reused. Only workflows shown or copied
        // here have their actions written by Speichern.
        if (!_aktionen.TryGetValue(workflow, out var aktionen))
        {
            // A workflow with key 0 is not stored yet and starts with no actions; a stored one
            // reads its action records and deserializes each.
            aktionen = new BindingList<cylatroAktion>(workflow.kWorkflow == 0
                ? new List<cylatroAktion>()
                : evneRelaktionList.FindByWorkflow(workflow.kWorkflow).Select(_factory.DeserializeAktion).ToList());
            _aktionen[workflow] = aktionen;
        }

        return aktionen;
    }

    private BindingList<WorkflowBedingung> Bedingungen(evneRel workflow)
    {
        if (!_bedingungen.TryGetValue(workflow, out var bedingungen))
        {
            // As with the actions: empty for a workflow not stored yet, otherwise read once
            // through the condition factory.
            bedingungen = new BindingList<WorkflowBedingung>(workflow.kWorkflow == 0
                ? new List<WorkflowBedingung>()
                : _bedingungenFactory.GetWorkflowBedingungen(workflow));
            _bedingungen[workflow] = bedingungen;
        }

        return bedingungen;
    }

    /// <summary>Adds the condition of the row (property, operator, value) to the workflow; without a property none.</summary>
    public WorkflowBedingung NeueBedingung()
    {
        // Only a chosen property path is required; the operator is taken as selected and the value
        // as typed, an empty value included.
        if (AktuellerWorkflow == null || string.IsNullOrEmpty(_bedingungEigenschaft.NodePath))
        {
            MessageBox.Show(this, WorkflowVerwaltungResources.WorkflowBedingungenListItemControl_EsMuessenAlleFelderAusgewaehltSein, Text);
            return null;
        }

        // The path is rebuilt from the picker's XML, so the condition keeps its own list of steps.
        var bedingung = new WorkflowBedingung(WorkflowEigenschaftList.FromXml(_bedingungEigenschaft.NodePath),
            (WorkflowBedingungOperator)_bedingungOperator.SelectedItem, _bedingungWert.Text);
        Bedingungen(AktuellerWorkflow).Add(bedingung);
        return bedingung;
    }

    /// <summary>The settings panel of the chosen action, where its class names one.</summary>
    private void ZeigeKonfigurator()
    {
        // The old panel is disposed, which also takes it out of _konfigurator. The ToList copy is
        // needed because disposing changes the collection during the loop.
        foreach (Control alt in _konfigurator.Controls.Cast<Control>().ToList())
        {
            alt.Dispose();
        }

        var aktion = _aktionenListe.SelectedItem as cylatroAktion;
        // An action class names its settings panel through ConfiguratorAttribute; a class without
        // one shows no panel.
        var typ = aktion?.GetType().GetCustomAttribute<ConfiguratorAttribute>()?.ConfiguratorType;
        if (typ != null)
        {
            // The panel is built with the workflow and the action; its constructor makes the rows
            // and loads the action's values.
            var panel = (Control)Activator.CreateInstance(typ, AktuellerWorkflow, aktion);
            panel.Dock = DockStyle.Fill;
            _konfigurator.Controls.Add(panel);
        }
    }

    /// <summary>Adds an action of the chosen kind at the end of the workflow's actions and shows its settings.</summary>
    public cylatroAktion NeueAktion()
    {
        if (AktuellerWorkflow == null || !(_neueAktionTyp.SelectedItem is AktionsTyp typ))
        {
            return null;
        }

        // Each offered action class is made through its parameterless constructor.
        var aktion = (cylatroAktion)Activator.CreateInstance(typ.Typ);
        // For a workflow not saved yet kWorkflow is still 0; Speichern sets it again from the
        // workflow before writing.
        aktion.WorkflowAktion = new evneRelaktion { kWorkflow = AktuellerWorkflow.kWorkflow };
        var aktionen = Aktionen(AktuellerWorkflow);
        aktionen.Add(aktion);
        // Selecting the new action raises SelectedIndexChanged, which shows its settings panel.
        _aktionenListe.SelectedItem = aktion;
        return aktion;
    }

    /// <summary>Removes the chosen action from the workflow; a stored one is deleted on saving.</summary>
    public void AktionEntfernen()
    {
        if (AktuellerWorkflow == null || !(_aktionenListe.SelectedItem is cylatroAktion aktion))
        {
            return;
        }

        Aktionen(AktuellerWorkflow).Remove(aktion);
        // A key above 0 marks a stored action, which must be deleted on saving; a new one
        // disappears with its list entry.
        if (aktion.WorkflowAktion.kWorkflowAktion > 0)
        {
            _entfernteAktionen.Add(aktion.WorkflowAktion);
        }
    }

    /// <summary>A new workflow at the end of the event's workflows, named after the event, and chosen.</summary>
    public WorkflowObjektListTreeviewItem WorkflowAnlegen(WorkflowObjektListTreeviewItem eventKnoten)
    {
        if (eventKnoten == null || (eventKnoten.ItemType != WorkflowTreeviewItemType.Event && eventKnoten.ItemType != WorkflowTreeviewItemType.EventManuell))
        {
            return null;
        }

        // The new workflow goes last: under an event with 3 workflows it gets nPos 4. Its name is
        // the event node's text, the event number or the manual event's name.
        var workflow = new evneRel { cName = eventKnoten.Text, nObjekt = eventKnoten.ParentObjektId, nEvent = eventKnoten.EventId, nPos = eventKnoten.Nodes.Count + 1 };
        _geaendert.Add(workflow);
        var knoten = WorkflowKnoten(workflow);
        eventKnoten.Nodes.Add(knoten);
        // Selecting the node raises AfterSelect, which shows the new workflow.
        _tree.SelectedNode = knoten;
        return knoten;
    }

    /// <summary>Removes the workflow from the tree; a stored one is deleted with its actions on saving.</summary>
    public void WorkflowEntfernen(WorkflowObjektListTreeviewItem workflowKnoten)
    {
        if (workflowKnoten?.Workflow == null)
        {
            return;
        }

        var workflow = workflowKnoten.Workflow;
        // Dropped from the change set and the action cache, so Speichern neither saves it nor
        // writes its actions.
        _geaendert.Remove(workflow);
        _aktionen.Remove(workflow);
        if (workflow.kWorkflow > 0)
        {
            // A stored workflow is deleted on saving together with its actions and its conditions.
            _entfernteWorkflows.Add(workflow);
        }

        workflowKnoten.Remove();
    }

    private void Umbenennen(string name)
    {
        // Also returns while ZeigeWorkflow fills the name field, since AktuellerWorkflow is null
        // then.
        if (AktuellerWorkflow == null || AktuellerWorkflow.cName == name)
        {
            return;
        }

        AktuellerWorkflow.cName = name;
        _geaendert.Add(AktuellerWorkflow);
        // The node's text follows only when the selected node is the renamed workflow's node.
        if (_tree.SelectedNode is WorkflowObjektListTreeviewItem knoten && knoten.Workflow == AktuellerWorkflow)
        {
            knoten.Text = name;
        }
    }

    /// <summary>
    /// The drag coordinates are screen coordinates and must be turned into tree coordinates before
    /// finding the node.
    /// </summary>
    private WorkflowObjektListTreeviewItem DragZiel(DragEventArgs e) =>
        _tree.GetNodeAt(_tree.PointToClient(new System.Drawing.Point(e.X, e.Y))) as WorkflowObjektListTreeviewItem;

    /// <summary>
    /// Null when the dragged data is not a tree node of this kind.
    /// </summary>
    private static WorkflowObjektListTreeviewItem Gezogen(DragEventArgs e) =>
        e.Data.GetData(typeof(WorkflowObjektListTreeviewItem)) as WorkflowObjektListTreeviewItem;

    /// <summary>
    /// A workflow dropped on another of its event takes that one's place (Move); copied into another event of its kind
    /// (Copy), it is a new workflow of that event with copies of its actions.
    /// </summary>
    public void Ablegen(WorkflowObjektListTreeviewItem ziel, WorkflowObjektListTreeviewItem gezogen, DragDropEffects effekt)
    {
        if (ziel == null || gezogen?.Workflow == null)
        {
            return;
        }

        // A move reorders within the dragged node's own event. With A, B, C (indexes 0 to 2),
        // dropping A on C takes index 2, removes A and inserts it at 2, giving B, C, A.
        if (effekt == DragDropEffects.Move && ziel.ItemType == WorkflowTreeviewItemType.Workflow)
        {
            var eventKnoten = gezogen.Parent;
            int index = ziel.Index;
            eventKnoten.Nodes.Remove(gezogen);
            eventKnoten.Nodes.Insert(index, gezogen);
            // Every workflow of the event is renumbered from 1 in node order and marked changed,
            // so the stored positions match the tree.
            foreach (WorkflowObjektListTreeviewItem knoten in eventKnoten.Nodes)
            {
                knoten.Workflow.nPos = knoten.Index + 1;
                _geaendert.Add(knoten.Workflow);
            }
        }
        else if (effekt == DragDropEffects.Copy)
        {
            // A copy dropped on a workflow goes into that workflow's event; dropped on an event
            // node, into that event. It keeps the source's name.
            Kopieren(gezogen.Workflow, ziel.ItemType == WorkflowTreeviewItemType.Workflow ? ziel.Parent : ziel, gezogen.Workflow.cName);
        }
    }

    /// <summary>A copy of the workflow with its actions at the end of its own event's workflows, named as a copy.</summary>
    public void WorkflowDuplizieren(WorkflowObjektListTreeviewItem workflowKnoten)
    {
        if (workflowKnoten?.Workflow != null)
        {
            // A duplicate stays in the same event and gets the copy suffix after the source's
            // name.
            Kopieren(workflowKnoten.Workflow, workflowKnoten.Parent, $"{workflowKnoten.Workflow.cName} {WorkflowVerwaltungResources.WorkflowVerwaltungController_Kopie}");
        }
    }

    private void Kopieren(evneRel workflow, WorkflowObjektListTreeviewItem eventKnoten, string name)
    {
        // The copy has no key, so it is saved as a new workflow. It takes the kind of the source,
        // the event of the target node and the last position there.
        var kopie = new evneRel
        {
            cName = name,
            nObjekt = workflow.nObjekt,
            nEvent = eventKnoten.EventId,
            nPos = eventKnoten.Nodes.Count + 1
        };
        kopie.nBedingungVerknuepfung = workflow.nBedingungVerknuepfung;
        // The source's conditions are read first if it was never shown; the copy gets a list of
        // its own, which is then rewritten for the copy on saving.
        _bedingungen[kopie] = new BindingList<WorkflowBedingung>(Bedingungen(workflow).ToList());
        // Each action goes through serializing and deserializing into a fresh record, so the
        // copy's actions are separate objects without stored keys.
        _aktionen[kopie] = new BindingList<cylatroAktion>(Aktionen(workflow)
            .Select(aktion => _factory.DeserializeAktion(_factory.SerializeAktion(aktion), new evneRelaktion()))
            .ToList());
        _geaendert.Add(kopie);
        // The copy's node is added but not selected.
        eventKnoten.Nodes.Add(WorkflowKnoten(kopie));
    }

    /// <summary>
    /// Deletes the removed workflows and actions, writes the added, renamed, moved and copied workflows and the actions
    /// of each workflow opened, in their order; an action whose settings are not complete is shown with its message and
    /// nothing is written.
    /// </summary>
    public bool Speichern()
    {
        // Checks the actions of every cached workflow. The first incomplete one stops the save
        // before anything is deleted or written, and its message is shown under its workflow's
        // name.
        var unvollstaendig = _aktionen.SelectMany(w => w.Value.Select(aktion => new { Workflow = w.Key, Aktion = aktion }))
            .FirstOrDefault(a => !a.Aktion.Validated);
        if (unvollstaendig != null)
        {
            MessageBox.Show(this, unvollstaendig.Aktion.ErrorMsg, unvollstaendig.Workflow.cName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            return false;
        }

        // Removed actions are deleted first, before any workflow is saved.
        foreach (var aktion in _entfernteAktionen)
        {
            aktion.Delete();
        }

        foreach (var workflow in _entfernteWorkflows)
        {
            // A removed workflow's stored actions are read again from the database and deleted,
            // then its conditions, then the workflow itself.
            foreach (var aktion in evneRelaktionList.FindByWorkflow(workflow.kWorkflow))
            {
                aktion.Delete();
            }

            DB.executeNonQuery("DELETE FROM dbo.tWorkflowBedingung WHERE kWorkflow = @kWorkflow", new pelriTix("kWorkflow", workflow.kWorkflow));
            workflow.Delete();
        }

        // The workflows are saved before the actions and conditions, which read each workflow's
        // kWorkflow only after this loop.
        foreach (var workflow in _geaendert)
        {
            workflow.Save();
        }

        foreach (var workflow in _aktionen)
        {
            // Positions are numbered from 1 in list order for each workflow: three actions get 1,
            // 2 and 3.
            int nPos = 0;
            foreach (var aktion in workflow.Value)
            {
                aktion.WorkflowAktion.kWorkflow = workflow.Key.kWorkflow;
                aktion.WorkflowAktion.nPos = ++nPos;
                // The action's settings are written into its record before the record is saved.
                _factory.SerializeAktion(aktion, aktion.WorkflowAktion);
                aktion.WorkflowAktion.Save();
            }
        }

        foreach (var workflow in _bedingungen)
        {
            // Conditions are replaced as a whole: all stored rows of the workflow are deleted,
            // then each cached condition is inserted. An opened workflow with an empty list ends
            // up with none.
            DB.executeNonQuery("DELETE FROM dbo.tWorkflowBedingung WHERE kWorkflow = @kWorkflow", new pelriTix("kWorkflow", workflow.Key.kWorkflow));
            foreach (var bedingung in workflow.Value)
            {
                // The property path is stored as its XML and the operator as the enum's number.
                DB.executeNonQuery("INSERT INTO dbo.tWorkflowBedingung (kWorkflow, cEigenschaft, nOperator, cVergleichswert) VALUES (@kWorkflow, @cEigenschaft, @nOperator, @cVergleichswert)",
                    new pelriTix("kWorkflow", workflow.Key.kWorkflow), new pelriTix("cEigenschaft", bedingung.Eigenschaft.ToXml()),
                    new pelriTix("nOperator", (int)bedingung.Operator), new pelriTix("cVergleichswert", bedingung.Vergleichswert));
            }
        }

        // Setting DialogResult to OK closes the form when it is shown as a dialog.
        DialogResult = DialogResult.OK;
        return true;
    }

    /// <summary>An action class as the list of new actions offers it: by its display name.</summary>
    private sealed class AktionsTyp
    {
        public AktionsTyp(Type typ)
        {
            Typ = typ;
            // The DisplayNameAttribute's text where the class has one, else the class name; this
            // is what the list shows and sorts by.
            Name = typ.GetCustomAttribute<DisplayNameAttribute>()?.DisplayName ?? typ.Name;
        }

        /// <summary>
        /// The class that NeueAktion instantiates.
        /// </summary>
        public Type Typ { get; }

        public string Name { get; }
    }
}
