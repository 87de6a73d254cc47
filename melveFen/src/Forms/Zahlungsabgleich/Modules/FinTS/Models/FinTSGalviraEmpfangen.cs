/*
 * Fetches the booked transactions, and optionally the pending ones, of one account for a date
 * range over FinTS and converts them into IZahlungsabgleichUmsatz objects. Empfangen stores the
 * range and the current time in fields, selects the account through the base class and then calls
 * EmpfangenStarten. EmpfangenStarten reads those fields, so they must be set before it runs. It
 * builds the statement order, executes it through the base class and parses the returned SWIFT
 * statements with SwiftStatementParser.
 */
using System.Collections.Generic;
using melveFen.Forms.Zahlungsabgleich.Interfaces;
using melveFen.Forms.Zahlungsabgleich.Modules.Models;
using melveFen.Forms.Zahlungsabgleich.Resources;
using prireTec.BusinessLayer.Zahlungsabgleich;
using lanvaFen.Logging;
using System;

namespace melveFen.Forms.Zahlungsabgleich.Modules.FinTS.Models
{
    /// <summary>
    /// Enthält die FinTS-Funktionalität für den Transaktionsempfang.
    /// </summary>
    internal class FinTSGalviraEmpfangen : FinTSGalviraBase
    {
        #region Private Felder

        private readonly FinTSKonto finKonto;
        private readonly bool vorgemerkteUmsaetzeAbholen;

        /// <summary>
        /// Timestamp of the current Empfangen call, passed to SwiftStatementParser.
        /// </summary>
        private DateTime running;

        /// <summary>
        /// Period boundaries set by Empfangen and read by EmpfangenStarten when the order is built.
        /// </summary>
        private DateTime start, end;

        #endregion Private Felder

        public FinTSGalviraEmpfangen(FinTSKonto konto, Galvira.FinTS.FinContact finContact, Galvira.FinTS.FinAcctInfo finAcctInfo, ICredentialData credentialData, IZahlungsabgleichContext context, bool vorgemerkteUmsaetzeAbholen, ILogger logger) : base(finContact, finAcctInfo, credentialData, context, logger)
        {
            this.finKonto = konto;
            this.vorgemerkteUmsaetzeAbholen = vorgemerkteUmsaetzeAbholen;
        }

        public IList<IZahlungsabgleichUmsatz> Empfangen(DateTime start, DateTime end)
        {
            this.running = DateTime.Now;
            this.start = start;
            this.end = end;

            Galvira_SelectAcctNo();

            // If no account was selected, the call fails with an exception instead of returning an
            // empty list.
            if (FinAcctKonto == null)
            {
                throw new Exception(ZahlungResources.FinTSGalviraEmpfangen_Empfangen_Es_wurde_keine_Kontonummer_ausgewählt);
            }

            return EmpfangenStarten();
        }

        #region Private Methoden

        private IList<IZahlungsabgleichUmsatz> EmpfangenStarten()
        {
            var ret = new List<IZahlungsabgleichUmsatz>();
            try
            {
                var swiftStart = new Galvira.Swift.SwiftDate(start);
                var swiftEnd = new Galvira.Swift.SwiftDate(end);

                var acctMvmtsSpecifiedPeriod = new Galvira.FinTS.FinAcctMvmtsSpecifiedPeriodBuilder(FinContact).Build(FinAcctKonto, false, swiftStart, swiftEnd, 0, null); // Non-periodic: no max. periods

                ExecuteOrder(acctMvmtsSpecifiedPeriod, ZahlungResources.FinTSGalviraEmpfangen_EmpfangStarten_Umsätze_abrufen);

                var statementParser = new SwiftStatementParser(finKonto, running, Logger);

                // Booked transactions are parsed as MT940; a null result adds nothing rather than
                // failing.
                if (acctMvmtsSpecifiedPeriod.BookedTrans != null)
                {
                    var umsaetze = statementParser.ReadUmsaetze(acctMvmtsSpecifiedPeriod.BookedTrans, SwiftMessageType.MT940);
                    ret.AddRange(umsaetze);
                }

                // Pending transactions are read only when that was requested at construction, and
                // they are parsed as MT942.
                if (vorgemerkteUmsaetzeAbholen && acctMvmtsSpecifiedPeriod.NonbookedTrans != null)
                {
                    var umsaetzeVorgemerkt = statementParser.ReadUmsaetze(acctMvmtsSpecifiedPeriod.NonbookedTrans, SwiftMessageType.MT942);
                    ret.AddRange(umsaetzeVorgemerkt);
                }
            }
            catch (Galvira.Swift.SwiftException e)
            {
                // A SWIFT parse error is rethrown as a general Exception whose message carries its
                // code, line and field, with the original as the inner exception. Other exceptions
                // pass through unchanged.
                throw new Exception(string.Format(ZahlungResources.FinTSGalviraEmpfangen_EmpfangStarten_Swift_Error__0__at_line__1___field_was___2_, e.Code, e.Line, e.Field != null ? e.Field.ToString() : null), e);
            }

            return ret;
        }

        #endregion Private Methoden
    }
}
