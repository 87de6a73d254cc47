using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using privaNix;
using CYLATRO.Infrastructure.Ioc;
using CYLATRO.Wawi.Contracts;
using CYLATRO.Wawi.Contracts.Windows;
using CYLATRO.Wawi.Contracts.Windows.MessageBox;
using MessageBoxIcon = CYLATRO.Wawi.Contracts.Windows.MessageBox.MessageBoxIcon;
using melveFen.Forms.Einstellungen.VersandZahlung.Resources;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.ShipperManagement.ViewModel;

namespace melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.ShipperManagement.View.DHL;

/// <summary>
/// Form zur Verwaltung der DHL Ekp Einträge.
/// Ermöglicht Anlegen, Bearbeiten und Löschen von Ekp-Einträgen.
/// </summary>
public partial class DhlEkpManagementForm : talteNor.cylatroForm.cylatroForm, ILocalizable
{
  #region Constructors

  /// <summary>
  /// Konstruktor der DhlEkpManagementForm-Klasse.
  /// Initialisiert die Komponenten und Lokalisierungen des Formulars.
  /// </summary>
  public DhlEkpManagementForm()
  {
    // The footer is created in InitializeComponent, so the buttons can only be rebuilt after it.
    InitializeComponent();
    // Replaces whatever the footer had with exactly Save and Cancel, which getButton relies on
    // below.
    InitializeFooterButtons();

    if (!DesignMode)
    {
      // Only the OK result from Save triggers the validation in OnFormClosing.
      footer.getButton(cylatroFooterType.Save).DialogResult       = DialogResult.OK;
      footer.getButton(cylatroFooterType.Cancel).DialogResult     = DialogResult.Cancel;
      InitializeLocalizations();
    }
  }
  #endregion

  #region Public Methods

  /// <summary>
  /// Überschreibt die Methode zum Schließen des Formulars.
  /// Überprüft die Gültigkeit der eingegebenen Daten, bevor das Formular geschlossen wird.
  /// </summary>
  /// <param name="e">Das FormClosingEventArgs-Objekt, das die Schließenereignisse enthält.</param>
  protected override void OnFormClosing(FormClosingEventArgs e)
  {
    // Closing by Cancel or the window frame skips validation and discards nothing here.
    if (DialogResult == DialogResult.OK)
    {
      // One invalid entry is enough to refuse the close; an empty list is accepted.
      if (DataSource.DhlEkpCollection.Any(model => !model.IsValid))
      {
        this.GetDependencyResolver().GetInstance<IMessageWindowService>().ShowMessage(VersandklassenResources.DhlEkpManagementForm_OnFormClosing_Mindestens_ein_Datensatz_ist_fehlerhaft_, VersandklassenResources.DhlEkpManagementForm_OnFormClosing_Fehler, MessageBoxButton.OK, MessageBoxIcon.FatalError);
        // The dialog stays open so the invalid rows, marked by their tooltips, can be fixed.
        e.Cancel = true;
      }
    }

    base.OnFormClosing(e);
  }

  #endregion

  #region Public Properties

  /// <summary>
  /// Ruft das DataSource-Objekt für das DhlEkpManagementForm ab oder legt es fest.
  /// </summary>
  [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
  [Browsable(false)]
  public DhlEkpManagementViewModel DataSource
  {
    // Delegates to the embedded control, which binds the buttons and list when the value is set.
    get => ekpControl.DataSource;
    set => ekpControl.DataSource = value;
  }

  #endregion
  #region Localization

  /// <summary>
  /// Initialisiert die Lokalisierungen der Bezeichnungen, Beschriftungen und Hilfetexte des Formulars.
  /// </summary>
  public void InitializeLocalizations()
  {
    Text = Resources.CYLATROShippingResources.ShipperManagement_DhlEkpManagementForm_Title_Text;
    header.Text = Resources.CYLATROShippingResources.ShipperManagement_DhlEkpManagementForm_Header_Title_Text;
    header.Description = Resources.CYLATROShippingResources.ShipperManagement_DhlEkpManagementForm_Header_Description_Text;
    header.HelpText = Resources.CYLATROShippingResources.ShipperManagement_DhlEkpManagementForm_Header_Hotlink_Title_Text;
    header.HelpUrl = Resources.CYLATROShippingResources.ShipperManagement_DhlEkpManagementForm_Header_Hotlink_URL;
    footer.getButton(cylatroFooterType.Save).Text = Resources.CYLATROShippingResources.ShipperManagement_DhlEkpManagementForm_SaveButton_Text;
    footer.getButton(cylatroFooterType.Cancel).Text = Resources.CYLATROShippingResources.ShipperManagement_DhlEkpManagementForm_CancelButton_Text;
  }

  #endregion

  #region Private Methods

  /// <summary>
  /// Initialisiert die Schaltflächen im Footer des Formulars.
  /// </summary>
  private void InitializeFooterButtons()
  {
    footer.Buttons.Clear();
    footer.Buttons.Add(new cylatroFooterItem { Type = cylatroFooterType.Save });
    footer.Buttons.Add(new cylatroFooterItem { Type = cylatroFooterType.Cancel });
  }

  #endregion
}
