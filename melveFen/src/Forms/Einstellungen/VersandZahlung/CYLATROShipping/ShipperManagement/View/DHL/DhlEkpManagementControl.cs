using System.ComponentModel;
using System.Windows.Forms;
using BrightIdeasSoftware;
using CYLATRO.Common.Forms.ListView;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Resources;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.ShipperManagement.ViewModel;
using melveFen.Forms.Einstellungen.VersandZahlung.Validation;
using CYLATRO.Wawi.Contracts;

namespace melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.ShipperManagement.View.DHL;

/// <summary>
/// Represents a control for managing DHL-specific EKP Elements.
/// This control allows adding, removing, and editing DHL EKP Elements.
/// </summary>
public partial class DhlEkpManagementControl : ValidatableControlBase, ILocalizable
{
  #region Fields

  /// <summary>
  /// Represents the data source for the DHL EKP Management.
  /// </summary>
  private DhlEkpManagementViewModel _dataSource;

  /// <summary>
  /// A typed data list view for managing DHL Ekp data.
  /// </summary>
  private readonly TypedDataListView<DhlEkpViewModel> _dlvEKPList;

  #endregion

  #region Constructors

  /// <summary>
  /// Represents a control for managing DHL-specific EKP data.
  /// </summary>
  public DhlEkpManagementControl()
  {
    InitializeComponent();

    if (!DesignMode)
    {
      // The typed wrapper is created only at run time, so in the designer it stays null and
      // DataSource must not be set there.
      _dlvEKPList = new TypedDataListView<DhlEkpViewModel>(dlvEKPList);
      // Tooltips are attached per cell, which lets every column of an invalid row show the same
      // validation message.
      dlvEKPList.CellToolTipShowing += LvOnCellToolTipShowing;

      InitializeLocalizations();
    }
  }

  /// <summary>
  /// Handles the CellToolTipShowing event of the ListView control.
  /// Sets the tooltip text for the cell based on the validation message of the corresponding DHL EKP view model.
  /// </summary>
  /// <param name="sender">The source of the event.</param>
  /// <param name="e">A T:BrightIdeasSoftware.ToolTipShowingEventArgs that contains the event data.</param>
  private void LvOnCellToolTipShowing(object sender, ToolTipShowingEventArgs e)
  {
    // Valid rows keep the default tooltip text; only rows failing validation get their message.
    if (e.Model is DhlEkpViewModel item && item.IsValid == false)
    {
      e.Text = item.ValidationMessage;
    }
  }

  #endregion

  #region Public Properties

  /// <summary>
  /// Gets or sets the data source for the DHL EKP management.
  /// </summary>
  /// <value>
  /// The DHL EKP management view model.
  /// </value>
  [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
  [Browsable(false)]
  public DhlEkpManagementViewModel DataSource
  {
    get => _dataSource;
    set
    {
      // Setting null throws, because the commands and collection are read from the new value
      // straight away.
      _dataSource = value;
      // Binding the commands connects the add and remove buttons to the view model, so clicks act
      // on the bound collection.
      _dataSource.AddNewCommand.Bind(btnAdd);
      _dataSource.RemoveCommand.Bind(btnRemove);
      // The remove command is given the live selection of the list, so removal acts on whatever
      // rows are selected when it runs.
      _dataSource.RemoveCommand.Element = _dlvEKPList.SelectedItems;
      // The collection is assigned last, after the commands are wired, so the list shows the bound
      // entries once the buttons are ready.
      _dlvEKPList.DataSource = value.DhlEkpCollection;
    }
  }

  #endregion

  #region Localization

  /// <summary>
  /// Initializes the localizations for UI elements in the control.
  /// </summary>
  /// <remarks>
  /// This method sets the text content of the list view, add button, and remove button
  /// using localized resources specific to the DHL EKP management control.
  /// </remarks>
  public void InitializeLocalizations()
  {
    dlvEKPList.EmptyListMessage = CYLATROShippingResources.ShipperManagement_DhlEkpManagementControl_dlvEKPList_ListEmpty_Text;
    btnAdd.Text                 = CYLATROShippingResources.ShipperManagement_DhlEkpManagementControl_btnAdd_Text;
    btnRemove.Text              = CYLATROShippingResources.ShipperManagement_DhlEkpManagementControl_btnRemove_Text;
  }

  #endregion
}
