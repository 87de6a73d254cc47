/*
 * A dialog that shows filter entries in a list and lets the user save, cancel, create or delete
 * them through four footer buttons. The constructor first builds the controls, then replaces the
 * footer's buttons, then wires them, then wraps the list in a typed view and sets the button
 * captions. Creating a filter goes through AddNewFilterAction, which is bound to the New button.
 * Deleting fires DeleteFilterAction with the selected entry. The caller supplies the rows through
 * DataSource and reacts to both actions.
 */
using melveFen.Forms.Zahlungsabgleich.Models;
using melveFen.Forms.Zahlungsabgleich.Resources;
using melveFen.Forms.Zahlungsabgleich.ViewModels;
using melveFen.Forms.Zahlungsabgleich.Views.Controls;
using CYLATRO.Common.Forms.ListView;
using CYLATRO.Wawi.Contracts;
using talteNor.Actions;
using privaNix;
using talteNor.cylatroForm;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace melveFen.Forms.Zahlungsabgleich.Views;

/// <summary>
/// Formular zum Filtern von Zahlungsabgleich Aktivitäten.
/// </summary>
public class ZahlungsabgleichFilter : cylatroForm, ILocalizable
{
    /// <summary>
    /// Typed view over dataListView that exposes the selection as ZahlungsabgleichFilterModel;
    /// DeleteFilter reads the selection from it when Delete is clicked.
    /// </summary>
    private readonly TypedDataListView<ZahlungsabgleichFilterModel> _dataListView;
    /// <summary>
    /// Backing field for DataSource; its setter also hands the same object to dataListView.
    /// </summary>
    private ZahlungsabgleichFilterDataSource _dataSource;

    private IContainer components;
    private cylatroDialogFooter cylatroDialogFooter1;
    private melveFen.WPF.DialogHeader.DialogHeader cylatroDialogHeader1;
    private TableLayoutPanel tlpMain;
    private DataListView dataListView;

    /// <summary>
    /// Bound to the New footer button in InitializeButtons and exposed only as ISimpleAction.
    /// </summary>
    private readonly SimpleAction _addNewFilterAction = new();

    public ZahlungsabgleichFilter()
    {
        InitializeComponent();
        // InitializeButtons and InitializeLocalizations look up footer buttons by type, so they
        // run after InitializeFooterButtons has added the four items.
        InitializeFooterButtons();
        InitializeButtons();

        // Wraps the control created in InitializeComponent, so it can only be built after that
        // call.
        _dataListView = new(dataListView);
        InitializeLocalizations();
    }

    /// <summary>
    /// Datenquelle der ListView.
    /// </summary>
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public ZahlungsabgleichFilterDataSource DataSource
    {
        get => _dataSource;
        set
        {
            _dataSource = value;
            // The list view gets the same object, so the property and the displayed rows stay in
            // step.
            dataListView.DataSource = value;
        }
    }

    /// <inheritdoc cref="ZahlungsabgleichFilterViewModel.AddNewFilter"/>
    public ISimpleAction AddNewFilterAction => _addNewFilterAction;

    /// <inheritdoc cref="ZahlungsabgleichFilterViewModel.DeleteFilter"/>
    public ElementAction<ZahlungsabgleichFilterModel> DeleteFilterAction { get; } = new();

    private void InitializeButtons()
    {
        // With DialogResult set, clicking OK or Cancel closes the form when it is shown modally
        // and returns that result.
        cylatroDialogFooter1.getButton(cylatroFooterType.OK).DialogResult = DialogResult.OK;
        cylatroDialogFooter1.getButton(cylatroFooterType.Cancel).DialogResult = DialogResult.Cancel;

        _addNewFilterAction.Bind(cylatroDialogFooter1.getButton(cylatroFooterType.New));
        // Delete uses a click handler rather than Bind because it has to pass the current
        // selection to an ElementAction.
        cylatroDialogFooter1.getButton(cylatroFooterType.Delete).Click += (sender, args) => DeleteFilter();
    }

    private void DeleteFilter()
    {
        // Only the single SelectedItem is passed, although the list allows multi-select.
        DeleteFilterAction.Fire(_dataListView.SelectedItem);
    }

    /// <summary>
    /// Sets the four footer captions from ZahlungResources; the constructor calls it once the
    /// buttons exist.
    /// </summary>
    public  void InitializeLocalizations()
    {
        cylatroDialogFooter1.getButton(cylatroFooterType.OK).Text = ZahlungResources.ZahlungsabgleichFilter_Button_Footer_Speichern;
        cylatroDialogFooter1.getButton(cylatroFooterType.Cancel).Text = ZahlungResources.ZahlungsabgleichFilter_Button_Footer_Abbrechen;
        cylatroDialogFooter1.getButton(cylatroFooterType.New).Text = ZahlungResources.ZahlungsabgleichFilter_Button_Footer_Anlegen;
        cylatroDialogFooter1.getButton(cylatroFooterType.Delete).Text = ZahlungResources.ZahlungsabgleichFilter_Button_Footer_Loeschen;
    }

