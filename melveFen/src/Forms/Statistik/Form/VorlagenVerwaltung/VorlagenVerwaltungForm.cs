// Written: the template manager of the statistics; the first commit holds only its controller VorlagenVerwaltungController and its resource texts (VorlagenVerwaltung_*).
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using CYLATRO.Statistik.Oeffentlich.Models;
using melveFen.Forms.Statistik.Form.VorlagenVerwaltung.Models;
using melveFen.Forms.Statistik.Resources;
using prireTec.classes.solsaTec;
using talteNor.Actions;
using talteNor.cylatroForm;

namespace melveFen.Forms.Statistik.Form.VorlagenVerwaltung;

/// <summary>
/// The template manager: the folders as a tree (each below its parent, the others below the top folder, key 0) with their
/// buttons, the chosen folder's templates with theirs, and the chosen template's own description. The controller answers
/// the actions.
/// </summary>
public class VorlagenVerwaltungForm : cylatroForm
{
    /// <summary>
    /// The folder tree. Each node's Tag holds its OrdnerViewModel, which AfterSelect,
    /// SelektierterOrdner and SelektiereOrdner read back.
    /// </summary>
    private readonly TreeView _tvOrdner = new() { Dock = DockStyle.Fill, HideSelection = false };
    /// <summary>
    /// Several templates can be chosen at once. The four template actions then get them all, while
    /// the description box stays off unless exactly one is chosen.
    /// </summary>
    private readonly ListView _lvVorlagen = new() { Dock = DockStyle.Fill, View = View.Details, FullRowSelect = true, HideSelection = false, MultiSelect = true };
    /// <summary>
    /// Starts disabled; VorlagenAuswahlChanged enables it only while exactly one template is
    /// chosen.
    /// </summary>
    private readonly TextBox _tbBeschreibung = new() { Dock = DockStyle.Fill, Multiline = true, ScrollBars = ScrollBars.Vertical, Enabled = false };
    private readonly Label _lblBeschreibung = new() { Dock = DockStyle.Top, AutoSize = true };
    /// <summary>
    /// Shown only while the template list has no rows, as set at the end of the VorlagenListe
    /// setter.
    /// </summary>
    private readonly Label _lblKeineVorlagen = new() { Dock = DockStyle.Top, AutoSize = true, Text = StatistikResources.VorlagenVerwaltung_ListView_Vorlagen_EmptyMessage };

    /// <summary>
    /// Fired from AfterSelect with the chosen node's view model, which may be the folder without a
    /// kept record. It is also fired with null each time OrdnerListe is set.
    /// </summary>
    private readonly ElementAction<OrdnerViewModel> _selektierterOrdnerChangedAction = new();
    /// <summary>
    /// Made without a condition, so it also carries null. AfterSelect sets null when no folder is
    /// chosen or when the folder without a kept record is chosen.
    /// </summary>
    private readonly ElementAction<cylatroStatistikbenutzerordner> _neuerOrdnerAction = new();
    /// <summary>
    /// Each of these four is made with the condition that its folder is not null. AfterSelect gives
    /// them null when nothing, or the folder without a kept record, is chosen.
    /// </summary>
    private readonly ElementAction<cylatroStatistikbenutzerordner> _verschiebeOrdnerAction = new(o => o != null);
    private readonly ElementAction<cylatroStatistikbenutzerordner> _loescheOrdnerAction = new(o => o != null);
    private readonly ElementAction<cylatroStatistikbenutzerordner> _renameOrdnerAction = new(o => o != null);
    private readonly ElementAction<cylatroStatistikbenutzerordner> _vorlagenImportAction = new(o => o != null);
    /// <summary>
    /// Made with the condition that the list holds at least one template. VorlagenAuswahlChanged
    /// gives all four the same list of chosen templates, which is empty when none is chosen.
    /// </summary>
    private readonly ElementAction<List<StatistikAuswertungsVorlage>> _dupliziereVorlageAction = new(v => v?.Count > 0);
    private readonly ElementAction<List<StatistikAuswertungsVorlage>> _loescheVorlageAction = new(v => v?.Count > 0);
    private readonly ElementAction<List<StatistikAuswertungsVorlage>> _verschiebeVorlageAction = new(v => v?.Count > 0);
    private readonly ElementAction<List<StatistikAuswertungsVorlage>> _vorlagenExportAction = new(v => v?.Count > 0);
    private readonly SimpleAction _schliessenButtonAction = new();
    private readonly ElementAction<string> _vorlagenBeschreibungChangedAction = new();
    private readonly ElementAction<string> _vorlagenBeschreibungTextChangedAction = new();
    /// <summary>
    /// Fired only when the choice becomes exactly one template, never for none or several.
    /// </summary>
    private readonly ElementAction<StatistikAuswertungsVorlage> _selektierteVorlageChangeAction = new();

