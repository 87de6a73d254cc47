using System;
using System.Collections.Generic;
using melveFen.Forms.Zahlungsabgleich.Credentials;
using melveFen.Forms.Zahlungsabgleich.Interfaces;
using melveFen.Forms.Zahlungsabgleich.Logging;

namespace melveFen.Forms.Zahlungsabgleich.Zahlungsausgang.UI
{
	/// <summary>
	/// The sending part of the dummy account, which no file holds (written from the interface and the
	/// dummy's Bearbeiten): without a provider nothing is sent, so each payment is refused.
	/// </summary>
	internal sealed partial class DummyZahlungsausgangKonto
	{
		public void Senden(IZahlungsabgleichCredentialManager credentials, IList<IZahlungsabgleichZahlungsausgangRequest> zahlungen, IZahlungsabgleichContext context, IZahlungsabgleichAusgangLogger logger)
		{
			foreach (var zahlung in zahlungen)
			{
				zahlung.Result.SetError(new InvalidOperationException("Um die Auszahlung zu senden muss ein Zahlungsanbieter gewählt werden"));
			}
		}
	}
}