    /// <summary>
    /// Initialisiert den Fuß des Formulars mit den notwendigen Buttons.
    /// </summary>
    private void InitializeFooterButtons()
    {
        // Clearing first leaves the footer with exactly these four buttons, in this order,
        // whatever the designer added.
        cylatroDialogFooter1.Buttons.Clear();

        cylatroDialogFooter1.Buttons.Add(new cylatroFooterItem { Type = cylatroFooterType.OK });
        cylatroDialogFooter1.Buttons.Add(new cylatroFooterItem { Type = cylatroFooterType.Cancel });
        cylatroDialogFooter1.Buttons.Add(new cylatroFooterItem { Type = cylatroFooterType.New, Name = "Anlegen"});
        cylatroDialogFooter1.Buttons.Add(new cylatroFooterItem { Type = cylatroFooterType.Delete, Name = "Löschen"});
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// The list auto-selects its first item, any newly added item, and the next item after a
    /// removal.
    /// </summary>
    private void InitializeComponent()
    {
        ComponentResourceManager resources = new ComponentResourceManager(typeof(ZahlungsabgleichFilter));
        this.cylatroDialogFooter1 = new cylatroDialogFooter();
        this.cylatroDialogHeader1 = new melveFen.WPF.DialogHeader.DialogHeader();
        this.tlpMain = new TableLayoutPanel();
        this.dataListView = new DataListView();
        this.tlpMain.SuspendLayout();
        this.SuspendLayout();
        // 
        // cylatroDialogFooter1
        // 
        this.cylatroDialogFooter1.BackColor = SystemColors.Control;
        resources.ApplyResources(this.cylatroDialogFooter1, "cylatroDialogFooter1");
        this.cylatroDialogFooter1.Name = "cylatroDialogFooter1";
        // 
        // cylatroDialogHeader1
        // 
        this.cylatroDialogHeader1.BackColor = Color.White;
        this.cylatroDialogHeader1.Description = "Hier können Sie Filter erstellen, die mit deren Hilfe Sie den Import und das Anzeigen von Zahlungsdaten aus Ihrem Konto steuern können.";
        resources.ApplyResources(this.cylatroDialogHeader1, "cylatroDialogHeader1");
        this.cylatroDialogHeader1.HelpText = "Dokumentation";
        this.cylatroDialogHeader1.HelpUrl = string.Empty;
        this.cylatroDialogHeader1.Name = "cylatroDialogHeader1";
        this.cylatroDialogHeader1.Tag = string.Empty;
        // 
        // tlpMain
        // 
        resources.ApplyResources(this.tlpMain, "tlpMain");
        this.tlpMain.Controls.Add(this.dataListView, 0, 0);
        this.tlpMain.Name = "tlpMain";
        // 
        // dataListView
        // 
        this.dataListView.AllowRearrangingDragAndDrop = false;
        this.dataListView.AutoSelectAddedItem = true;
        this.dataListView.AutoSelectFirstItem = true;
        this.dataListView.AutoSelectNextItemAfterRemoval = true;
        resources.ApplyResources(this.dataListView, "dataListView");
        this.dataListView.CheckBoxes = false;
        this.dataListView.ColumnHeaderStyle = ColumnHeaderStyle.Clickable;
        this.dataListView.DataMember = string.Empty;
        this.dataListView.DataSource = null;
        this.dataListView.EditCommand = null;
        this.dataListView.EmptyListMessage = "Keine Einträge vorhanden.";
        this.dataListView.Filter = null;
        this.dataListView.InfoText = null;
        this.dataListView.IsLoading = false;
        this.dataListView.MultiSelect = true;
        this.dataListView.Name = "dataListView";
        this.dataListView.RemoveCommand = null;
        this.dataListView.SelectedItem = null;
        // 
        // ZahlungsabgleichFilter
        // 
        resources.ApplyResources(this, "$this");
        this.AutoScaleMode = AutoScaleMode.Font;
        this.Controls.Add(this.tlpMain);
        this.Controls.Add(this.cylatroDialogHeader1);
        this.Controls.Add(this.cylatroDialogFooter1);
        this.Name = "ZahlungsabgleichFilter";
        this.tlpMain.ResumeLayout(false);
        this.tlpMain.PerformLayout();
        this.ResumeLayout(false);
        this.PerformLayout();
    }
}
