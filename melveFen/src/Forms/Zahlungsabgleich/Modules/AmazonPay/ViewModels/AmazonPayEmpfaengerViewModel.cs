/*
 * Exposes the InternerKommentar and Verwendungszweck text of a wrapped
 * IZahlungsabgleichZahlungsausgang for binding. Each getter reads through NotificationObject.Get,
 * and each setter calls Set with a delegate that writes to the wrapped object, plus the current
 * and new values. The view model keeps no copy of its own, so changes made directly on the wrapped
 * object show up on the next read.
 */
using System.Runtime.CompilerServices;
using CYLATRO.Domain.Base;
using melveFen.Forms.Zahlungsabgleich.Interfaces;

namespace melveFen.Forms.Zahlungsabgleich.Modules.AmazonPay.ViewModels;

internal class AmazonPayEmpfaengerViewModel : NotificationObject
{
	private readonly IZahlungsabgleichZahlungsausgang _ausgang;

	[MethodImpl(MethodImplOptions.NoInlining)]
	public AmazonPayEmpfaengerViewModel(IZahlungsabgleichZahlungsausgang ausgang)
	{
		_ausgang = ausgang;
	}

	public string Kommentar
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			// Kommentar maps to InternerKommentar on the wrapped object, not to a field of a
			// different name.
			return Get(() => _ausgang.InternerKommentar);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		set
		{
			Set(delegate(string obj)
			{
				_ausgang.InternerKommentar = obj;
			}, _ausgang.InternerKommentar, value);
		}
	}

	public string Verwendungszweck
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return Get(() => _ausgang.Verwendungszweck);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		set
		{
			Set(delegate(string obj)
			{
				_ausgang.Verwendungszweck = obj;
			}, _ausgang.Verwendungszweck, value);
		}
	}
}