    public VorlagenVerwaltungForm()
    {
        Text = StatistikResources.VorlagenVerwaltung_Form_Title;
        StartPosition = FormStartPosition.CenterParent;
        ClientSize = new Size(900, 560);
        MinimizeBox = false;

        // Two columns, matching the two texts per row that the VorlagenListe setter adds: name,
        // then formula.
        _lvVorlagen.Columns.Add(StatistikResources.Vorlagenverwaltung_ListView_Vorlagen_Column_Name, 300);
        _lvVorlagen.Columns.Add(StatistikResources.Vorlagenverwaltung_ListView_Vorlagen_Column_Auswertungsformel, 250);

        // Each action is bound to its own button, placed left to right in this order.
        var ordnerButtons = Leiste(
            (StatistikResources.VorlagenVerwaltung_Button_Ordner_Neu, _neuerOrdnerAction),
            (StatistikResources.VorlagenVerwaltung_Button_Ordner_Umbenennen, _renameOrdnerAction),
            (StatistikResources.VorlagenVerwaltung_Button_Ordner_Verschieben, _verschiebeOrdnerAction),
            (StatistikResources.VorlagenVerwaltung_Button_Ordner_Loeschen, _loescheOrdnerAction),
            (StatistikResources.VorlagenVerwaltung_Button_Vorlage_Importieren, _vorlagenImportAction));
        var gbOrdner = new GroupBox { Text = StatistikResources.VorlagenVerwaltung_GroupBox_Ordner, Dock = DockStyle.Left, Width = 320 };
        // WinForms docks the last added control first, so the button bar added after the tree
        // takes the bottom and the tree fills what is left.
        gbOrdner.Controls.Add(_tvOrdner);
        gbOrdner.Controls.Add(ordnerButtons);

        var vorlagenButtons = Leiste(
            (StatistikResources.VorlagenVerwaltung_Button_Vorlage_Duplizieren, _dupliziereVorlageAction),
            (StatistikResources.VorlagenVerwaltung_Button_Vorlage_Verschieben, _verschiebeVorlageAction),
            (StatistikResources.VorlagenVerwaltung_Button_Vorlage_Loeschen, _loescheVorlageAction),
            (StatistikResources.VorlagenVerwaltung_Button_Vorlage_Exportieren, _vorlagenExportAction));
        var pnlBeschreibung = new Panel { Dock = DockStyle.Bottom, Height = 130 };
        // By the same docking order, the text box fills the space below the header label.
        pnlBeschreibung.Controls.Add(_tbBeschreibung);
        pnlBeschreibung.Controls.Add(_lblBeschreibung);
        var gbVorlagen = new GroupBox { Text = StatistikResources.VorlagenVerwaltung_GroupBox_Vorlagen, Dock = DockStyle.Fill };
        gbVorlagen.Controls.Add(_lvVorlagen);
        gbVorlagen.Controls.Add(_lblKeineVorlagen);
        gbVorlagen.Controls.Add(vorlagenButtons);
        // Added last of the four, so docked first. The description panel sits lowest, the template
        // buttons above it and the empty-list label at the top, and the list fills the rest.
        gbVorlagen.Controls.Add(pnlBeschreibung);

        // The button has no DialogResult, so clicking it alone does not close the form; what it
        // does rests on SchliessenButtonAction's handlers.
        var btnSchliessen = new Button { Text = StatistikResources.VorlagenVerwaltung_Footer_Button_Schließen, AutoSize = true };
        _schliessenButtonAction.Bind(btnSchliessen);
        var footer = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, AutoSize = true };
        footer.Controls.Add(btnSchliessen);

        // The Fill group is added first so it takes only the space the later edge controls leave.
        // Of the two header labels, the title, added later, ends up above the description, and the
        // footer, added last, takes the bottom edge first.
        Controls.Add(gbVorlagen);
        Controls.Add(gbOrdner);
        Controls.Add(new Label { Text = StatistikResources.VorlagenVerwaltung_Header_Description, Dock = DockStyle.Top, AutoSize = true });
        Controls.Add(new Label { Text = StatistikResources.VorlagenVerwaltung_Header_Title, Dock = DockStyle.Top, AutoSize = true, Font = new Font(Font, FontStyle.Bold) });
        Controls.Add(footer);

