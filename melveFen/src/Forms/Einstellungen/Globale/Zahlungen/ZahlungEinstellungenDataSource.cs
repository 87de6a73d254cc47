/*
 * Exposes six settings of a WawiOptions instance as properties for binding. Each getter and setter
 * passes a lambda that picks the same-named WawiOptions member to the base class's GetWrapped or
 * SetWrapped, so this class stores no values of its own.
 */
using talteNor;
using prireTec.classes.Models.GlobaleEinstellungen;

namespace melveFen.Forms.Einstellungen.Globale.Zahlungen
{
	internal sealed class ZahlungEinstellungenDataSource : WrappedDataSourceBase<WawiOptions>
	{
		/// <summary>
		/// The options instance goes straight to the base class, and this class keeps no reference
		/// to it.
		/// </summary>
		public ZahlungEinstellungenDataSource(WawiOptions wawiOptions) : base(wawiOptions)
		{
		}

		public bool RappenrundungAktivieren
		{
			get => GetWrapped(wo => wo.RappenrundungAktivieren);
			set => SetWrapped(wo => wo.RappenrundungAktivieren, value);
		}

		public decimal StandardMwStSatz
		{
			get => GetWrapped(wo => wo.StandardMwStSatz);
			set => SetWrapped(wo => wo.StandardMwStSatz, value);
		}

		public bool ZahlungenAutomatischZuordnen
		{
			get => GetWrapped(wo => wo.ZahlungenAutomatischZuordnen);
			set => SetWrapped(wo => wo.ZahlungenAutomatischZuordnen, value);
		}

		public bool VerwendungszweckBeiVorgemerktenUmsaetzenVergleichen
		{
			get => GetWrapped(wo => wo.VerwendungszweckBeiVorgemerktenUmsaetzenVergleichen);
			set => SetWrapped(wo => wo.VerwendungszweckBeiVorgemerktenUmsaetzenVergleichen, value);
		}

		public bool EsrNummernRegelVerwenden
		{
			get => GetWrapped(wo => wo.EsrNummernRegelVerwenden);
			set => SetWrapped(wo => wo.EsrNummernRegelVerwenden, value);
		}

		/// <summary>
		/// Unlike the bool flags and the decimal rate, this setting is an int, and this class
		/// applies no range check to it.
		/// </summary>
		public int AutomatischeZuweisungMaximalesAlter
		{
			get => GetWrapped(wo => wo.AutomatischeZuweisungMaximalesAlter);
			set => SetWrapped(wo => wo.AutomatischeZuweisungMaximalesAlter, value);
		}
	}
}
