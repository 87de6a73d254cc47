/*
 * Puts the binary template list of one template set in a group box and passes on that list's add,
 * edit and delete actions. Setting DataSource with a tree node always hands the node's
 * VorlagenBinär to the inner list. The node itself is bound only when its set type allows the
 * Binaer template type; otherwise it is kept in _dummyDatasource and the getter returns it ahead
 * of whatever was bound.
 */
namespace melveFen.Ausgabe.Vorlagenverwaltung.Forms;

using System.ComponentModel;
using System.Windows.Forms;
using CYLATRO.Ausgabe.Vorlagensets;
using talteNor.Actions;
using privaNix;
using privaNix.Dialog;
using melveFen.Ausgabe.Vorlagenverwaltung.Forms.Data;
using melveFen.Forms.Binder;

[ToolboxItem(false)]
internal sealed class VorlagenverwaltungVorlagensetBinaerEinstellungenControl :
    cylatroUserControl
  , IUserControl<VorlagenverwaltungVorlagensetBinaerEinstellungenControl, IVorlagensettyp>
  , IVorlagenverwaltungVorlagensetBinaerEinstellungenControl
{
    /// <summary>
    /// Set only by the DataSource setter, and only for a node whose set type lacks the Binaer flag;
    /// it is cleared on every other assignment.
    /// </summary>
    private VorlagenverwaltungTreeNodeVorlagenset? _dummyDatasource;

    private const Vorlagentypen Vorlagentyp = Vorlagentypen.Binaer;

    private IContainer? components = null;

    private TableLayoutPanel tlpMain;

    private GroupBox gbVorlagen;

    private VorlagenverwaltungVorlagenBinaerListControl ctrlVorlagenBinaer;

    public VorlagenverwaltungVorlagensetBinaerEinstellungenControl()
    {
        this.InitializeComponent();
        // This needs ctrlVorlagenBinaer, so it comes after InitializeComponent; each template from
        // the inner edit action becomes edit arguments tagged as binary.
        this.ActionEdit = ActionFactory.Proxy(
            this.ctrlVorlagenBinaer.ActionEdit,
            vorlage => new VorlagenverwaltungBinaerActionEditElementArgs(
                vorlage,
                VorlagenverwaltungActionEditElementType.Binär
            )
        );
    }

    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [Browsable(false)]
    public IVorlagensettyp? DataSource
    {
        get
        {
            // The kept node is widened to IVorlagensettyp so that it can fall back to
            // GetDataSource when no node is held.
            IVorlagensettyp? node = this._dummyDatasource;
            return node ?? this.GetDataSource();
        }
        set
        {
            this._dummyDatasource = null;
            if (value is not null)
            {
                if (value is VorlagenverwaltungTreeNodeVorlagenset node)
                {
                    // Example: if ErlaubteVorlagentypen holds only Vorlagen, HasFlag(Binaer) is
                    // false, so SetDataSource receives null while the getter still returns the
                    // node.
                    if (!node.Vorlagensettyp.ErlaubteVorlagentypen.HasFlag(Vorlagentyp))
                    {
                        this._dummyDatasource = node;
                        value = null;
                    }
                    else
                    {
                        this._dummyDatasource = null;
                    }

                    // The binary list is filled even when the node itself is not bound.
                    this.ctrlVorlagenBinaer.DataSource = node.VorlagenBinär;
                }
            }

            this.SetDataSource(value);
        }
    }

    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [Browsable(false)]
    public IElementAction<VorlagenverwaltungBinaerActionAddElementArgs> ActionAdd => this.ctrlVorlagenBinaer.ActionAdd;

    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [Browsable(false)]
    public IElementAction<VorlagenverwaltungBinaerActionEditElementArgs> ActionEdit { get; }

    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [Browsable(false)]
    public IElementAction<VorlagenverwaltungBinaerActionArgs> ActionDelete => this.ctrlVorlagenBinaer.ActionDelete;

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
        var resources = new ComponentResourceManager(typeof(VorlagenverwaltungVorlagensetBinaerEinstellungenControl));
        this.tlpMain = new TableLayoutPanel();
        this.gbVorlagen = new GroupBox();
        this.ctrlVorlagenBinaer = new VorlagenverwaltungVorlagenBinaerListControl();
        this.tlpMain.SuspendLayout();
        this.gbVorlagen.SuspendLayout();
        this.SuspendLayout();
        resources.ApplyResources(this.tlpMain, "tlpMain");
        this.tlpMain.Controls.Add(this.gbVorlagen, 0, 1);
        this.tlpMain.Name = "tlpMain";
        resources.ApplyResources(this.gbVorlagen, "gbVorlagen");
        this.gbVorlagen.Controls.Add(this.ctrlVorlagenBinaer);
        this.gbVorlagen.Name = "gbVorlagen";
        this.gbVorlagen.TabStop = false;
        resources.ApplyResources(this.ctrlVorlagenBinaer, "ctrlVorlagenBinaer");
        this.ctrlVorlagenBinaer.Name = "ctrlVorlagenBinaer";
        resources.ApplyResources(this, "$this");
        this.AutoScaleMode = AutoScaleMode.Font;
        this.Controls.Add(this.tlpMain);
        this.Name = "VorlagenverwaltungVorlagensetBinaerEinstellungenControl";
        this.tlpMain.ResumeLayout(false);
        this.gbVorlagen.ResumeLayout(false);
        this.gbVorlagen.PerformLayout();
        this.ResumeLayout(false);
        this.PerformLayout();
    }
}
