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
/// Form zur Verwaltung der DHL AlternativeEKP Einträge.
/// Ermöglicht Anlegen, Bearbeiten und Löschen von AlternativeEKP-Einträgen.
/// </summary>
public partial class DhlAlternativeEkpManagementForm : talteNor.cylatroForm.cylatroForm, ILocalizable
{
  #region Constructors

  /// <summary>
  /// Konstruktor der DhlAlternativeEkpManagementForm-Klasse.
  /// Initialisiert die Komponenten und Lokalisierungen des Formulars.
  /// </summary>
  public DhlAlternativeEkpManagementForm()
  {
    // The footer buttons only exist after InitializeComponent has created the footer, so this call
    // must stay first.
    InitializeComponent();
    // Buttons are created here so that getButton below finds a Save and a Cancel entry to
    // configure.
    InitializeFooterButtons();

    if (!DesignMode)
    {
      // Save returns OK, which is the only result OnFormClosing validates; Cancel closes without
      // checking the entries.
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
    // Only an OK close is checked, so cancelling or closing the window another way always lets
    // invalid entries pass.
    if (DialogResult == DialogResult.OK)
    {
      // Any single invalid entry blocks saving; an empty collection passes because Any returns
      // false.
      if (DataSource.DhlEkpCollection.Any(model => !model.IsValid))
      {
        this.GetDependencyResolver().GetInstance<IMessageWindowService>().ShowMessage(VersandklassenResources.DhlAlternativeEkpManagementForm_OnFormClosing_Mindestens_ein_Datensatz_ist_fehlerhaft_, VersandklassenResources.DhlAlternativeEkpManagementForm_OnFormClosing_Fehler, MessageBoxButton.OK, MessageBoxIcon.FatalError);
        // Cancelling keeps the dialog open with the edits intact so the user can correct the
        // flagged rows.
        e.Cancel = true;
      }
    }

    base.OnFormClosing(e);
  }

  #endregion

  #region Public Properties

  /// <summary>
  /// Ruft das DataSource-Objekt für das DhlAlternativeEkpManagementForm ab oder legt es fest.
  /// </summary>
  [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
  [Browsable(false)]
  public DhlAlternativeEkpManagementViewModel DataSource
  {
    // The form holds no state of its own; the embedded control owns the view model and its
    // bindings.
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
    // These texts reuse the resource keys of the main EKP form, so both dialogs show the same
    // title, header and button labels.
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
