/*
 * Runs the CSV account settings dialog and fills its column grid from a test file the user
 * chooses. Loading parses the file with the profile's delimiter, start row and text encoding. Only
 * the first dataset the reader reports becomes grid rows, one per field; each row reuses the saved
 * mapping with the same column number or adds a new ignored one. Mappings for columns the test
 * file lacks are then dropped, so the saved columns follow the file's width.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using CYLATRO.Entities.dbo.Table;
using CYLATRO.Infrastructure.Ioc;
using CYLATRO.Wawi.Contracts.Windows;
using CYLATRO.Wawi.Contracts.Windows.MessageBox;
using MessageBoxIcon = CYLATRO.Wawi.Contracts.Windows.MessageBox.MessageBoxIcon;
using melveFen.Classes;
using melveFen.Classes.Versand.VersanddatenImport.Reader.Csv;
using melveFen.Forms.Zahlungsabgleich.Resources;

namespace melveFen.Forms.Zahlungsabgleich.Modules.Sepa.Csv.UI;

internal sealed class CsvEinstellungenController : DialogControllerAsync<CsvEinstellungenController, CsvForm, CsvViewModel>
{
    /// <summary>
    /// Set just before each parse, so that only the first dataset reaches the grid.
    /// </summary>
    private bool _firstLine;
    private readonly CylatroCsvReader _cylatroCsvReader = new();
    /// <summary>
    /// The 1-based number of the last field handled, reset before each parse.
    /// </summary>
    private int _spaltennummer;
    private readonly string _formTitle;

    public CsvEinstellungenController()
    {
    }
    private CsvEinstellungenController(IWin32Window parentForm, CsvViewModel dataSource, string formTitle)
    {
        ParentForm = parentForm;
        DataSource = dataSource;
        _formTitle = formTitle;
    }

    public static bool Run(IWin32Window parentForm, CsvAccountSettings settings, ZahlungsabgleichKontoEntity accountEntity, string formTitle)
    {
        var viewModel = new CsvViewModel(settings, accountEntity);

        // Returns true only when the dialog returns OK.
        return new CsvEinstellungenController(parentForm, viewModel, formTitle).ShowDialog() == DialogResult.OK;
    }

    protected override CsvViewModel CreateDatasource()
    {
        return DataSource;
    }

    protected override CsvForm CreateForm()
    {
        var form = new CsvForm
        {
            Title = _formTitle
        };
        form.ActionTestdateiLaden.Run += ActionTestdateiLadenOnRun;

        return form;
    }

    private void ActionTestdateiLadenOnRun(object sender, EventArgs e)
    {
        using (var openFileDialog = new OpenFileDialog())
        {
            openFileDialog.CheckFileExists = true;
            openFileDialog.Multiselect = false;
            openFileDialog.FileName = DataSource.Testdatei;
            openFileDialog.Filter = ZahlungResources.CsvForm_FileOpen_Filter;
            // Cancelling leaves the grid and the stored test-file path unchanged.
            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                DataSource.Testdatei = openFileDialog.FileName;
            }
            else
            {
                return;
            }
        }

        try
        {
            _cylatroCsvReader.HandleDataset += HandleDataset;
            _cylatroCsvReader.Delimiter = CsvKonto.GetTrennzeichenChar(DataSource.Trennzeichen);
            _cylatroCsvReader.HeaderSize = DataSource.StartzeileAlsIndex;

            // The counter, the grid and the first-line flag must be reset before Parse, because
            // HandleDataset relies on them while the file is read.
            _spaltennummer = 0;
            DataSource.DefinitionenViewModels.Clear();
            _firstLine = true;

            _cylatroCsvReader.Parse(DataSource.Testdatei, CsvKonto.GetTextkodierung(DataSource.Textkodierung));

            // For example, if the profile held mappings for columns 1 to 8 but the test file has 5
            // fields, mappings 6 to 8 are removed.
            if (DataSource.DefinitionenModels.Count > DataSource.DefinitionenViewModels.Count)
            {
                var spaltennummernViewModelsHashSet = DataSource.DefinitionenViewModels.Select(item => item.Spaltennummer).ToHashSet();
                DataSource.DefinitionenModels.RemoveAll(item => !spaltennummernViewModelsHashSet.Contains(item.Spaltennummer));
            }
        }
        catch (Exception exception)
        {
            // Any read or parse error is shown as a message, and rows added before the failure
            // stay in the grid.
            DiContainer.Instance.GetInstance<IMessageWindowService>().ShowMessage( string.Format(ZahlungResources.CsvEinstellungenController_ActionTestdateiLadenOnRun_Die_Testdatei_kann_nicht_gelesen_werden__0__0__1_, Environment.NewLine, exception.Message), ZahlungResources.CsvEinstellungenController_ActionTestdateiLadenOnRun_Fehler, MessageBoxButton.Ok, MessageBoxIcon.Error);
        }
    }

    private void HandleDataset(object sender, HandleDatasetEventArgs args)
    {
        if (_firstLine == false)
        {
            return;
        }
        _firstLine = false;
        // The lookup is built once from the saved mappings. Each column number occurs only once in
        // a row, so mappings added inside the loop never need to be found again.
        var lookup = DataSource.DefinitionenModels.ToLookup(item => item.Spaltennummer);
        foreach (var inhalt in args.Dataset)
        {
            ++_spaltennummer;
            var csvKontoEinstellungenSpalte = lookup[_spaltennummer].FirstOrDefault();
            if (csvKontoEinstellungenSpalte == null)
            {
                // There is no saved mapping for this number, so a new one typed Ignorieren is
                // added to DefinitionenModels.
                csvKontoEinstellungenSpalte = new CsvKontoEinstellungenSpalte(_spaltennummer);
                DataSource.DefinitionenModels.Add(csvKontoEinstellungenSpalte);
            }

            var csvDefinitionViewModel = new CsvDefinitionViewModel(csvKontoEinstellungenSpalte, DataSource.DefinitionenViewModels)
            {
                TestdateiInhalt = inhalt,
            };

            DataSource.DefinitionenViewModels.Add(csvDefinitionViewModel);
        }
    }
}
