/*
 * Edits the CSV import settings of one payment-matching account as a working copy. The constructor
 * copies the profile name and each scalar setting into fields and deep-clones every column
 * definition. Edits therefore stay off the stored objects until SyncToDatabase writes them back to
 * the account entity and the settings. Definitions are kept twice: DefinitionenModels holds the
 * clones, and DefinitionenViewModels wraps each one in the same order for binding.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using CYLATRO.Domain.Base;
using CYLATRO.Entities.dbo.Table;
using prireTec.Collections;

namespace melveFen.Forms.Zahlungsabgleich.Modules.Sepa.Csv.UI;

internal sealed class CsvViewModel : NotificationObject, ICanSaveToDatabase
{
    private readonly CsvAccountSettings _settings;
    private readonly ZahlungsabgleichKontoEntity _accountEntity;
    private string _testdatei;
    private string _profilname;
    private int _startzeile;
    private int _trennzeichen;
    private int _datumsformat;
    private int _textkodierung;
    private int _zahlenformat;

    public List<CsvKontoEinstellungenSpalte> DefinitionenModels { get; set; } = new ();

    public BindingList<CsvDefinitionViewModel> DefinitionenViewModels { get; set; } = new ();

    public CsvViewModel(CsvAccountSettings settings, ZahlungsabgleichKontoEntity accountEntity)
    {
        _settings = settings;
        _accountEntity = accountEntity;
        _profilname = _accountEntity.Name;
        _startzeile = settings.Startzeile;
        _trennzeichen = settings.Trennzeichen;
        _datumsformat = settings.Datumsformat;
        _textkodierung = settings.Textkodierung;
        _zahlenformat = settings.Zahlenformat;

        foreach (var definition in settings.Definitionen.Select(x =>
                     x.DeepClone()))
        {
            DefinitionenModels.Add(definition);
            // Each view model receives the list it belongs to along with its model.
            DefinitionenViewModels.Add(new CsvDefinitionViewModel(definition, DefinitionenViewModels));
        }
    }

    public string Profilname
    {
        get => Get(() => _profilname);
        set => Set(v => _profilname = v, _profilname, value);
    }

    /// <summary>
    /// Zero-based form of the one-based start row: Startzeile 1 gives 0, and Startzeile 3 gives 2.
    /// </summary>
    public int StartzeileAlsIndex => Startzeile - 1;

    public int Startzeile
    {
        get => Get(() => _startzeile);
        set => Set(v => _startzeile = v, _startzeile, value);
    }

    public int Trennzeichen
    {
        get => Get(() => _trennzeichen);
        set => Set(v => _trennzeichen = v, _trennzeichen, value);
    }

    public int Datumsformat
    {
        get => Get(() => _datumsformat);
        set => Set(v => _datumsformat = v, _datumsformat, value);
    }

    public int Textkodierung
    {
        get => Get(() => _textkodierung);
        set => Set(v => _textkodierung = v, _textkodierung, value);
    }

    public int Zahlenformat
    {
        get => Get(() => _zahlenformat);
        set => Set(v => _zahlenformat = v, _zahlenformat, value);
    }

    public string Testdatei
    {
        get => Get(() => _testdatei);
        set => Set(v => _testdatei = v, _testdatei, value);
    }

    /// <summary>
    /// Rebuilt on each read. It lists the required column types that no definition view model has
    /// as Spaltentyp, in the order GetPflichtspalten returns them, and it is empty when all are
    /// present.
    /// </summary>
    public IList<CsvSpalten.CsvSpaltentyp> FehlendeSpalten
    {
        get
        {
            var pflichtspalten = CsvSpalten.GetPflichtspalten();
            var fehlendeSpalten = new List<CsvSpalten.CsvSpaltentyp>();

            foreach (var pflichtspalte in pflichtspalten)
            {
                var vorhanden = DefinitionenViewModels.FirstOrDefault(item => item.Spaltentyp == pflichtspalte);

                if (vorhanden is null)
                {
                    fehlendeSpalten.Add(pflichtspalte);
                }
            }

            return fehlendeSpalten;
        }
    }


    /// <summary>
    /// Testdatei is not written back. Definitionen gets a new list of the same definition objects,
    /// so later adds or removals in DefinitionenModels leave the stored list alone, but edits to
    /// those objects still reach it.
    /// </summary>
    public void SyncToDatabase()
    {
        _accountEntity.Name = _profilname;
        _settings.Startzeile = _startzeile;
        _settings.Trennzeichen = _trennzeichen;
        _settings.Datumsformat = _datumsformat;
        _settings.Textkodierung = _textkodierung;
        _settings.Zahlenformat = _zahlenformat;
        _settings.Definitionen = DefinitionenModels.ToList();
    }
}
