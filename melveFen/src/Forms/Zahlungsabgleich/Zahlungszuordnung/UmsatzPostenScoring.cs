using prireTec.classes.solsaTec;
using CYLATRO.Framework.Core.Tools.Logging;
using CYLATRO.Common.Forms.Zahlungsabgleich;
using cyteVo;

namespace melveFen.Forms.Zahlungsabgleich.Zahlungszuordnung
{
    /// <summary>
    ///     Encapsulates an <see cref="IOffenerUmsatz"/> with its corresponding <see cref="IPostenScoring"/>.
    /// </summary>
    internal sealed class UmsatzPostenScoring : IUmsatzPostenScoring
    {

        /// <summary>
        ///     Initializes the <see cref="UmsatzPostenScoring"/>.
        /// </summary>
        public UmsatzPostenScoring(IOffenerUmsatz umsatz, IPostenScoring postenScoring)
        {
            Umsatz = umsatz;
            PostenScoring = postenScoring;
        }

        /// <summary>
        ///     Gets the instance of <see cref="IOffenerUmsatz"/>.
        /// </summary>
		public IOffenerUmsatz Umsatz { get; }

        /// <summary>
        ///     Gets the instance of <see cref="IPostenScoring"/>.
        /// </summary>
        public IPostenScoring PostenScoring { get; }

        /// <summary>
        ///     Applies a payment to this instances <see cref="IPostenScoring.Posten">Posten</see>.
        /// </summary>
        /// <returns>Returns <see langword="false" /> when a <see cref="IPostenScoring.Posten">Posten</see> with no open balance or no <see cref="IOffenerUmsatz">Umsätze</see> were passed in the constructor or something failed during the assignment. <see langword="true" /> otherwise.</returns>
        public bool TryApply(ILogger logger, IZahlungFactory zahlungFactory)
        {
            // Nothing is booked on the transaction unless the posting accepted the payment, so a
            // failed or zero-balance posting leaves the transaction's open amount untouched.
            if (!PostenScoring.TryApplyZahlung(Umsatz, logger, zahlungFactory, out var appliedAmount))
            {
                return false;
            }           

            // Must run before the notification is built, because the snapshot below reads
            // Umsatz.BetragOffen and would otherwise report the balance before this payment.
            Umsatz.ApplyZahlung(appliedAmount);

			// The snapshot is only built when some receiver is registered for transaction updates;
			// without one, the payment is still applied and true is returned.
			if (cyteVo.cyteVo.IsSomethingToDo(cyteVoObjktyp.ZahlungsabgleichUmsatz, NotifyAktion.Update))
            {
	            // A posting that is not an invoice posting yields 0 here, which makes the order id
	            // the assignment target below instead of an invoice id.
	            var rechnungId = (PostenScoring.Posten as IOffenerPostenRechnung)?.RechnungId ?? 0;
				// set new amount so that a print template will print the correct remaining amount
	            var zahlungsabgleichumsatz = new cylatroZahlungsabgleichumsatz
	            {
					kZahlungsabgleichUmsatz =  Umsatz.Id,
					kZahlungsabgleichKonto = Umsatz.KontoId,
					Betrag = Umsatz.Betrag,
					cInternerKommentar = Umsatz.InternerKommentar,
					cKonto = Umsatz.Konto,
					cKontozusatz = Umsatz.Kontozusatz,
					cReferenzTransaktionID = Umsatz.ReferenzTransaktionId,
					cTransaktionID = Umsatz.TransaktionId,
					cName = Umsatz.Name,
					cVerwendungszweck = Umsatz.Verwendungszweck,
					cWaehrungISO = Umsatz.Waehrung,
					dAbgleichszeitpunkt =  Umsatz.Abgleichszeitpunkt,
					dBuchungsdatum =  Umsatz.Buchungsdatum,
					nBuchungstyp =  (int)Umsatz.Buchungstyp,
					nStatus =  (byte) Umsatz.Status,
					BetragZugewiesen =  appliedAmount,
					BetragOffen =  Umsatz.BetragOffen,
					ZuweisungszielAuftragId = rechnungId == 0 ? PostenScoring.Posten.BestellungId : 0,
					ZuweisungszielRechnungId = rechnungId,
					ZuweisungszielRechnungskorrekturId = 0,
	            };

	            // A transaction with id 0 is treated as never loaded from the database; MarkClean
	            // then keeps receivers from seeing the freshly set fields as unsaved changes.
	            zahlungsabgleichumsatz.FilledFromDB = zahlungsabgleichumsatz.kZahlungsabgleichUmsatz != 0;
	            zahlungsabgleichumsatz.MarkClean();
	            cyteVo.cyteVo.NotifyReceiver(zahlungsabgleichumsatz, cyteVoObjktyp.ZahlungsabgleichUmsatz, NotifyAktion.Update);
            }
			
            // Reaching this point means the payment was applied even if no receiver was notified.
            return true;
        }
    }
}
