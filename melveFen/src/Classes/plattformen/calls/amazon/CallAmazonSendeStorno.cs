/*
 * Reports one user's pending Amazon order cancellations as a feed upload. Execute reads the
 * unprocessed cancellation rows oldest first, looks up the item IDs of each order, and writes one
 * tab-separated line per order into GzipFileUpload. ExecuteCall then sends that text to the feed
 * endpoint set in the constructor. Only after a successful send are the orders set to status 30
 * and the cancellation rows stamped as processed, followed by a journal entry that lists order IDs
 * and reasons.
 */
using System;
using System.Diagnostics;
using System.Linq;
using System.Text;
using melveFen.Classes.plattformen.calls.DebugSession;
using prireTec;
using prireTec.classes;
using prireTec.classes.solsaTec;
using prireTec.classes.solsaTecOLD;

namespace melveFen.Classes.plattformen.calls.amazon;

public class CallAmazonSendeStorno : AmazonCall
{
    /// <summary>
    /// Collects one "orderId: reason" line per order put into the upload, and after a successful
    /// send it becomes the journal text.
    /// </summary>
    private readonly StringBuilder _logBuilder;

    public CallAmazonSendeStorno(
        miroDex oUser,
        ICallProgress oCallProgress,
        IPlattformAbgleichOptionen oPlattformAbgleichOptionen,
        ICallDebugSession callDebugSession
    )
        : base(callDebugSession, oPlattformAbgleichOptionen)
    {
        this.oUser = oUser;
        this.CallProgress = oCallProgress;
        URL = Amazon.AmazonCalls.AmazonCallSetzeFeed;
        ResponseMode = 1;
        setAuth(oUser);
        // The same feed URL also serves the shipping call, and the cFeed value is what tells the
        // two uploads apart there.
        SetPostVar("cFeed", "XML_STORNO");
        SetPostVar("nCheckResult", "1");
        Callname = "Sende Bestellungsstorno";

        _logBuilder = new StringBuilder();
    }

    public override bool Execute()
    {
        Trace.WriteLine("AmazonDebug: Start CallAmazonSendeStorno.Execute");
        // Reset at the start so that a reused instance sends only what this run builds.
        this.GzipFileUpload = string.Empty;

        var anzahl = 0;

        _logBuilder.Clear();

        var stornoList = new cylatroPf_amazon_bestellung_stornoList();
        // dBearbeitet IS NULL limits this to cancellations not yet sent, and the join restricts
        // them to orders of the current user.
        stornoList.fillListFromDB(@"SELECT pf_amazon_bestellung_storno.cOrderId, pf_amazon_bestellung_storno.nCancelReason
                            FROM pf_amazon_bestellung_storno
                            JOIN pf_amazon_bestellung ON pf_amazon_bestellung.cOrderId = pf_amazon_bestellung_storno.cOrderId                                 
                            WHERE pf_amazon_bestellung.kUser=@kUser
                                AND pf_amazon_bestellung_storno.dBearbeitet IS NULL
                            ORDER BY pf_amazon_bestellung_storno.dErstellt",
            false, new pelriTix("@kUser", oUser.kUser));

        if (stornoList.Count > 0)
        {
            foreach (var cylatroPfAmazonBestellungStorno in stornoList)
            {
                cylatroPf_amazon_bestellungposList amazonBestellungPosList =
                    new cylatroPf_amazon_bestellungposList();
                // Loads every item of the order, so each cancellation line lists all of its items.
                amazonBestellungPosList.fillListFromDB($@"SELECT pf_amazon_bestellungpos.cOrderItemId
                            FROM pf_amazon_bestellungpos
                            JOIN pf_amazon_bestellung ON pf_amazon_bestellung.kAmazonBestellung = pf_amazon_bestellungpos.kAmazonBestellung                                 
                            WHERE pf_amazon_bestellung.cOrderId=@cOrderId
                                AND pf_amazon_bestellung.kUser = {oUser.kUser}",
                    false, new pelriTix("@cOrderId", cylatroPfAmazonBestellungStorno.cOrderId));

                if (amazonBestellungPosList.Count > 0)
                {
                    string strStorno = string.Empty;

                    foreach (var cylatroPfAmazonBestellungpos in amazonBestellungPosList)
                    {
                        strStorno += cylatroPfAmazonBestellungpos.cOrderItemId + ";";
                    }

                    // Example: order "A" with reason 2 and items "x" and "y" gives "A\t2\tx;y;",
                    // and the item list keeps its trailing semicolon.
                    var strGz =
                        $"{cylatroPfAmazonBestellungStorno.cOrderId}\t{cylatroPfAmazonBestellungStorno.nCancelReason}\t{strStorno}";

                    _logBuilder.AppendLine(
                        $"{cylatroPfAmazonBestellungStorno.cOrderId}: {cylatroPfAmazonBestellungStorno.nCancelReason}");


                    if (strGz.Length > 0)
                    {
                        // anzahl counts the lines already added, so a newline goes only between
                        // lines and never after the last one.
                        if (anzahl > 0)
                            this.GzipFileUpload += "\n";
                        this.GzipFileUpload += strGz;
                        anzahl++;
                    }
                }
            }
        }

        // When no order produced a line, nothing is sent and the run still counts as successful.
        if (this.GzipFileUpload.Length == 0)
        {
            Trace.WriteLine("AmazonDebug: Finished CallAmazonSendeStorno.Execute this.GzipFileUpload.Length == 0");
            return true;
        }

        if (!this.ExecuteCall())
        {
            // On failure the rows keep dBearbeitet NULL and are selected again on the next run.
            dbPf_logbuch.doLog(this.oUser.kUser, Callname, "Fehler", Error);
            Trace.WriteLine("AmazonDebug: Finished CallAmazonSendeStorno.Execute !this.ExecuteCall()");
            return false;
        }

        // Builds a quoted SQL list from every order ID in stornoList, doubling any single quote
        // inside an ID, so O'1 becomes 'O''1'.
        var ids = string.Join(",", stornoList.Select(s => $"'{s.cOrderId?.Replace("'", "''")}'"));
        DB.executeCommandSQL(
            $"UPDATE pf_amazon_bestellung SET nStatus = 30 WHERE cOrderId IN ({ids})");
        DB.executeCommandSQL(
            $"UPDATE pf_amazon_bestellung_storno SET dBearbeitet = GETDATE() WHERE cOrderId IN ({ids})");

        dbPf_logbuch.doLog(this.oUser.kUser, "Bestellungen", $"Stornos versendet [{oUser.cName}]",
            this._logBuilder.ToString());

        Trace.WriteLine("AmazonDebug: Finished CallAmazonSendeStorno.Execute");

        return true;

    }

    public override bool WorkOnResult()
    {
        Trace.WriteLine("AmazonDebug: Start/Finished CallAmazonSendeStorno.WorkOnResult");
        return true;
    }
}
