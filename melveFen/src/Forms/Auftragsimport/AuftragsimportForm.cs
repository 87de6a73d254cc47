/*
 * Binds an import data source to the dialog's controls in both directions and mirrors its two
 * readiness flags onto the import and error actions. The three buttons only fire their actions, so
 * whoever handles those actions does the work, while path, details and progress flow back through
 * the bindings. The company list is loaded once from the active companies at construction, and an
 * unset company in the data source takes the combo box's current selection.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using prireTec.classes.solsaTec;
using privaNix.Dialog;
using talteNor.Actions;

namespace melveFen.Forms.Auftragsimport;

/// <summary>
/// The order import's dialog: the XML file, the company the orders are for, what the import does with customers,
/// invoices and stock, and the course of the import; the controller runs its actions.
/// </summary>
public partial class AuftragsimportForm : BaseForm
{
    private AuftragsimportDataSource? _dataSource;

    public AuftragsimportForm()
    {
        InitializeComponent();
        // Runs after InitializeComponent, since it writes text into the controls that call
        // creates.
        InitializeLocalizations();
        ActionSearch.Bind(btnSuchen);
        ActionStartImport.Bind(btnImport);
        ActionShowErrors.Bind(btnFehler);
        // The display member is set before the data source so the list shows company names from
        // the start; the active companies are copied into a list once, here.
        cbFirma.DisplayMember = nameof(cylatroFirma.cName);
        cbFirma.DataSource = cylatroFirmaList.FindByAktiv(true).ToList();
    }

    /// <summary>Chooses the XML file.</summary>
    public SimpleAction ActionSearch { get; } = new SimpleAction();

    /// <summary>Imports the orders of the file.</summary>
    public SimpleAction ActionStartImport { get; } = new SimpleAction();

    /// <summary>Shows the errors of the last import.</summary>
    public SimpleAction ActionShowErrors { get; } = new SimpleAction();

    /// <summary>The values the dialog shows and changes; the import can start once a file is chosen.</summary>
    public AuftragsimportDataSource? DataSource
    {
        get => _dataSource;
        set
        {
            _dataSource = value;
            if (value is null)
            {
                // With no source, nothing is bound and the actions keep their current state.
                return;
            }

            // Only fills an empty company, and does so before the combo box is bound so the
            // binding starts from that choice; with no active companies it stays null.
            value.Company ??= cbFirma.SelectedItem as cylatroFirma;
            // These three bindings carry values into the controls; the two text boxes are
            // read-only, so the model is what changes them.
            tbDatei.DataBindings.Add(nameof(TextBox.Text), value, nameof(AuftragsimportDataSource.Path));
            tbDetails.DataBindings.Add(nameof(TextBox.Text), value, nameof(AuftragsimportDataSource.Details));
            pbFortschritt.DataBindings.Add(nameof(ProgressBar.Value), value, nameof(AuftragsimportDataSource.Progress));
            // Writes the selection back as soon as it changes rather than on validation.
            cbFirma.DataBindings.Add(nameof(ComboBox.SelectedItem), value, nameof(AuftragsimportDataSource.Company), true, DataSourceUpdateMode.OnPropertyChanged);
            chkKundendaten.DataBindings.Add(nameof(CheckBox.Checked), value, nameof(AuftragsimportDataSource.UpdateCustomer), true, DataSourceUpdateMode.OnPropertyChanged);
            chkRechnungen.DataBindings.Add(nameof(CheckBox.Checked), value, nameof(AuftragsimportDataSource.CreateBill), true, DataSourceUpdateMode.OnPropertyChanged);
            chkRechnungenDrucken.DataBindings.Add(nameof(CheckBox.Checked), value, nameof(AuftragsimportDataSource.PrintBill), true, DataSourceUpdateMode.OnPropertyChanged);
            // The two boxes that say "not" show the opposite of their value.
            chkLagerNichtAnpassen.DataBindings.Add(Umgekehrt(value, nameof(AuftragsimportDataSource.UpdateStock)));
            chkIdentischeNichtImportieren.DataBindings.Add(Umgekehrt(value, nameof(AuftragsimportDataSource.ImportIdenticalExternalNumber)));
            // Sets the starting state; the handler below keeps both actions in step with later
            // changes and ignores every other property.
            ActionStartImport.Enabled = value.CanStartImport;
            ActionShowErrors.Enabled = value.CanShowErrors;
            value.PropertyChanged += (_, args) =>
            {
                if (args.PropertyName == nameof(AuftragsimportDataSource.CanStartImport))
                {
                    ActionStartImport.Enabled = value.CanStartImport;
                }
                else if (args.PropertyName == nameof(AuftragsimportDataSource.CanShowErrors))
                {
                    ActionShowErrors.Enabled = value.CanShowErrors;
                }
            };
        }
    }

    private static Binding Umgekehrt(AuftragsimportDataSource dataSource, string property)
    {
        // Format turns the model value into the box state and Parse turns it back, each negating
        // it: UpdateStock true shows an unchecked box, and checking the box stores false.
        Binding binding = new Binding(nameof(CheckBox.Checked), dataSource, property, true, DataSourceUpdateMode.OnPropertyChanged);
        binding.Format += (_, args) => args.Value = !(bool)args.Value;
        binding.Parse += (_, args) => args.Value = !(bool)args.Value;
        return binding;
    }

    private void InitializeLocalizations()
    {
        // All captions come from resources; the designer code sets none of them.
        Text = AuftragsImportResources.AuftragsimportForm_InitializeLocalizations_Auftragsimport;
        lblTitel.Text = AuftragsImportResources.AuftragsimportForm_InitializeLocalizations_Aufträge_importieren_;
        lblBeschreibung.Text = AuftragsImportResources.AuftragsimportForm_InitializeLocalizations_Ermöglicht_bereits_bestehende_Aufträge_in_CYLATRO_Wawi_zu_importieren_;
        lblDatei.Text = AuftragsImportResources.AuftragsimportForm_InitializeLocalizations_Dateiname_;
        btnSuchen.Text = AuftragsImportResources.AuftragsimportForm_InitializeLocalizations____;
        lblFirma.Text = AuftragsImportResources.AuftragsimportForm_InitializeLocalizations_Firma_;
        chkKundendaten.Text = AuftragsImportResources.AuftragsimportForm_InitializeLocalizations_Bestehende_Kundendaten_aktualisieren;
        chkRechnungen.Text = AuftragsImportResources.AuftragsimportForm_InitializeLocalizations_Rechnungen_für_importierte_Aufträge_generieren;
        chkRechnungenDrucken.Text = AuftragsImportResources.AuftragsimportForm_InitializeLocalizations_Rechnungen_sofort_drucken;
        chkLagerNichtAnpassen.Text = AuftragsImportResources.AuftragsimportForm_InitializeLocalizations_Lagerbestände_nicht_anpassen;
        chkIdentischeNichtImportieren.Text = AuftragsImportResources.AuftragsimportForm_InitializeLocalizations_Bestellungen_mit_identischen_externen_Identifikationsnummern_nicht_importieren;
        lblDetails.Text = AuftragsImportResources.AuftragsimportForm_InitializeLocalizations_Details;
        btnImport.Text = AuftragsImportResources.AuftragsimportForm_InitializeLocalizations_Import;
        btnFehler.Text = AuftragsImportResources.AuftragsimportForm_InitializeLocalizations_Fehler_anzeigen;
    }
}
