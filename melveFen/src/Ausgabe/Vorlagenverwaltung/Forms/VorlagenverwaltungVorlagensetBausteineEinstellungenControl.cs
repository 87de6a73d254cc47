/*
 * Puts the Bausteine list of one template set in a group box and passes on that list's add, edit
 * and delete actions. Setting DataSource with a tree node always hands the node's
 * VorlagenBausteine to the inner list. The node itself is bound only when its set type allows the
 * Vorlagen template type; otherwise it is kept in _dummyDatasource so the getter still returns it.
 */
namespace melveFen.Ausgabe.Vorlagenverwaltung.Forms;

using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using CYLATRO.Ausgabe.Vorlagensets;
using talteNor.Actions;
using privaNix;
using privaNix.Dialog;
using melveFen.Ausgabe.Vorlagenverwaltung.Forms.Data;
using melveFen.Forms.Binder;

[ToolboxItem(false)]
internal sealed class VorlagenverwaltungVorlagensetBausteineEinstellungenControl :
    cylatroUserControl,
    IUserControl<VorlagenverwaltungVorlagensetBausteineEinstellungenControl, IVorlagensettyp>,
    IVorlagenverwaltungVorlagensetBausteinEinstellungenControl
{
    /// <summary>
    /// Holds a node whose set type does not allow Vorlagen; the getter returns it ahead of the
    /// bound value.
    /// </summary>
    private IVorlagensettyp? _dummyDatasource;

    private const Vorlagentypen Vorlagentyp = Vorlagentypen.Vorlagen;

    private IContainer? components = null;

    private TableLayoutPanel tlpMain;

    private GroupBox gbVorlagen;

    private VorlagenverwaltungVorlagenBausteineListControl ctrlVorlagen;

    public VorlagenverwaltungVorlagensetBausteineEinstellungenControl()
    {
        this.InitializeComponent();
        // This has to come after InitializeComponent, which creates ctrlVorlagen; each element
        // from the inner edit action is wrapped in edit arguments tagged as Baustein.
        this.ActionEdit = ActionFactory.Proxy(
            this.ctrlVorlagen.ActionEdit,
            a => new VorlagenverwaltungBausteinActionEditElementArgs(
                a,
                VorlagenverwaltungActionEditElementType.Baustein
            )
        );
    }

    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [Browsable(false)]
    public IVorlagensettyp? DataSource
    {
        get => this._dummyDatasource ?? this.GetDataSource();
        set
        {
            // Cleared first so that a node from an earlier call cannot hide the new value,
            // including a null value.
            this._dummyDatasource = null;
            if (value is not null)
            {
                if (value is VorlagenverwaltungTreeNodeVorlagenset node)
                {
                    // Example: if ErlaubteVorlagentypen holds only Binaer, HasFlag(Vorlagen) is
                    // false, so null is bound and the node survives only in _dummyDatasource.
                    if (!node.Vorlagensettyp.ErlaubteVorlagentypen.HasFlag(Vorlagentyp))
                    {
                        this._dummyDatasource = value;
                        value = null;
                    }

                    else
                    {
                        this._dummyDatasource = null;
                    }

                    // This runs for allowed and not-allowed nodes alike; a value that is not a
                    // tree node leaves the inner list as it was.
                    this.ctrlVorlagen.DataSource = node.VorlagenBausteine;
                }
            }
            this.SetDataSource(value);
        }
    }

    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [Browsable(false)]
    public IElementAction<VorlagenverwaltungBausteinActionAddElementArgs> ActionAdd => this.ctrlVorlagen.ActionAdd;

    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [Browsable(false)]
    public IElementAction<VorlagenverwaltungBausteinActionEditElementArgs> ActionEdit { get; }

    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [Browsable(false)]
    public IElementAction<VorlagenverwaltungBausteinActionArgs> ActionDelete => this.ctrlVorlagen.ActionDelete;

    protected override void Dispose(bool disposing)
    {
        if (disposing && this.components is not null)
        {
            this.components.Dispose();
        }

        base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
        var resources = new ComponentResourceManager(typeof(VorlagenverwaltungVorlagensetBausteineEinstellungenControl));
        this.tlpMain = new TableLayoutPanel();
        this.gbVorlagen = new GroupBox();
        this.ctrlVorlagen = new VorlagenverwaltungVorlagenBausteineListControl();
        this.tlpMain.SuspendLayout();
        this.gbVorlagen.SuspendLayout();
        this.SuspendLayout();
        resources.ApplyResources(this.tlpMain, "tlpMain");
        this.tlpMain.Controls.Add(this.gbVorlagen, 0, 1);
        this.tlpMain.Name = "tlpMain";
        resources.ApplyResources(this.gbVorlagen, "gbVorlagen");
        this.gbVorlagen.Controls.Add(this.ctrlVorlagen);
        this.gbVorlagen.Name = "gbVorlagen";
        this.gbVorlagen.TabStop = false;
        resources.ApplyResources(this.ctrlVorlagen, "ctrlVorlagen");
        this.ctrlVorlagen.Name = "ctrlVorlagen";
        resources.ApplyResources(this, "$this");
        this.AutoScaleMode = AutoScaleMode.Font;
        this.BackColor = SystemColors.Control;
        this.Controls.Add(this.tlpMain);
        this.Name = "VorlagenverwaltungVorlagensetBausteineEinstellungenControl";
        this.tlpMain.ResumeLayout(false);
        this.gbVorlagen.ResumeLayout(false);
        this.gbVorlagen.PerformLayout();
        this.ResumeLayout(false);
        this.PerformLayout();
    }
}
