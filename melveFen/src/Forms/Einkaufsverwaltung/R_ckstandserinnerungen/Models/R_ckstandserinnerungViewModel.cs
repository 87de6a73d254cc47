/*
 * Shows one reminder as a list row. Each column property reads its value from Business whenever it
 * is accessed. The ListViewColumn attributes set each column's header, width, position and value
 * format. BeforeRender then colours the row by its order status.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using JetBrains.Annotations;
using CYLATRO.Common.Forms.ListView;
using CYLATRO.Common.Forms.ListView.Common;
using CYLATRO.Framework.Core.Attributes.Helper.Forms;
using prireTec.BusinessLayer.Einkaufsverwaltung.Rueckstandserinnerungsliste;
using prireTec.classes.solsaTec;
using Status = prireTec.classes.solsaTec.galviVia.Status;
using static CYLATRO.Framework.Core.Attributes.Helper.Forms.ListViewValueType;

namespace melveFen.Forms.Einkaufsverwaltung.Rückstandserinnerungen.Models
{
	[SuppressMessage("ReSharper", "InconsistentNaming")]
	[SuppressMessage("ReSharper", "ArrangeThisQualifier")]
	[SuppressMessage("ReSharper", "RedundantNameQualifier")]
	[SuppressMessage("ReSharper", "RedundantExtendsListEntry")]
	[SuppressMessage("ReSharper", "RedundantUsingDirective")]
	[SuppressMessage("ReSharper", "RedundantAssignment")]
	[SuppressMessage("ReSharper", "ConvertPropertyToExpressionBody")]
	[SuppressMessage("ReSharper", "ConvertConstructorToMemberInitializers")]
	public class RückstandserinnerungViewModel : OverfillViewModelBase<RueckstandserinnerungBase>, IListViewCustomRendering
	{
		/// <summary>
		/// Hands the entity to the base class. Every property below reads it through Business,
		/// which is not declared here and so comes from that base.
		/// </summary>
		public RückstandserinnerungViewModel(RueckstandserinnerungBase entity)
			: base(entity)
		{
		}

		/// <summary>
		/// Returns the column's PropertyName, or null when the column is null or its name is empty.
		/// For example, a column whose PropertyName is "" gives null, so callers need to check only
		/// for null.
		/// </summary>
		[CanBeNull]
		public static string GetPropertyName([CanBeNull] IListViewColumn column)
		{
			if (column is null)
			{
				return null;
			}

			if (!String.IsNullOrEmpty(column.PropertyName))
			{
				return column.PropertyName;
			}

			return null;
		}

		/// <summary>
		/// Has no ListViewColumn attribute, so it identifies the row without being shown.
		/// </summary>
		public int Id => Business.Id;

		[ListViewColumn("BestNr.", Width = 75, DisplayIndex = 0)]
		public string EigeneBestellnummer => Business.EigeneBestellnummer;

		[ListViewColumn("Lieferant", Width = 150, DisplayIndex = 1)]
		public string BestellungLieferant => Business.BestellungLieferant;

		/// <summary>
		/// Currency, like Date below, comes from the static import of ListViewValueType.
		/// </summary>
		[ListViewColumn("Summe Netto", Width = 90, DisplayIndex = 2, ValueType = Currency)]
		public decimal? BetragNetto => Business.BetragNetto;

		/// <summary>
		/// GetValueOrDefault turns a missing status into 0 before the cast. A row without a status
		/// therefore shows, and is coloured as, whichever Status member has the value 0.
		/// </summary>
		[ListViewColumn("Status", Width = 150, DisplayIndex = 3)]
		public galviVia.Status BestellungStatus => (galviVia.Status)Business.BestellungStatus.GetValueOrDefault();

		[ListViewColumn("1. voraus. Lief", Width = 80, DisplayIndex = 4, ValueType = Date)]
		public DateTime? BestellungLieferdatumAm => Business.BestellungLieferdatumAm;

		[ListViewColumn("Erinnerung am", Width = 80, DisplayIndex = 5, ValueType = Date)]
		public DateTime? ErinnerungDatumAm => Business.ErinnerungDatumAm;

		[ListViewColumn("Druck am", Width = 80, DisplayIndex = 6, ValueType = Date)]
		public DateTime? BestellungGedrucktAm => Business.BestellungGedrucktAm;

		[ListViewColumn("Mail am", Width = 80, DisplayIndex = 7, ValueType = Date)]
		public DateTime? BestellungGemailtAm => Business.BestellungGemailtAm;

		[ListViewColumn("Fax am", Width = 80, DisplayIndex = 8, ValueType = Date)]
		public DateTime? BestellungGefaxtAm => Business.BestellungGefaxtAm;

		[ListViewColumn("Exportiert am", Width = 80, DisplayIndex = 9, ValueType = Date)]
		public DateTime? BestellungExportiertAm => Business.BestellungExportiertAm;

		/// <summary>
		/// Takes the width that the fixed-width columns leave free.
		/// </summary>
		[ListViewColumn("Kommentar", Width = 150, DisplayIndex = 10, FillsFreeSpace = true)]
		public string BestellungInternerKommentar => Business.BestellungInternerKommentar;

		/// <summary>
		/// No ListViewColumn attribute, so this value is available to code but is not shown as a
		/// column.
		/// </summary>
		public int BestellungLieferantId => Business.BestellungLieferantId;

		/// <summary>
		/// No ListViewColumn attribute, so this date is not shown in the list.
		/// </summary>
		public DateTime? BestellungErstelltAm => Business.BestellungErstelltAm;

		/// <summary>
		/// Runs before each row is drawn and sets the background from the colour mapped to the
		/// order status.
		/// </summary>
		public void BeforeRender(ListViewRenderArgs args)
		{
			// A status missing from StatusColorList, or mapped to Transparent, leaves the
			// background untouched, so the default row colour stays in effect.
			if (cylatroLieferantenbestellung.StatusColorList.TryGetValue(BestellungStatus, out var color) && !Color.Transparent.Equals(color))
			{
				args.BackgroundColor = color;
			}
		}
	}
}
