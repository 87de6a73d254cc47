using System.ComponentModel;
using melveFen.Forms;
using melveFen.Forms.Binder;
using melveFen.Forms.Templates;
using talteNor.Actions;
using talteNor.Binding;
using privaNix;
using privaNix.Dialog;
using prireTec.Templates.Renderer;

namespace melveFen.Ausgabe.Vorlagenverwaltung.Speichern.Forms;

/// <summary>
/// Represents a <see cref="VorlagenverwaltungVorlageSpeichern"/> edit form.
/// </summary>
internal sealed partial class VorlagenverwaltungVorlageSpeichernForm : 
    BaseForm, 
    IForm<VorlagenverwaltungVorlageSpeichernForm, VorlagenverwaltungVorlageSpeichern>,
    IViewFor<VorlagenverwaltungVorlageSpeichern>
{
    /// <summary>
    /// The action edit preview
    /// </summary>
    private readonly SimpleAction _actionBearbeiten = new();

    /// <summary>
    /// Constructor, initializes a new instance of the <see cref="VorlagenverwaltungVorlageSpeichernForm"/>.
    /// </summary>
    public VorlagenverwaltungVorlageSpeichernForm()
    {
        // The footer buttons are set up after InitializeComponent, because ctrlFooter is only
        // created there.
        InitializeComponent();
        InitializeFooterButtons();
        // AssignToForm comes after the buttons are added, so the form is given the finished Ok and
        // Cancel set.
        ctrlFooter.AssignToForm(this);
    }

    /// <summary>
    /// The <see cref="VorlagenverwaltungVorlageSpeichern"/>.
    /// </summary>
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [Browsable(false)]
    public VorlagenverwaltungVorlageSpeichern DataSource
    {
        // The data source is kept by the shared GetDataSource and SetDataSource helpers rather
        // than in a field of this form.
        get => this.GetDataSource();
        set => this.SetDataSource(value);
    }

    /// <summary>
    /// The preview action.
    /// </summary>
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [Browsable(false)]
    public ISimpleAction ActionBearbeiten => _actionBearbeiten;

    /// <summary>
    /// The <see cref="IRenderData"/>.
    /// </summary>
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public IRenderData RenderData
    {
        // RenderData is passed straight through to the file name control, so it can be assigned
        // before or after the data source.
        get => ctrlTemplateEdit.RenderData;
        set => ctrlTemplateEdit.RenderData = value;
    }
    
    /// <summary>
    /// Initialize the binding options
    /// </summary>
    protected override void InitializeBinding()
    {
        // Base binding runs first, before the fields of this dialog are bound.
        base.InitializeBinding();

        var binder = this.GetBinder();
        
        binder.Bind(ds => ds.Dateiformat, cmbDateiformat);
        // The file name is bound to the template control rather than a plain text box, so the name
        // is edited as a template using RenderData.
        binder.Bind(ds => ds.Dateiname, ctrlTemplateEdit);
        binder.Bind(ds => ds.Aktion, cmbAktion);
        // The edit button does nothing by itself; its behaviour comes from whatever is attached to
        // ActionBearbeiten.
        binder.Bind(_actionBearbeiten, btnBearbeiten);
    }
    
    /// <summary>
    /// Initializes the footer
    /// </summary>
    private void InitializeFooterButtons()
    {
        // Buttons are cleared first so that only Ok and Cancel remain, whatever the designer
        // added.
        ctrlFooter.Buttons.Clear();
        ctrlFooter.Buttons.Add(new cylatroFooterItem { Type = cylatroFooterType.Ok });
        ctrlFooter.Buttons.Add(new cylatroFooterItem { Type = cylatroFooterType.Cancel });
    }
}
