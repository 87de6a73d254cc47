/*
 * Tells whether an outgoing payment's amount equals its reference amount to within half a cent,
 * counting a missing reference amount as zero.
 */
using System;
using melveFen.Forms.Zahlungsabgleich.Interfaces;

namespace melveFen.Forms.Zahlungsabgleich.Zahlungsausgang
{
	internal static class ZahlungsabgleichZahlungsausgangExtensions
	{
		public static bool IstVollstaendigerReferenzbetrag(this IZahlungsabgleichZahlungsausgang zahlungsausgang)
		{
			return Math.Abs(zahlungsausgang.Betrag - (zahlungsausgang.ReferenzBetrag ?? 0.0m)) < 0.005m;
		}
	}
}
