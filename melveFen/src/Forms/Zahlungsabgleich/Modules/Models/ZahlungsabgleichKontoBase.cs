using System;
using CYLATRO.Domain.Base;
using CYLATRO.Entities.dbo.Table;
using CYLATRO.Framework.Core.Attributes;
using melveFen.Forms.Zahlungsabgleich.Interfaces;

namespace melveFen.Forms.Zahlungsabgleich.Modules.Models;

///  <seealso cref="IZahlungsabgleichKonto" />
internal abstract class ZahlungsabgleichKontoBase<TKonto, TModul> : NotificationObject, IZahlungsabgleichKonto, IEquatable<TKonto>
	where TKonto : ZahlungsabgleichKontoBase<TKonto, TModul>
	where TModul : class, IZahlungsabgleichModul
{
	/// <summary>
	/// Der benötigt Interaktion
	/// </summary>
	public abstract bool NeedsInteractionToReceiveTransactions { get; }

	/// <summary>
	/// The can handle sepa transactions
	/// </summary>
	public abstract bool CanHandleSepaTransactions { get; }

	/// <summary>
	/// Der name des Typs
	/// </summary>
	protected abstract string TypeName { get; }

	/// <summary>
	/// The anzeigename
	/// </summary>
	private string _anzeigename;

	/// <summary>
	/// Erzeugt ein <see cref="ZahlungsabgleichKontoBase{TKonto,TModul}"/> Objekt mit der angegebenen
	/// Id aus der Datenbank.
	/// </summary>
	/// <param name="modul">Das Zahlungsabgleich Modul</param>
	/// <param name="accountEntity">Die Datenbankentität</param>
	/// <param name="identifikation">Der Identifikationcode / $null</param>
	/// <exception cref="ArgumentNullException">
	/// </exception>
	protected ZahlungsabgleichKontoBase(TModul modul, ZahlungsabgleichKontoEntity accountEntity, string identifikation = null)
	{
		// Modul and entity must not be null because the display name, the hash code and the
		// equality checks all read them.
		Modul          = modul        ?? throw new ArgumentNullException(nameof(modul));
		AccountEntity  = accountEntity ?? throw new ArgumentNullException(nameof(accountEntity));
		// Without an explicit code the module id stands in, so all accounts of one module without
		// a code share one Identifikation.
		Identifikation = identifikation ?? modul.ModulId.ToString();
	}

	/// <summary>
	/// Liefert den Identifikationcode
	/// </summary>
	/// <value>
	/// The unique system identifier.
	/// </value>
	public string Identifikation { get; }

	/// <summary>
	/// Liefert die Datenbankentität
	/// </summary>
	public ZahlungsabgleichKontoEntity AccountEntity { get; }

	/// <summary>
	/// Liefert die Id
	/// </summary>
	public int Id => AccountEntity.Id;

	/// <summary>
	/// Liefert den Anzeigename
	/// </summary>
	public string Anzeigename
	{
		get
		{
			// The name is built once and cached, so later changes to Bezeichnung or the module
			// name do not show up here.
			if (string.IsNullOrWhiteSpace(_anzeigename))
			{
				var part1 = Modul.Bezeichnung;
				// The account name is only appended when it differs from the module name, ignoring
				// case, e.g. "Shop - Konto 2 (Typ)" versus "Shop (Typ)". A null Modul.Bezeichnung
				// throws here.
				if (!Modul.Bezeichnung.Equals(Bezeichnung, StringComparison.OrdinalIgnoreCase))
					part1 += " - " + Bezeichnung;

				_anzeigename = part1 + " (" + TypeName + ")";
			}

			return _anzeigename;
		}
	}

	/// <summary>
	/// Liefert oder setzt die AcountName.
	/// </summary>
	public virtual string Bezeichnung
	{
		get => AccountEntity.Name;
		set => AccountEntity.Name = value;
	}

	/// <summary>
	/// Liefert oder setzt das Zahlungsavbgleich Beschreibung.
	/// </summary>
	public virtual string Beschreibung
	{
		get => AccountEntity.Beschreibung;
		set => AccountEntity.Beschreibung = value;
	}

	/// <summary>
	/// Liefert oder setzt den internen Zahlungsartenschluessel Ueberweisung.
	/// </summary>
	public virtual int InternerZahlungsartenschluesselUeberweisung
	{
		// A missing payment type id reads as 0, so 0 means "not set".
		get => AccountEntity.ZahlungsartUeberweisungId.GetValueOrDefault();
		set => Set(v => AccountEntity.ZahlungsartUeberweisungId = v, AccountEntity.ZahlungsartUeberweisungId, value);
	}

	/// <summary>
	/// Liefert oder setzt den internen Zahlungsartenschluessel Lastschrift.
	/// </summary>
	public virtual int InternerZahlungsartenschluesselLastschrift
	{
		get => AccountEntity.ZahlungsartLastschriftId.GetValueOrDefault();
		set => Set(v => AccountEntity.ZahlungsartLastschriftId = v, AccountEntity.ZahlungsartLastschriftId, value);
	}

	/// <summary>
	/// Liefert oder setzt den internen Zahlungsartenschlüssel für Rückbuchen.
	/// </summary>
	public virtual int InternerZahlungsartenschluesselRueckbuchung
	{
		get => AccountEntity.ZahlungsartRueckbuchungId.GetValueOrDefault();
		set => Set(v => AccountEntity.ZahlungsartRueckbuchungId = v, AccountEntity.ZahlungsartRueckbuchungId, value);
	}

	/// <summary>
	/// Liefert oder setzt ob das Conto sichtbar ist
	/// </summary>
	/// <value>
	///   <c>true</c> wenn sichtbar; sonst, <c>false</c>.
	/// </value>
	public virtual bool Visible
	{
		get => AccountEntity.Sichtbar;
		set => Set(v => AccountEntity.Sichtbar = v, AccountEntity.Sichtbar, value);
	}

	/// <summary>
	/// Liefert oder setzt ob der ZahlungsabgleichKonto automatisch abgeglichen werden kann
	/// </summary>
	/// <value>
	/// <c>true</c> wenn das Konto gesperrt ist; andernfalls, <c>false</c>.
	/// </value>
	public virtual bool AutomatischerAbgleichGesperrt
	{
		get => AccountEntity.AutomatischerAbgleichGesperrt;
		set => Set(v => AccountEntity.AutomatischerAbgleichGesperrt = v, AccountEntity.AutomatischerAbgleichGesperrt, value);
	}

	/// <summary>
	/// Ruft das Module ab
	/// </summary>
	protected TModul Modul { get; }

	/// <summary>
	/// Liefert das Module
	/// </summary>
	IZahlungsabgleichModul IZahlungsabgleichKonto.Modul => Modul;

	/// <summary>
	/// Determines whether the specified <see cref="System.Object" />, is equal to this instance.
	/// </summary>
	/// <param name="obj">The <see cref="System.Object" /> to compare with this instance.</param>
	/// <returns>
	///   <c>true</c> if the specified <see cref="System.Object" /> is equal to this instance; otherwise, <c>false</c>.
	/// </returns>
	public override bool Equals(object obj)
	{
		// Equality requires the exact same runtime type, so two different derived account types
		// are never equal.
		if (obj == null)
			return false;

		if (ReferenceEquals(this, obj))
			return true;

		if (obj.GetType() != GetType())
			return false;

		return Equals((TKonto)obj);
	}

	/// <summary>
	/// Returns a hash code for this instance.
	/// </summary>
	/// <returns>
	/// A hash code for this instance, suitable for use in hashing algorithms and data structures like a hash table.
	/// </returns>
	public override int GetHashCode()
	{
		unchecked
		{
			// The hash uses only the runtime type, because IsAccountEqual matches either by Id or by
			// module instance and Identifikation ignoring case, and both ways must hash equally.
			return GetType().GetHashCode();
		}
	}

	/// <summary>
	/// Implements the operator ==.
	/// </summary>
	/// <param name="left">The left.</param>
	/// <param name="right">The right.</param>
	public static bool operator ==(ZahlungsabgleichKontoBase<TKonto, TModul> left, TKonto right) => Equals(left, right);

	/// <summary>
	/// Implements the operator !=.
	/// </summary>
	/// <param name="left">The left.</param>
	/// <param name="right">The right.</param>
	public static bool operator !=(ZahlungsabgleichKontoBase<TKonto, TModul> left, TKonto right) => !Equals(left, right);

	/// <summary>
	/// Prüft ob alle wichtigen Daten des ZahlungsabgleichKontos gleich sind
	/// </summary>
	/// <param name="other">Der ZahlungsabgleichKonto oder $null</param>
	/// <returns>
	/// true wenn die Daten (im speziellen die Id, Bezeichnung und der Typ) gleich sind, andernfals false
	/// </returns>
	protected virtual bool IsAccountEqual(TKonto other)
	{
		// Matching by database id only counts for saved rows; ids of 0 or less fall through to the
		// module and Identifikation comparison.
		if (Id == other.Id && Id > 0)
			return true;
		
		// Otherwise two accounts are the same when they belong to the same module instance and
		// have the same Identifikation, ignoring case.
		return Modul.InstanceId == other.Modul.InstanceId &&
		       string.Equals(Identifikation, other.Identifikation, StringComparison.OrdinalIgnoreCase);
	}

	/// <summary>
	/// Prüft ob der <paramref name="other"/> dem Inhalt nach gleich ist
	/// </summary>
	/// <param name="other">Der zu prüfende <paramref name="other"/>.</param>
	/// <returns>
	/// true wenn die Daten (im speziellen die Id, Bezeichnung und der Typ) gleich sind, andernfals false
	/// </returns>
	public bool Equals(TKonto other)
	{
		// This goes through the overloaded == operator, which calls object.Equals and so handles
		// null without recursing.
		if (other == null)
			return false;

		if (ReferenceEquals(this, other))
			return true;

		return IsAccountEqual(other);
	}
}
