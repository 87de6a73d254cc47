/*
 * Wraps one column mapping as a row of the column-definition list view. Number and type read and
 * write straight through to the mapping object, while the test-file sample lives only in the row.
 * Before the type cell is edited, the row offers only the types its sibling rows have not taken,
 * so the editor never lets two rows pick the same real type.
 */
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using CYLATRO.Common.Forms.ListView.Common;
using CYLATRO.Common.Forms.ListView.Common.EditModes;
using CYLATRO.Framework.Core.Attributes.Helper.Forms;
using CYLATRO.Shared.Patterns.Observable;
using melveFen.Forms.Zahlungsabgleich.Resources;

namespace melveFen.Forms.Zahlungsabgleich.Modules.Sepa.Csv.UI;

internal sealed class CsvDefinitionViewModel : ObservableObject, IListViewCustomEditing
{
    private readonly CsvKontoEinstellungenSpalte _dataRow;
    /// <summary>
    /// This is the same collection that holds this row, so each row can see the types its siblings
    /// have chosen.
    /// </summary>
    private readonly IEnumerable<CsvDefinitionViewModel> _viewModels;
    /// <summary>
    /// Holds the sample text of this column, taken from the first data row of the test file. It is
    /// not stored in the mapping.
    /// </summary>
    private string _testdateiInhalt;

    public CsvDefinitionViewModel(CsvKontoEinstellungenSpalte csvDataRow, IEnumerable<CsvDefinitionViewModel> viewModels)
    {
        _dataRow = csvDataRow;
        _viewModels = viewModels;
    }

    [Display(Name = "ListView_Zahlung_Column_Spaltennummer",
        ResourceType = typeof(ZahlungResources))]
    [ListViewColumn(nameof(Spaltennummer), IsEditable = false, Width = -1)]
    public int Spaltennummer
    {
        get => _dataRow.Spaltennummer;
        set => Set(v => _dataRow.Spaltennummer = v, _dataRow.Spaltennummer, value);
    }

    [Display(Name = "ListView_Zahlung_Column_Inhalt_Testdatei",
        ResourceType = typeof(ZahlungResources))]
    [ListViewColumn("Inhalt Testdatei", IsEditable = false, FillsFreeSpace = true)]
    public string TestdateiInhalt
    {
        get => _testdateiInhalt;
        set => Set(v => _testdateiInhalt = v, _testdateiInhalt, value);
    }

    [Display(Name = "ListView_Zahlung_Column_Typ",
        ResourceType = typeof(ZahlungResources))]
    [ListViewColumn("Typ", Width = 200)]
    public CsvSpalten.CsvSpaltentyp Spaltentyp
    {
        get => _dataRow.Spaltentyp;
        set => Set(v => _dataRow.Spaltentyp = v, _dataRow.Spaltentyp, value);
    }

    private IEnumerable GetCsvSpaltentypen()
    {
        // Ignorieren is added outside the Except, so any number of rows can stay ignored. This
        // row's own type stays on offer, because only other rows are excluded. For example, if
        // another row holds Umsatz, this row is offered Ignorieren, Buchungsdatum, WaehrungIso and
        // the rest, but not Umsatz.
        return new CsvSpalten.CsvSpaltentyp[] { CsvSpalten.CsvSpaltentyp.Ignorieren }.Concat(new List<CsvSpalten.CsvSpaltentyp>
        {
            CsvSpalten.CsvSpaltentyp.Buchungsdatum,
            CsvSpalten.CsvSpaltentyp.Umsatz,
            CsvSpalten.CsvSpaltentyp.WaehrungIso,
            CsvSpalten.CsvSpaltentyp.Verwendungszweck1,
            CsvSpalten.CsvSpaltentyp.Verwendungszweck2,
            CsvSpalten.CsvSpaltentyp.Verwendungszweck3,
            CsvSpalten.CsvSpaltentyp.Verwendungszweck4,
            CsvSpalten.CsvSpaltentyp.Verwendungszweck5,
            CsvSpalten.CsvSpaltentyp.Verwendungszweck6,
            CsvSpalten.CsvSpaltentyp.UmsatzNameVorname,
            CsvSpalten.CsvSpaltentyp.UmsatzNameName,
            CsvSpalten.CsvSpaltentyp.UmsatzKonto,
            CsvSpalten.CsvSpaltentyp.UmsatzKontozusatz
        }.Except(
            _viewModels.Where(vm => vm != this)
                .Select(vm => vm.Spaltentyp)));
    }

    public void BeforeEdit(ListViewBeforeEditArgs args)
    {
        // "Typ" matches the column name given on Spaltentyp, and every other column keeps its
        // default edit mode.
        if (args.ColumnName == "Typ")
        {
            args.EditMode = new RestrictedValuesEditMode(GetCsvSpaltentypen());
        }
    }
}
