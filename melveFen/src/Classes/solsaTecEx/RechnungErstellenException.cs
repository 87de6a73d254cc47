/*
 * Builds a solvable exception for a failed invoice: one German message names the order number, the
 * other gives the payment module ID and the inner exception's message and asks the user to check
 * the order.
 */
using System;
using CYLATRO.Shared.Exceptions;
using prireTec.classes.solsaTec.Verkauf;

namespace melveFen.Classes.solsaTecEx
{
	internal class RechnungErstellenException : SolvableException
	{
		public RechnungErstellenException(cylatroAuftrag bestellung, Exception innerException) 
            : base(
                  $"Es konnte keine Rechnung zur Bestellung '{bestellung.cAuftragsNr}' erstellt werden",
                  $"Das Modul mit ID '{bestellung.cShopZahlungsmodul}' meldet folgenden Fehler:{Environment.NewLine}{innerException.Message}{Environment.NewLine}{Environment.NewLine}Bitte prüfen Sie die Bestellung im Zahlungsmodul!",
                innerException)
        { }
	}
}
