/*
 * A list-view row model for one payment-matching filter rule. It wraps a
 * cylatroZahlungsabgleichfilter record and reads and writes its fields through the Get and Set
 * helpers of NotificationObject. The Display and ListViewColumn attributes define the columns. The
 * account column maps a stored module id to an entry of the shared account list. BeforeEdit limits
 * editing of that column to the accounts in the list. Save and Delete act on the wrapped record,
 * so property changes only touch the in-memory record until Save is called.
 */
using CYLATRO.Common.Forms.ListView.Common;
using CYLATRO.Common.Forms.ListView.Common.EditModes;
using CYLATRO.Domain.Base;
using CYLATRO.Framework.Core.Attributes.Helper.Forms;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;

namespace melveFen.Forms.Zahlungsabgleich.Models;
using solsaTec = prireTec.classes.solsaTec;

public class ZahlungsabgleichFilterModel : NotificationObject, IListViewCustomEditing
{
	/// <summary>
	/// The same list is used both to resolve Konto and as the set of allowed values when editing
	/// the account column.
	/// </summary>
	private readonly IList<FilterKonto> _anzeigeKonten;
	private readonly solsaTec.cylatroZahlungsabgleichfilter _zahlungsabgleichfilter;

	public ZahlungsabgleichFilterModel(solsaTec.cylatroZahlungsabgleichfilter zahlungsabgleichfilter, IList<FilterKonto> anzeigeKonten)
	{
		_anzeigeKonten = anzeigeKonten;
		_zahlungsabgleichfilter = zahlungsabgleichfilter;
	}

	/// <summary>
	/// A new rule starts with module id 0, incoming payments, the description column, a contains
	/// operator and no action. Konto then resolves to whichever account in the list has InstanceId
	/// 0, if any.
	/// </summary>
	public ZahlungsabgleichFilterModel(IList<FilterKonto> anzeigeKonten)
	{
		_anzeigeKonten = anzeigeKonten;
		_zahlungsabgleichfilter = new solsaTec.cylatroZahlungsabgleichfilter
		{
			kZahlungsabgleichModul = 0,
			nUmsatzart = solsaTec.cylatroZahlungsabgleichfilter.Umsatzart.zahlungseingang,
			nFilterspalte = solsaTec.cylatroZahlungsabgleichfilter.Filterspalte.beschreibung,
			nFilteroperator = solsaTec.cylatroZahlungsabgleichfilter.Filteroperator.contains,
			nAktion = solsaTec.cylatroZahlungsabgleichfilter.Aktion.nichts
		};
	}

	public int ZahlungsabgleichFilterId
	{
		// Read-only. The id comes from the record and cannot be changed through the model.
		get => Get(_zahlungsabgleichfilter.kZahlungsabgleichFilter);
	}

	[Display(ResourceType = typeof(Resources.ZahlungResources), Name = "ListView_Zahlung_Column_Zahlungsanbieter")]
	[ListViewColumn("Zahlungsanbieter", Width = 200)]
	public FilterKonto Konto
	{
		// Returns null when no account in the list has the stored module id.
		get => _anzeigeKonten.FirstOrDefault(item => item.InstanceId == _zahlungsabgleichfilter.kZahlungsabgleichModul);
		// Only the account's InstanceId is stored. The write goes through the private
		// ZahlungsabgleichModulId property, so it passes through Set like the other columns.
		set => ZahlungsabgleichModulId = value.InstanceId;
	}

	[Display(ResourceType = typeof(Resources.ZahlungResources), Name = "ListView_Zahlung_Column_Beschreibung")]
	[ListViewColumn("Beschreibung", Width = 100)]
	public string Beschreibung
	{
		get => Get(_zahlungsabgleichfilter.cBeschreibung);
		// As with the other editable columns, the write goes to Set as a setter lambda together
		// with the current and the new value, instead of assigning the field directly.
		set => Set(v => _zahlungsabgleichfilter.cBeschreibung = v, _zahlungsabgleichfilter.cBeschreibung, value);
	}

	[Display(ResourceType = typeof(Resources.ZahlungResources), Name = "ListView_Zahlung_Column_Umsatzart")]
	[ListViewColumn("Umsatzart", Width = -1)]
	public solsaTec.cylatroZahlungsabgleichfilter.Umsatzart Umsatzart
	{
		get => Get(_zahlungsabgleichfilter.nUmsatzart);
		set => Set(v => _zahlungsabgleichfilter.nUmsatzart = v, _zahlungsabgleichfilter.nUmsatzart, value);
	}

	[Display(ResourceType = typeof(Resources.ZahlungResources), Name = "ListView_Zahlung_Column_Spalte")]
	[ListViewColumn("Spalte", Width = -1)]
	public solsaTec.cylatroZahlungsabgleichfilter.Filterspalte Filterspalte
	{
		get => Get(_zahlungsabgleichfilter.nFilterspalte);
		set => Set(v => _zahlungsabgleichfilter.nFilterspalte = v, _zahlungsabgleichfilter.nFilterspalte, value);
	}

	[Display(ResourceType = typeof(Resources.ZahlungResources), Name = "ListView_Zahlung_Column_Operator")]
	[ListViewColumn("Operator", Width = -1)]
	public solsaTec.cylatroZahlungsabgleichfilter.Filteroperator Filteroperator
	{
		get => Get(_zahlungsabgleichfilter.nFilteroperator);
		set => Set(v => _zahlungsabgleichfilter.nFilteroperator = v, _zahlungsabgleichfilter.nFilteroperator, value);
	}

	[Display(ResourceType = typeof(Resources.ZahlungResources), Name = "ListView_Zahlung_Column_Zeichnenfolge")]
	[ListViewColumn("Zeichenfolge", Width = 100)]
	public string Filterwert
	{
		get => Get(_zahlungsabgleichfilter.cFilterwert);
		set => Set(v => _zahlungsabgleichfilter.cFilterwert = v, _zahlungsabgleichfilter.cFilterwert, value);
	}

	[Display(ResourceType = typeof(Resources.ZahlungResources), Name = "ListView_Zahlung_Column_Aktion")]
	[ListViewColumn("Aktion", Width = -1)]
	public solsaTec.cylatroZahlungsabgleichfilter.Aktion Aktion
	{
		get => Get(_zahlungsabgleichfilter.nAktion);
		set => Set(v => _zahlungsabgleichfilter.nAktion = v, _zahlungsabgleichfilter.nAktion, value);
	}

	/// <summary>
	/// This has no column attribute, so the list shows only Konto. It exists so the module id is
	/// written through Set.
	/// </summary>
	private int ZahlungsabgleichModulId
	{
		get => Get(_zahlungsabgleichfilter.kZahlungsabgleichModul);
		set => Set(v => _zahlungsabgleichfilter.kZahlungsabgleichModul = v, _zahlungsabgleichfilter.kZahlungsabgleichModul, value);
	}

	public bool Delete() => _zahlungsabgleichfilter.Delete();

	public void Save() => _zahlungsabgleichfilter.Save();

	/// <summary>
	/// The column name is compared case-sensitively with "Zahlungsanbieter", which is the
	/// ListViewColumn name on Konto. Other columns keep their default edit mode.
	/// </summary>
	public void BeforeEdit(ListViewBeforeEditArgs args)
	{
		if (args.ColumnName.Equals("Zahlungsanbieter"))
		{
			args.EditMode = new RestrictedValuesEditMode(_anzeigeKonten);
		}
	}
}
