/*
 * Shows the active warehouses in a single-select list with OK and Cancel buttons. It keeps the
 * data source's SelectedLager in step with the highlighted row. Assigning DataSource hands its
 * LagerCollection to a typed wrapper around the designer's list view. The list's SelectionChanged
 * event then copies the wrapper's selected item back into the data source.
 */
using System.ComponentModel;
using melveFen.Forms.Beschaffung.Lagerauswahl.Resources;
using melveFen.Forms.Binder;
using privaNix;
using privaNix.Dialog;
using CYLATRO.Common.Forms.ListView;

namespace melveFen.Forms.Beschaffung.Lagerauswahl;

/// <summary>
/// Lagerauswahl
/// </summary>
public sealed partial class LagerauswahlForm : BaseForm, IForm<LagerauswahlForm, LagerauswahlDataSource>
{
    private readonly TypedDataListView<LagerauswahlLager> _tdlvLager;

    /// <summary>
    /// Initializes a new instance of the <see cref="LagerauswahlForm"/> class.
    /// </summary>
    public LagerauswahlForm()
    {
        // Must run first, because the footer, header and list view used by the following calls are
        // created here.
        InitializeComponent();
        // The buttons are replaced before the footer is bound to the form. This also happens
        // before InitializeLocalizations looks up the OK and Cancel buttons by type, which needs
        // them to exist.
        InitializeFooterButtons();
        cylatroDialogFooter1.AssignToForm(this);
        _tdlvLager = new TypedDataListView<LagerauswahlLager>(dlvLagerauswahl);
        dlvLagerauswahl.SelectionChanged += DlvLagerauswahlOnSelectionChanged;
        InitializeLocalizations();
    }

    /// <summary>
    /// Gets or sets the DataSource of the control.
    /// </summary>
    /// <value>The data source.</value>
    [Browsable(false)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public LagerauswahlDataSource DataSource
    {
        get => this.GetDataSource();
        set
        {
            this.SetDataSource(value);
            // A null data source clears the list instead of failing.
            _tdlvLager.DataSource = value?.LagerCollection;
        }
    }
    
    public void InitializeLocalizations()
    {
        cylatroDialogFooter1.getButton(cylatroFooterType.OK).Text = LagerauswahlResources.LagerauswahlForm_Button_OK;
        cylatroDialogFooter1.getButton(cylatroFooterType.Cancel).Text = LagerauswahlResources.LagerauswahlForm_Button_Cancel;

        this.Text = LagerauswahlResources.LagerauswahlForm_Header_Und_Form_Text;
        dlvLagerauswahl.EmptyListMessage = LagerauswahlResources.LagerauswahlForm_DataListView_Message_Empty;
        cylatroDialogHeader1.Text = LagerauswahlResources.LagerauswahlForm_Header_Und_Form_Text;
        cylatroDialogHeader1.HelpText = LagerauswahlResources.LagerauswahlForm_Header_HelpText;
        cylatroDialogHeader1.Description = LagerauswahlResources.LagerauswahlForm_Description;
    }

    /// <summary>
    /// The designer allows one row to be selected; the wrapper's SelectedItem is copied.
    /// </summary>
    private void DlvLagerauswahlOnSelectionChanged(object sender, EventArgs e)
    {
        // The designer enables AutoSelectFirstItem, so a selection may arrive while no data source
        // is assigned yet. In that case there is nowhere to store it.
        if (DataSource == null)
        {
            return;
        }

        DataSource.SelectedLager = _tdlvLager.SelectedItem;
    }
    
    private void InitializeFooterButtons()
    {
        cylatroDialogFooter1.Buttons.Clear();
        cylatroDialogFooter1.Buttons.Add(new cylatroFooterItem {Type = cylatroFooterType.OK});
        cylatroDialogFooter1.Buttons.Add(new cylatroFooterItem {Type = cylatroFooterType.Cancel});
    }
}
