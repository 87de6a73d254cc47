/*
 * Shows a split form: the tree of types and sets on the left, a tab control on the right whose
 * pages follow the tree's selection. The add, delete, edit, import and export actions of the eight
 * set page controls are forwarded into five actions owned by the form, so one handler on the
 * form's action serves every page. The set-level actions and the type page controls are handed out
 * directly from their controls. Setting DataSource passes the tree nodes and sets to the left
 * control and refreshes the pages.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using CYLATRO.Ausgabe.Vorlagensets;
using melveFen.Ausgabe.Vorlagenverwaltung.Forms.Data;
using melveFen.Ausgabe.Vorlagenverwaltung.Properties;
using privaNix;
using privaNix.Dialog;
using talteNor.Actions;

namespace melveFen.Ausgabe.Vorlagenverwaltung.Forms;

/// <summary>
/// The template management: the tree of the types of template sets with their sets on the left; on the right the
/// pages of the node chosen, for a set one page per kind of template its type allows (global, print, label, fax,
/// mail, save, export: printers and templates), for a type its building blocks and attachments. The
/// actions of all pages are handed on as the form's, which the controller runs.
/// </summary>
public sealed class VorlagenverwaltungForm : BaseForm, IForm<VorlagenverwaltungForm, VorlagenverwaltungDataSource>
{
    /// <summary>
    /// Only these five actions are fired by the form itself; the set actions below come straight
    /// from the tree control.
    /// </summary>
    private readonly ElementAction<VorlagenverwaltungActionAddElementArgs> _actionVorlageVorlageAdd = new();
    private readonly ElementAction<VorlagenverwaltungActionArgs> _actionVorlageDelete = new();
    private readonly ElementAction<VorlagenverwaltungActionEditElementArgs> _actionVorlageEdit = new();
    private readonly ElementAction<VorlagenverwaltungActionImportElementArgs> _actionVorlageImport = new();
    private readonly ElementAction<VorlagenverwaltungActionArgs> _actionVorlageExport = new();

    /// <summary>
    /// The order of these pairs is the order in which a set's pages appear.
    /// </summary>
    private readonly List<KeyValuePair<TabPage, Vorlagentypen>> _vorlagensetSeiten = new();
    private VorlagenverwaltungDataSource _dataSource;

    private SplitContainer scMain;
    private VorlagenverwaltungVorlagensetsListControl ctrlVorlagensets;
    private TabControl tcEinstellungen;
    private TabPage tpGlobal;
    private TabPage tpDrucken;
    private TabPage tpEtiketten;
    private TabPage tpFaxen;
    private TabPage tpMailen;
    private TabPage tpSpeichern;
    private TabPage tpExportieren;
    private TabPage tpZugferd;
    private TabPage tpBausteine;
    private TabPage tpBinaer;
    private VorlagenverwaltungVorlagensetGlobaleVorlageEinstellungenControl ctrlGlobal;
    private VorlagenverwaltungVorlagensetDruckenEinstellungenControl ctrlDrucken;
    private VorlagenverwaltungVorlagensetEtikettenEinstellungenControl ctrlEtiketten;
    private VorlagenverwaltungVorlagensetFaxenEinstellungenControl ctrlFaxen;
    private VorlagenverwaltungVorlagensetMailenEinstellungenControl ctrlMailen;
    private VorlagenverwaltungVorlagensetSpeichernEinstellungenControl ctrlSpeichern;
    private VorlagenverwaltungVorlagensetExportierenEinstellungenControl ctrlExportieren;
    private VorlagenverwaltungVorlagensetZugferdEinstellungenControl ctrlZugferd;
    private VorlagenverwaltungVorlagensetBausteineEinstellungenControl ctrlBausteine;
    private VorlagenverwaltungVorlagensetBinaerEinstellungenControl ctrlBinaer;
    private cylatroDialogFooter ctrlFooter;

    public VorlagenverwaltungForm()
    {
        InitializeComponent();

        // The designer's footer buttons are replaced by exactly OK and Cancel.
        ctrlFooter.Buttons.Clear();
        ctrlFooter.Buttons.Add(new cylatroFooterItem { Type = cylatroFooterType.Ok });
        ctrlFooter.Buttons.Add(new cylatroFooterItem { Type = cylatroFooterType.Cancel });
        ctrlFooter.AssignToForm(this);

        // Each set page is paired with the kind its type must allow. The building block and
        // attachment pages are missing because they belong to type nodes.
        _vorlagensetSeiten.Add(new KeyValuePair<TabPage, Vorlagentypen>(tpGlobal, Vorlagentypen.GlobaleVorlagen));
        _vorlagensetSeiten.Add(new KeyValuePair<TabPage, Vorlagentypen>(tpDrucken, Vorlagentypen.Drucken));
        _vorlagensetSeiten.Add(new KeyValuePair<TabPage, Vorlagentypen>(tpEtiketten, Vorlagentypen.Etiketten));
        _vorlagensetSeiten.Add(new KeyValuePair<TabPage, Vorlagentypen>(tpFaxen, Vorlagentypen.Faxen));
        _vorlagensetSeiten.Add(new KeyValuePair<TabPage, Vorlagentypen>(tpMailen, Vorlagentypen.Mailen));
        _vorlagensetSeiten.Add(new KeyValuePair<TabPage, Vorlagentypen>(tpSpeichern, Vorlagentypen.Speichern));
        _vorlagensetSeiten.Add(new KeyValuePair<TabPage, Vorlagentypen>(tpExportieren, Vorlagentypen.Exportieren));
        _vorlagensetSeiten.Add(new KeyValuePair<TabPage, Vorlagentypen>(tpZugferd, Vorlagentypen.ZUGFeRD));

        // Edit and EditSelect both go to the one edit action; the args they carry tell the modes
        // apart. For the save page, one carries DefaultDesignObject and the other
        // BrowseDesignObject.
        foreach (IVorlagenverwaltungVorlagensetEinstellungenControl seite in VorlagensetEinstellungenControls)
        {
            seite.ActionAdd.Run += (_, e) => _actionVorlageVorlageAdd.Fire(e.Element);
            seite.ActionDelete.Run += (_, e) => _actionVorlageDelete.Fire(e.Element);
            seite.ActionEdit.Run += (_, e) => _actionVorlageEdit.Fire(e.Element);
            seite.ActionEditSelect.Run += (_, e) => _actionVorlageEdit.Fire(e.Element);
            seite.ActionImport.Run += (_, e) => _actionVorlageImport.Fire(e.Element);
            seite.ActionExport.Run += (_, e) => _actionVorlageExport.Fire(e.Element);
        }

        // The global page has four more edit actions for mail and save beyond the shared
        // interface; they feed the same edit action.
        foreach (IElementAction<VorlagenverwaltungActionEditElementArgs> action in new[] { ctrlGlobal.ActionEditMail, ctrlGlobal.ActionEditMailSelect, ctrlGlobal.ActionEditSpeichern, ctrlGlobal.ActionEditSpeichernSelect })
        {
            action.Run += (_, e) => _actionVorlageEdit.Fire(e.Element);
        }

        ctrlVorlagensets.SelectedItemChanged += (_, _) => ShowSelection();
        // This runs once with whatever the tree selects at that point, before any DataSource is
        // set.
        ShowSelection();
    }

    [Browsable(false)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public VorlagenverwaltungDataSource DataSource
    {
        get => _dataSource;
        set
        {
            // Null clears both the tree nodes and the sets. ShowSelection then runs because the
            // selection may have changed.
            _dataSource = value;
            ctrlVorlagensets.TreeNodeVorlagensets = value?.TreeNodeVorlagensets;
            ctrlVorlagensets.DataSource = value?.Vorlagensets;
            ShowSelection();
        }
    }

    internal IElementAction<IList<VorlagenverwaltungTreeNodeVorlagenset>> ActionVorlagensetAddGlobal => ctrlVorlagensets.ActionAddGlobal;

    internal IElementAction<IList<VorlagenverwaltungTreeNodeVorlagenset>> ActionVorlagensetAddSingle => ctrlVorlagensets.ActionAddSingle;

    internal IElementAction<IList<VorlagenverwaltungVorlagenset>> ActionVorlagensetAsDefault => ctrlVorlagensets.ActionAsDefault;

    internal IElementAction<IList<VorlagenverwaltungVorlagenset>> ActionVorlagensetDelete => ctrlVorlagensets.ActionDelete;

    internal IElementAction<VorlagenverwaltungActionAddElementArgs> ActionVorlageVorlageAdd => _actionVorlageVorlageAdd;

    internal IElementAction<VorlagenverwaltungActionArgs> ActionVorlageDelete => _actionVorlageDelete;

    internal IElementAction<VorlagenverwaltungActionEditElementArgs> ActionVorlageEdit => _actionVorlageEdit;

    internal IElementAction<VorlagenverwaltungActionImportElementArgs> ActionVorlageImport => _actionVorlageImport;

    internal IElementAction<VorlagenverwaltungActionArgs> ActionVorlageExport => _actionVorlageExport;

    /// <summary>
    /// The type page controls are handed out whole, not through forwarded actions.
    /// </summary>
    internal IVorlagenverwaltungVorlagensetBinaerEinstellungenControl BinaerEinstellungenControl => ctrlBinaer;

    internal IVorlagenverwaltungVorlagensetBausteinEinstellungenControl BausteinEinstellungenControl => ctrlBausteine;

    /// <summary>
    /// A new array is built on each read. It holds only the eight set page controls, in the same
    /// order as the pages above.
    /// </summary>
    private IEnumerable<IVorlagenverwaltungVorlagensetEinstellungenControl> VorlagensetEinstellungenControls => new IVorlagenverwaltungVorlagensetEinstellungenControl[] { ctrlGlobal, ctrlDrucken, ctrlEtiketten, ctrlFaxen, ctrlMailen, ctrlSpeichern, ctrlExportieren, ctrlZugferd };

    /// <summary>Shows the pages of the node chosen in the tree: those of a set, or those of a type.</summary>
    private void ShowSelection()
    {
        // A selected set takes precedence over a selected type node; with neither, the page list
        // stays empty and all tabs are removed.
        VorlagenverwaltungVorlagenset vorlagenset = ctrlVorlagensets.SelectedItem;
        VorlagenverwaltungTreeNodeVorlagenset typ = ctrlVorlagensets.SelectedTreeNodeVorlagenset;

        var seiten = new List<TabPage>();
        if (vorlagenset != null)
        {
            // All eight controls get the set, even those whose pages stay hidden. The save
            // control, for example, keeps a set whose type does not allow its kind aside and
            // stores null as its data source.
            ctrlGlobal.DataSource = vorlagenset;
            ctrlDrucken.DataSource = vorlagenset;
            ctrlEtiketten.DataSource = vorlagenset;
            ctrlFaxen.DataSource = vorlagenset;
            ctrlMailen.DataSource = vorlagenset;
            ctrlSpeichern.DataSource = vorlagenset;
            ctrlExportieren.DataSource = vorlagenset;
            ctrlZugferd.DataSource = vorlagenset;
            // Example: a type allowing Drucken and Mailen gives tpDrucken then tpMailen, in the
            // order of the pairs list.
            seiten.AddRange(_vorlagensetSeiten.Where(seite => vorlagenset.Vorlagensettyp.ErlaubteVorlagentypen.HasFlag(seite.Value)).Select(seite => seite.Key));
        }
        else if (typ != null)
        {
            ctrlBausteine.DataSource = typ;
            ctrlBinaer.DataSource = typ;
            seiten.Add(tpBausteine);
            seiten.Add(tpBinaer);
        }

        // The pages are rebuilt only when the wanted list differs. Switching between two sets of
        // the same type leaves the tabs as they are.
        if (!tcEinstellungen.TabPages.Cast<TabPage>().SequenceEqual(seiten))
        {
            tcEinstellungen.TabPages.Clear();
            tcEinstellungen.TabPages.AddRange(seiten.ToArray());
        }
    }

    /// <summary>
    /// Builds the layout in code. Each page control fills its tab page. A page's name comes from
    /// its control's name, with the four-letter "ctrl" prefix replaced by "tp": "ctrlDrucken" gives
    /// "tpDrucken". The footer is docked at the bottom below the split container.
    /// </summary>
    private void InitializeComponent()
    {
        scMain = new SplitContainer();
        ctrlVorlagensets = new VorlagenverwaltungVorlagensetsListControl();
        tcEinstellungen = new TabControl();
        tpGlobal = new TabPage(VorlagenVerwaltungResources.VorlagenverwaltungForm_InitializeLocalizations_Alle);
        tpDrucken = new TabPage(VorlagenVerwaltungResources.VorlagenverwaltungForm_InitializeLocalizations_Drucken);
        tpEtiketten = new TabPage(VorlagenVerwaltungResources.VorlagenverwaltungForm_InitializeLocalizations_Etiketten);
        tpFaxen = new TabPage(VorlagenVerwaltungResources.VorlagenverwaltungForm_InitializeLocalizations_Faxen);
        tpMailen = new TabPage(VorlagenVerwaltungResources.VorlagenverwaltungForm_InitializeLocalizations_Mailen);
        tpSpeichern = new TabPage(VorlagenVerwaltungResources.VorlagenverwaltungForm_InitializeLocalizations_Speichern);
        tpExportieren = new TabPage(VorlagenVerwaltungResources.VorlagenverwaltungForm_InitializeLocalizations_Exportieren);
        tpZugferd = new TabPage(VorlagenVerwaltungResources.VorlagenverwaltungForm_InitializeLocalizations_ZUGFeRD);
        tpBausteine = new TabPage(VorlagenVerwaltungResources.VorlagenverwaltungForm_InitializeLocalizations_Bausteine);
        tpBinaer = new TabPage(VorlagenVerwaltungResources.VorlagenverwaltungForm_InitializeLocalizations_Anhänge);
        ctrlGlobal = new VorlagenverwaltungVorlagensetGlobaleVorlageEinstellungenControl();
        ctrlDrucken = new VorlagenverwaltungVorlagensetDruckenEinstellungenControl();
        ctrlEtiketten = new VorlagenverwaltungVorlagensetEtikettenEinstellungenControl();
        ctrlFaxen = new VorlagenverwaltungVorlagensetFaxenEinstellungenControl();
        ctrlMailen = new VorlagenverwaltungVorlagensetMailenEinstellungenControl();
        ctrlSpeichern = new VorlagenverwaltungVorlagensetSpeichernEinstellungenControl();
        ctrlExportieren = new VorlagenverwaltungVorlagensetExportierenEinstellungenControl();
        ctrlZugferd = new VorlagenverwaltungVorlagensetZugferdEinstellungenControl();
        ctrlBausteine = new VorlagenverwaltungVorlagensetBausteineEinstellungenControl();
        ctrlBinaer = new VorlagenverwaltungVorlagensetBinaerEinstellungenControl();
        ctrlFooter = new cylatroDialogFooter();
        ((ISupportInitialize)scMain).BeginInit();
        scMain.Panel1.SuspendLayout();
        scMain.Panel2.SuspendLayout();
        scMain.SuspendLayout();
        SuspendLayout();

        scMain.Dock = DockStyle.Fill;
        scMain.Name = "scMain";
        scMain.SplitterDistance = 280;
        scMain.Panel1.Controls.Add(ctrlVorlagensets);
        scMain.Panel2.Controls.Add(tcEinstellungen);

        ctrlVorlagensets.Dock = DockStyle.Fill;
        ctrlVorlagensets.Name = "ctrlVorlagensets";

        tcEinstellungen.Dock = DockStyle.Fill;
        tcEinstellungen.Name = "tcEinstellungen";

        foreach (var seite in new (TabPage Page, Control Control, string Name)[]
                 {
                     (tpGlobal, ctrlGlobal, "ctrlGlobal"), (tpDrucken, ctrlDrucken, "ctrlDrucken"), (tpEtiketten, ctrlEtiketten, "ctrlEtiketten"),
                     (tpFaxen, ctrlFaxen, "ctrlFaxen"), (tpMailen, ctrlMailen, "ctrlMailen"), (tpSpeichern, ctrlSpeichern, "ctrlSpeichern"),
                     (tpExportieren, ctrlExportieren, "ctrlExportieren"), (tpZugferd, ctrlZugferd, "ctrlZugferd"),
                     (tpBausteine, ctrlBausteine, "ctrlBausteine"), (tpBinaer, ctrlBinaer, "ctrlBinaer")
                 })
        {
            seite.Control.Dock = DockStyle.Fill;
            seite.Control.Name = seite.Name;
            seite.Page.Name = "tp" + seite.Name.Substring(4);
            seite.Page.Controls.Add(seite.Control);
        }

        ctrlFooter.Dock = DockStyle.Bottom;
        ctrlFooter.Name = "ctrlFooter";

        AutoScaleMode = AutoScaleMode.Font;
        ClientSize = new System.Drawing.Size(1100, 700);
        Controls.Add(scMain);
        Controls.Add(ctrlFooter);
        Name = "VorlagenverwaltungForm";
        StartPosition = FormStartPosition.CenterParent;
        Text = VorlagenVerwaltungResources.VorlagenverwaltungForm_InitializeLocalizations_Druck____E_Mail____Exportvorlagen_verwalten;
        scMain.Panel1.ResumeLayout(false);
        scMain.Panel2.ResumeLayout(false);
        ((ISupportInitialize)scMain).EndInit();
        scMain.ResumeLayout(false);
        ResumeLayout(false);
    }
}