        _tvOrdner.AfterSelect += (_, _) =>
        {
            var ordner = _tvOrdner.SelectedNode?.Tag as OrdnerViewModel;
            // Null both when nothing is chosen and for the folder without a kept record, the one
            // made from a key and a name only.
            var kept = ordner?.BausteinVorlagenOrdner;
            // All five folder actions get the same element. With null, the new-folder action
            // stands for a folder at the top, and the other four do not meet their condition.
            _neuerOrdnerAction.Element = kept;
            _renameOrdnerAction.Element = kept;
            _verschiebeOrdnerAction.Element = kept;
            _loescheOrdnerAction.Element = kept;
            _vorlagenImportAction.Element = kept;
            // Listeners get the view model rather than the kept folder, so they can tell the
            // folder without a kept record apart from no choice.
            _selektierterOrdnerChangedAction.Fire(ordner);
        };
        // In a multi-select list this can be raised once per item whose selection changes, so
        // VorlagenAuswahlChanged may run several times for one click.
        _lvVorlagen.SelectedIndexChanged += (_, _) => VorlagenAuswahlChanged();
        _tbBeschreibung.TextChanged += (_, _) =>
        {
            // This is also raised when VorlagenAuswahlChanged loads a template's stored
            // description. SelektierteVorlage is set before that, so listeners get the unchanged
            // text too. When the choice drops to none or several, the guard keeps the cleared text
            // from being passed on.
            if (SelektierteVorlage != null)
            {
                _vorlagenBeschreibungTextChangedAction.Fire(_tbBeschreibung.Text);
            }
        };
        // The description is offered for saving when the box is left.
        _tbBeschreibung.Leave += (_, _) =>
        {
            if (SelektierteVorlage != null)
            {
                _vorlagenBeschreibungChangedAction.Fire(_tbBeschreibung.Text);
            }
        };
        // Runs the setter with null, which it treats as an empty list. The empty label shows, the
        // template actions get an empty list and the box stays off.
        VorlagenListe = null;
    }

    public IElementAction<OrdnerViewModel> SelektierterOrdnerChangedAction => _selektierterOrdnerChangedAction;

    /// <summary>A new folder below the chosen one (none chosen: at the top).</summary>
    public IElementAction<cylatroStatistikbenutzerordner> NeuerOrdnerAction => _neuerOrdnerAction;

    public IElementAction<cylatroStatistikbenutzerordner> VerschiebeOrdnerAction => _verschiebeOrdnerAction;

    public IElementAction<cylatroStatistikbenutzerordner> LoescheOrdnerAction => _loescheOrdnerAction;

    public IElementAction<cylatroStatistikbenutzerordner> RenameOrdnerAction => _renameOrdnerAction;

    /// <summary>Imports templates into the chosen folder.</summary>
    public IElementAction<cylatroStatistikbenutzerordner> VorlagenImportAction => _vorlagenImportAction;

    public IElementAction<List<StatistikAuswertungsVorlage>> DupliziereVorlageAction => _dupliziereVorlageAction;

    public IElementAction<List<StatistikAuswertungsVorlage>> LoescheVorlageAction => _loescheVorlageAction;

    public IElementAction<List<StatistikAuswertungsVorlage>> VerschiebeVorlageAction => _verschiebeVorlageAction;

    public IElementAction<List<StatistikAuswertungsVorlage>> VorlagenExportAction => _vorlagenExportAction;

    public ISimpleAction SchliessenButtonAction => _schliessenButtonAction;

    /// <summary>The chosen template's description as it stands when its box is left.</summary>
    public IElementAction<string> VorlagenBeschreibungChangedAction => _vorlagenBeschreibungChangedAction;

    /// <summary>The chosen template's description while it is typed.</summary>
    public IElementAction<string> VorlagenBeschreibungTextChangedAction => _vorlagenBeschreibungTextChangedAction;

    public IElementAction<StatistikAuswertungsVorlage> SelektierteVorlageChangeAction => _selektierteVorlageChangeAction;

    /// <summary>The one chosen template, null when none or several are chosen.</summary>
    public StatistikAuswertungsVorlage SelektierteVorlage { get; private set; }

    /// <summary>The chosen folder as it is kept; null when none is chosen or the chosen one is not kept.</summary>
    public cylatroStatistikbenutzerordner SelektierterOrdner => (_tvOrdner.SelectedNode?.Tag as OrdnerViewModel)?.BausteinVorlagenOrdner;

    /// <summary>The folders of the tree; no folder is chosen afterwards.</summary>
    public List<OrdnerViewModel> OrdnerListe
    {
        set
        {
            // BeginUpdate and EndUpdate keep the tree from redrawing for each node that is added.
            _tvOrdner.BeginUpdate();
            _tvOrdner.Nodes.Clear();
            // Builds one node per view model, keyed by reference, so each folder can be hung under
            // its parent's node whatever the list order is. The same instance twice in the list
            // makes ToDictionary throw.
            var knoten = value.ToDictionary(o => o, o => new TreeNode(o.Name) { Tag = o });
            foreach (var ordner in value)
            {
                var kept = ordner.BausteinVorlagenOrdner;
                // A parent is looked up only for a kept folder other than the top one (key 0): it
                // is the first other kept folder whose key equals the parent key. For example,
                // keys 0, 5 (parent 0) and 7 (parent 5) give 0 > 5 > 7. A folder whose parent is
                // not in the list goes to the top level, and so does the folder without a kept
                // record.
                var vater = kept == null || kept.kStatistikBenutzerordner == 0
                    ? null
                    : value.FirstOrDefault(o => o != ordner && o.BausteinVorlagenOrdner?.kStatistikBenutzerordner == kept.kStatistikBenutzerordnerVater);
                (vater == null ? _tvOrdner.Nodes : knoten[vater].Nodes).Add(knoten[ordner]);
            }

            _tvOrdner.ExpandAll();
            _tvOrdner.EndUpdate();
            // Clears the choice; the next line tells listeners directly that no folder is chosen.
            _tvOrdner.SelectedNode = null;
            _selektierterOrdnerChangedAction.Fire(null);
        }
    }

    /// <summary>The templates of the chosen folder.</summary>
    public List<VorlagenListenItem> VorlagenListe
    {
        set
        {
            _lvVorlagen.BeginUpdate();
            _lvVorlagen.Items.Clear();
            // Null is treated as an empty list.
            foreach (var item in value ?? new List<VorlagenListenItem>())
            {
                // The Tag keeps the template itself, which VorlagenAuswahlChanged reads back for
                // the actions.
                _lvVorlagen.Items.Add(new ListViewItem(new[] { item.Name, item.Auswertungsformel }) { Tag = item.Vorlage });
            }

            _lvVorlagen.EndUpdate();
            _lblKeineVorlagen.Visible = _lvVorlagen.Items.Count == 0;
            // Refreshes the actions, SelektierteVorlage and the box for the new list, whether or
            // not clearing the items raised a selection change.
            VorlagenAuswahlChanged();
        }
    }

    /// <summary>Chooses the folder in the tree (and so shows its templates).</summary>
    public void SelektiereOrdner(OrdnerViewModel ordner)
    {
        // Searches the whole tree depth first by reference; no match leaves no node chosen.
        // Setting a node raises AfterSelect, which updates the folder actions and fires the folder
        // change.
        _tvOrdner.SelectedNode = Knoten(_tvOrdner.Nodes).FirstOrDefault(k => k.Tag == ordner);
    }

    public void SetzeMaxLengthEigeneBeschreibug(int maxLength)
    {
        // This limits what the user types; text set in code, as in VorlagenAuswahlChanged, is not
        // cut to it.
        _tbBeschreibung.MaxLength = maxLength;
    }

    public void SetzeBeschreibungsHeader(string text)
    {
        _lblBeschreibung.Text = text;
    }

    private void VorlagenAuswahlChanged()
    {
        // The chosen templates in list order, read back from the rows' Tags.
        var vorlagen = _lvVorlagen.SelectedItems.Cast<ListViewItem>().Select(i => (StatistikAuswertungsVorlage)i.Tag).ToList();
        // All four actions share this one list instance.
        _dupliziereVorlageAction.Element = vorlagen;
        _loescheVorlageAction.Element = vorlagen;
        _verschiebeVorlageAction.Element = vorlagen;
        _vorlagenExportAction.Element = vorlagen;
        // Several chosen templates count as none for the description.
        SelektierteVorlage = vorlagen.Count == 1 ? vorlagen[0] : null;
        _tbBeschreibung.Enabled = SelektierteVorlage != null;
        // A template without a description of its own shows an empty box.
        _tbBeschreibung.Text = SelektierteVorlage?.EigeneBeschreibung ?? string.Empty;
        if (SelektierteVorlage != null)
        {
            _selektierteVorlageChangeAction.Fire(SelektierteVorlage);
        }
    }

    private static FlowLayoutPanel Leiste(params (string Text, BaseAction Action)[] knoepfe)
    {
        // A bottom-docked bar with one auto-sized button per pair, flowing in the given order.
        var leiste = new FlowLayoutPanel { Dock = DockStyle.Bottom, AutoSize = true };
        foreach (var (text, action) in knoepfe)
        {
            var button = new Button { Text = text, AutoSize = true };
            action.Bind(button);
            leiste.Controls.Add(button);
        }

        return leiste;
    }

    private static IEnumerable<TreeNode> Knoten(TreeNodeCollection nodes)
    {
        // Yields every node in pre-order: each node, then all nodes below it, then the next
        // sibling.
        return nodes.Cast<TreeNode>().SelectMany(k => new[] { k }.Concat(Knoten(k.Nodes)));
    }
}
