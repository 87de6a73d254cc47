/*
 * Wraps account and turnover records as proxy objects for a browser list, with attributes on
 * read-only properties choosing which values appear as columns, their order and their format. The
 * turnover proxy builds a filter group from all accounts, and its search SQL is narrowed to the
 * first chosen account. The account proxy passes search and loading on to its base class and
 * wrapped object.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using melveFen.Forms.Zahlungsabgleich;
using melveFen.Forms.Zahlungsabgleich.Interfaces;
using prireTec.classes.solsaTec;
using prireTec.classes.virtualDBClasses;
using cyteVo;
using CYLATRO.Framework.Core.Attributes.Helper.Forms;
using CYLATRO.Framework.Core.Tools.Attributes;

namespace melveFen.Models.MVCModels.Browser.ProxyClasses
{
	public sealed class ZahlungsabgleichKonto : ProxyBaseClass<DispatchableZahlungsabgleichKonto>
	{
		/// <summary>
		/// Chains to the wrapping constructor with a newly created dispatchable object, so the
		/// proxy has an object to read from.
		/// </summary>
		public ZahlungsabgleichKonto()
			: this(new DispatchableZahlungsabgleichKonto())
		{
		}

		public ZahlungsabgleichKonto(DispatchableZahlungsabgleichKonto proxyObject)
			: base(proxyObject)
		{
		}

		public ZahlungsabgleichKonto(int kZahlungsabgleichKonto)
			: base(new DispatchableZahlungsabgleichKonto(kZahlungsabgleichKonto))
		{
		}

		/// <summary>
		/// Plain auto-property, so no filter groups are preset for accounts.
		/// </summary>
		public override IEnumerable<IBrowsableObject> FilterList { get; set; }

		[ListViewColumn("Name", DisplayIndex = 1, FillsFreeSpace = true)]
		[VisibleAttribute(VisibleAttributeModes.BrowserDisplay)]
		[DisplayName("Name")]
		[SortPropertyAttribute(1)]
		public string Name => _proxyObject.cName;

		#region DISPLAY_ATTRIBUTES

		/// <summary>
		/// Sort index 0 places this key ahead of Name, which has sort index 1.
		/// </summary>
		[CYLATRO.Framework.Core.Tools.Attributes.VisibleAttribute(VisibleAttributeModes.BrowserDisplay)]
		[DisplayName("--Suchen--")]
		[SortPropertyAttribute(0)]
		public override int BrowsePK => _proxyObject.BrowsePK;

		#endregion DISPLAY_ATTRIBUTES

		/// <summary>
		/// Adds nothing and returns the base SQL unchanged.
		/// </summary>
		public override string getSqlForSearch(List<IBrowsableObject> filterObjects)
		{
			return base.getSqlForSearch(filterObjects);
		}

		public override void fillByBrowsePK(int browsePk)
		{
			_proxyObject.fillByBrowsePK(browsePk);
		}
	}

	internal sealed class ZahlungsabgleichUmsatz : ProxyBaseClass<cylatroZahlungsabgleichumsatz>
	{
		public ZahlungsabgleichUmsatz(cylatroZahlungsabgleichumsatz proxyObject)
			: base(proxyObject)
		{
		}

		[ListViewColumn("Verwendungszweck", DisplayIndex = 1)]
		public string Verwendungszweck => _proxyObject.cVerwendungszweck;

		[ListViewColumn("Buchungsdatum", DisplayIndex = 2)]
		public DateTime Buchungsdatum => _proxyObject.dBuchungsdatum;

		[ListViewColumn("Betrag", DisplayIndex = 3, ValueType = ListViewValueType.Currency)]
		public decimal Betrag => _proxyObject.Betrag;

		[ListViewColumn("Transaktion-Id", DisplayIndex = 4, FillsFreeSpace = true)]
		public string TransaktionId => _proxyObject.cTransaktionID;

		public override IEnumerable<IBrowsableObject> FilterList
		{
			get
			{
				// Accounts are fetched on every get, so the filter always reflects the current
				// list. A value assigned through the setter goes to the base class and is never
				// returned by this getter.
				var konten = KontoRepository.Instance.GetAlleKonten();
				// One group, "Konten", holding one filter item per account.
				return new cylatroFilterGruppe[]
				{
					new cylatroFilterGruppe("Konten", konten
						.Select(konto => new KontoFilterItem(konto))
						.ToList())
				};
			}
			set => base.FilterList = value;
		}

		public override string getSqlForSearch(List<IBrowsableObject> filterObjects)
		{
			// Only the first account filter counts and any others are ignored. The value is null
			// when no account filter was chosen.
			var kontoFilter = filterObjects.OfType<KontoFilterItem>().FirstOrDefault()?.Konto;

			// Basis-Select: Alle Umsätze
			var sql = "SELECT * FROM dbo.tZahlungsabgleichUmsatz WHERE (cVerwendungszweck LIKE @query OR cTransaktionID LIKE @query)";

			// Konto-Filter anwenden falls ausgewählt
			if (kontoFilter != null)
			{
				// Example: an account with Id 7 appends " AND kZahlungsabgleichKonto = 7".
				sql += $" AND kZahlungsabgleichKonto = {kontoFilter.Id}";
			}

			return sql;
		}

		/// <summary>
		/// Only carries an account and its display name into the filter group. Its key is always 0,
		/// it has no sub-filters, and loading by key does nothing.
		/// </summary>
		private sealed class KontoFilterItem : IBrowsableObject
		{
			public readonly IZahlungsabgleichKonto Konto;

			public KontoFilterItem(IZahlungsabgleichKonto konto)
			{
				Konto = konto;
			}

			public int BrowsePK => 0;
			public string DisplayValue => Konto.Anzeigename;
			public IEnumerable<IBrowsableObject> FilterList => null;
			public void fillByBrowsePK(int browsePk) { }
		}
	}
}
