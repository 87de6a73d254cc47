/*
 * Shows a list of warehouses and records the one the user picks. Setting DataSource hands its
 * LagerCollection to a typed wrapper around the designer's list view, and each selection change
 * writes the selected row back into the data source's SelectedLager.
 */
using System.ComponentModel;
using System.Windows.Forms;
using CYLATRO.Common.Forms.ListView;
using CYLATRO.Common.Forms.ListView.Common;
using CYLATRO.Framework.Core.Attributes.Helper.Forms;
using melveFen.Forms.Binder;

namespace melveFen.Forms.Einkauf.Lagerauswahl;

public sealed partial class LagerauswahlForm : privaNix.Dialog.BaseForm, privaNix.Dialog.IForm<LagerauswahlForm, LagerauswahlDataSource>
{
    private readonly TypedDataListView<LagerauswahlLager> m_lagerListView;

    public LagerauswahlForm()
    {
        InitializeComponent();
        this.cylatroDialogFooter_Footer.AssignToForm(this);
        // The wrapper must be built after InitializeComponent, because dataListView_Lager is only
        // created there.
        this.m_lagerListView = new TypedDataListView<LagerauswahlLager>(this.dataListView_Lager);
        this.dataListView_Lager.SelectionChanged += this.OnLagerSelectionChanged;
    }

    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [Browsable(false)]
    public LagerauswahlDataSource DataSource
    {
        get => this.GetDataSource();
        set
        {
            this.SetDataSource(value);
            // A null data source passes null on as the list's source, too.
            this.m_lagerListView.DataSource = value?.LagerCollection;
        }
    }

    private void OnLagerSelectionChanged(object sender, System.EventArgs e)
    {
        // Selection changes that happen before a data source is assigned are ignored, because
        // there is nowhere to store them.
        if (this.DataSource == null)
        {
            return;
        }
        // The list view allows one row to be selected; its SelectedItem is passed on.
        this.DataSource.SelectedLager = this.m_lagerListView.SelectedItem;
    }
}

/// <summary>
/// One list row: the Column attributes name the source columns, and ListViewColumn sets the header
/// text and the display order from 1 to 4, with a blank header for Name.
/// </summary>
public class LagerauswahlLager
{
    [ListViewColumn("Lager", DisplayIndex = 1, IsEditable = false)]
    [System.ComponentModel.DataAnnotations.Schema.Column("kWarenLager")]
    public int Warenlager { get; set; }

    [System.ComponentModel.DataAnnotations.Schema.Column("cName")]
    [ListViewColumn(" ", DisplayIndex = 2, IsEditable = false)]
    public string Name { get; set; }

    [ListViewColumn("Kürzel", DisplayIndex = 3, IsEditable = false)]
    [System.ComponentModel.DataAnnotations.Schema.Column("cKuerzel")]
    public string Kuerzel { get; set; }

    [System.ComponentModel.DataAnnotations.Schema.Column("cBeschreibung")]
    [ListViewColumn("Beschreibung", DisplayIndex = 4, IsEditable = false)]
    public string Beschreibung { get; set; }
}
