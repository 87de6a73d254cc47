/*
 * Sends shipping confirmations for one user's Amazon orders as a tab-separated feed. Execute loads
 * the shipments not yet reported, builds the CSV text with a fixed header, and sends it to the
 * shared feed URL under the feed name set in the constructor. After a successful send it stamps
 * the sent shipment rows as processed and writes a journal entry listing the distinct order IDs. A
 * failed send is logged and leaves the rows unstamped, so the next run picks them up again.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Globalization;
using melveFen.Classes.plattformen.calls.DebugSession;
using prireTec;
using prireTec.classes;
using prireTec.classes.solsaTec;
using prireTec.classes.solsaTecOLD;
using CYLATRO.Shared.Extensions;

namespace melveFen.Classes.plattformen.calls.amazon;

public class CallAmazonSendeVersand : AmazonCall
{
    public CallAmazonSendeVersand(
        miroDex oUser,
        ICallProgress oCallProgress,
        IPlattformAbgleichOptionen plattformAbgleichOptionen,
        ICallDebugSession callDebugSession
    )
        : base(callDebugSession, plattformAbgleichOptionen)
    {
        this.oUser = oUser;
        CallProgress = oCallProgress;
        URL = Amazon.AmazonCalls.AmazonCallSetzeFeed;
        ResponseMode = 1;
        setAuth(oUser);
        SetPostVar("cFeed", "SHIPPING_AB_099785");
        SetPostVar("nCheckResult", "1");
        Callname = "Sende Versandinformationen";
    }

    /// <summary>
    /// Localizable(false) marks the literal strings in this method as not meant for translation.
    /// </summary>
    [Localizable(false)]
    public override bool Execute()
    {
        Trace.WriteLine("AmazonDebug: Start CallAmazonSendeVersand.Execute");

        var unsentShippings = new cylatroPf_amazon_bestellung_versandList();
        // A user without kUser falls back to -1 here.
        unsentShippings.getUnsentShippings(oUser.GetInt32OrDefault("kUser", -1));
        if (unsentShippings.Count > 0)
        {
            GzipFileUpload = unsentShippings.getShippingCSV();

            if (GzipFileUpload.Length > 0)
            {
                // The header is added only when data rows exist, and it ends in a newline so that
                // the first row starts on its own line.
                GzipFileUpload = getCSVHeader() + GzipFileUpload;
            }

            if (!ExecuteCall())
            {
                dbPf_logbuch.doLog(oUser.kUser, Callname, "Fehler", Error);
                Trace.WriteLine("AmazonDebug: Finished CallAmazonSendeVersand.Execute !this.ExecuteCall()");
                return false;
            }

            // Distinct values, so each shipment ID appears once in the update lists.
            var sentShippingIds = unsentShippings.getDistinctValues("kAmazonBestellungVersand");

            // The IDs are updated in chunks of 300 per statement, so 650 IDs give three statements
            // of 300, 300 and 50.
            foreach (var chunk in ((IEnumerable<string>)sentShippingIds).InSetsOf(300))
            {
                DB.executeCommandSQL(string.Format(
                    CultureInfo.InvariantCulture,
                    @"UPDATE pf_amazon_bestellung_versand SET dBearbeitet=GETDATE() WHERE kAmazonBestellungVersand IN ({0})",
                    string.Join(",", chunk)));
            }

            dbPf_logbuch.doLog(oUser.GetInt32OrDefault("kUser", -1), "Bestellungen",
                $@"Versandbestätigungen [{oUser.GetStringOrDefault("cName", null)}]: {unsentShippings.getDistinctValues("cOrderId").Length}",
                "Versandbestätigungen an Amazon gesendet:\r\n" + String.Join(", ", unsentShippings.getDistinctValues("cOrderId")));
        }

        Trace.WriteLine("AmazonDebug: Finished CallAmazonSendeVersand.Execute");
        return true;
    }

    public override bool WorkOnResult()
    {
        Trace.WriteLine("AmazonDebug: Start/Finished CallAmazonSendeVersand.WorkOnResult");
        return true;
    }

    [Localizable(false)]
    private string getCSVHeader()
    {
        // Eighteen tab-separated column names ending in a newline, which form the first line of
        // the upload.
        return
            "order-id\torder-item-id\tquantity\tship-date\tcarrier-code\tcarrier-name\ttracking-number\tship-method\ttransparency_code\tship_from_address_name\tship_from_address_line1\tship_from_address_line2\tship_from_address_line3\tship_from_address_city\tship_from_address_county\tship_from_address_state_or_region\tship_from_address_postalcode\tship_from_address_countrycode\n";
    }
}
