/*
 * Wraps a payment-reconciliation transaction row so the reconciliation interfaces can use it, and
 * maps it to and from the cylatroZahlungsabgleichumsatz record. The interface members forward to
 * the inherited fields, and the explicit Buchungstyp and Status members convert the stored int and
 * byte codes to enums. The StatusText setter trims text to the property's declared maximum length.
 * ToReferenzTransaktion, ToDeprecatedEntity and CopyFromDeprecatedEntity each copy fields one by
 * one, so a new field must be added to each mapping that should carry it.
 */
using System.ComponentModel.DataAnnotations;
using System.Reflection;
using CYLATRO.Entities.dbo.Table;
using CYLATRO.Framework.Core.Tools.Attributes;
using melveFen.Forms.Zahlungsabgleich.Interfaces;
using melveFen.Forms.Zahlungsabgleich.Resources;
using prireTec;
using prireTec.BusinessLayer.Zahlungsabgleich;
using prireTec.classes.solsaTec;

namespace melveFen.Forms.Zahlungsabgleich
{
	/// <summary>
	/// Transaction row for payment reconciliation, exposed through the reconciliation interfaces
	/// and convertible to and from the legacy cylatroZahlungsabgleichumsatz record.
	/// </summary>
	internal sealed class ZahlungsabgleichEntity : ZahlungsabgleichUmsatzEntity,
		IZahlungsabgleichTransaktion, IZahlungsabgleichFilterItem
	{
		#region Members

		public string Details { get; set; }

		public string TransaktionId
		{
			get => TransaktionID;
			set => TransaktionID = value;
		}

		public string Waehrung
		{
			get => WaehrungISO;
			set => WaehrungISO = value;
		}

		public string ReferenzTransaktionId
		{
			get => ReferenzTransaktionID;
			set => ReferenzTransaktionID = value;
		}

		public override string StatusText
		{
			get => base.StatusText;
			// The limit comes from a MaxLengthAttribute found by reflection on the runtime type's
			// StatusText property. If there is no such property or attribute, the limit falls back
			// to value.Length, so nothing is cut. For example, with MaxLength 255 a 300-character
			// text keeps its first 255 characters.
			set
			{
				if (value is null)
				{
					base.StatusText = null;
					return;
				}

				var property = GetType().GetProperties().FirstOrDefault(p => string.Equals(p.Name, nameof(StatusText), StringComparison.Ordinal));
				var maxLength = (property is null ? null : AttributesHelper.GetCustomAttribute<MaxLengthAttribute>(property, true, false))?.Length ?? value.Length;
				if (value.Length > maxLength)
				{
					base.StatusText = value[..maxLength];
					return;
				}

				base.StatusText = value;
			}
		}

		/// <summary>
		/// Casting an int to an enum does not check it, so a stored code with no matching member
		/// comes back as an unnamed enum value rather than failing.
		/// </summary>
		ZahlungsabgleichUmsatzBuchungstyp IZahlungsabgleichTransaktion.Buchungstyp
		{
			get => (ZahlungsabgleichUmsatzBuchungstyp)Buchungstyp;
			set => Buchungstyp = (int)value;
		}

		/// <summary>
		/// The backing Status field is a byte, so the setter stores the enum's numeric value
		/// truncated to that width.
		/// </summary>
		ZahlungsabgleichUmsatzstatus IZahlungsabgleichTransaktion.Status
		{
			get => (ZahlungsabgleichUmsatzstatus)Status;
			set => Status = (byte)value;
		}

		#endregion

		#region Methods

		/// <summary>
		/// The explicit interface casts are needed to pass the enum forms of Buchungstyp and
		/// Status, because the plain names refer to the inherited numeric fields.
		/// </summary>
		internal ZahlungsabgleichReferenzTransaktion ToReferenzTransaktion()
		{
			return new ZahlungsabgleichReferenzTransaktion(TransaktionID, Buchungsdatum, Betrag,
				Waehrung, Name, Konto, Kontozusatz, Verwendungszweck, StatusText, Referenz,
				Zusatzinformationen, Sichtbar, ((IZahlungsabgleichTransaktion)this).Buchungstyp, ReferenzTransaktionID,
				((IZahlungsabgleichTransaktion)this).Status, Details, InternerKommentar);
		}

		// ReSharper disable once ObsoleteAttribute
		public cylatroZahlungsabgleichumsatz ToDeprecatedEntity()
		{
			// Details, StatusText, Referenz and Zusatzinformationen are not part of this record,
			// so they are lost in this direction.
			var entity = new cylatroZahlungsabgleichumsatz
			{
				kZahlungsabgleichUmsatz = Id,
				kZahlungsabgleichKonto = ZahlungsabgleichKontoId,
				cTransaktionID = TransaktionID,
				dBuchungsdatum = Buchungsdatum,
				Betrag = Betrag,
				cWaehrungISO = Waehrung,
				cName = Name,
				cKonto = Konto,
				cKontozusatz = Kontozusatz,
				cVerwendungszweck = Verwendungszweck,
				cInternerKommentar = InternerKommentar,
				dAbgleichszeitpunkt = Abgleichszeitpunkt,
				kBenutzer = BenutzerId,
				nSichtbar = Sichtbar,
				nBuchungstyp = Buchungstyp,
				cReferenzTransaktionID = ReferenzTransaktionID,
				nStatus = Status
			};
			// A non-zero key marks the record as an existing database row. MarkClean then keeps
			// this freshly built copy from counting as a change.
			entity.FilledFromDB = entity.kZahlungsabgleichUmsatz != 0;
			entity.MarkClean();
			return entity;
		}

		/// <summary>
		/// This copies only the record's fields, so Details, StatusText, Referenz and
		/// Zusatzinformationen keep whatever values this object already had.
		/// </summary>
		public void CopyFromDeprecatedEntity(cylatroZahlungsabgleichumsatz umsatz)
		{
			Id = umsatz.kZahlungsabgleichUmsatz;
			ZahlungsabgleichKontoId = umsatz.kZahlungsabgleichKonto;
			TransaktionID = umsatz.cTransaktionID;
			Buchungsdatum = umsatz.dBuchungsdatum;
			Betrag = umsatz.Betrag;
			Waehrung = umsatz.cWaehrungISO;
			Name = umsatz.cName;
			Konto = umsatz.cKonto;
			Kontozusatz = umsatz.cKontozusatz;
			Verwendungszweck = umsatz.cVerwendungszweck;
			InternerKommentar = umsatz.cInternerKommentar;
			Abgleichszeitpunkt = umsatz.dAbgleichszeitpunkt;
			BenutzerId = umsatz.kBenutzer;
			Sichtbar = umsatz.nSichtbar;
			Buchungstyp = umsatz.nBuchungstyp;
			ReferenzTransaktionId = umsatz.cReferenzTransaktionID;
			Status = umsatz.nStatus;
		}

		public override string ToString()
		{
			// The resource format receives TransaktionId as {0}, Id as {1} and Verwendungszweck as
			// {2}.
			return string.Format(ZahlungResources.ZahlungsabgleichEntity_ToString, TransaktionId, Id, Verwendungszweck);
		}

		#endregion
	}
}
