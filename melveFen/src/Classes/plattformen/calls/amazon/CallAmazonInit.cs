using System.Collections.Generic;
using System.Linq;
using System.Xml;
using prireTec.classes.solsaTec;
using prireTec.classes.solsaTecOLD;

namespace melveFen.Classes.plattformen.calls.amazon;

/// <summary>
/// The first call of an Amazon account's sync: it signs the account in at the Amazon service and,
/// when the service lets the run go on, queues the account's further calls in the overall progress
/// (its cancellations and shipping confirmations, then the fetch of its settlements and, in a VCS mode, of its VCS and VCS Lite positions,
/// then the feeds of its new listings).
/// </summary>
public class CallAmazonInit : AmazonCall
{
    private Gesamtprogress _oGesamtprogress;

    /// <summary>
    /// <paramref name="lSyncCheckbox"/> are the steps chosen for the run (kSyncCheckbox 3: take orders
    /// over automatically, 100: show no message boxes).
    /// </summary>
    public CallAmazonInit(miroDex oUser, ICallProgress oCallProgress, List<dbPf_synccheckboxen> lSyncCheckbox)
        : base(null, PlattformAbgleichOptionenBuilder.CreateAmazonAbgleichOptionen(
            bestellungenAutomatischUebernehmen: lSyncCheckbox.Any(checkbox => checkbox.getInt("kSyncCheckbox") == 3),
            keineMessageboxenAnzeigen: lSyncCheckbox.Any(checkbox => checkbox.getInt("kSyncCheckbox") == 100)))
    {
        this.oUser = oUser;
        CallProgress = oCallProgress;
        URL = Amazon.AmazonCalls.AmazonCallInit;
        ResponseMode = 1;
        setAuth(oUser);
        Callname = "Initialisiere Amazon-Abgleich";
    }

    /// <summary>
    /// The overall progress that takes the further calls.
    /// </summary>
    public void setGesamtprogress(Gesamtprogress oGesamtprogress)
    {
        _oGesamtprogress = oGesamtprogress;
    }

    /// <summary>
    /// False when the service is not reached or refuses the account; the refusal goes to the log.
    /// </summary>
    public override bool Execute()
    {
        CallProgress.setName(Callname);
        CallProgress.doLog(Callname, 10);
        if (!ExecuteCall())
        {
            dbPf_logbuch.doLog(oUser.kUser, Callname, "Fehler", Error);
            return false;
        }

        try
        {
            oStdCallResponse.BuildFromXmlResponse(Output);
        }
        catch (XmlException ex)
        {
            dbPf_logbuch.doLog(oUser.kUser, Callname, "Fehler", ex.Message);
            return false;
        }

        if (oStdCallResponse.IsFailed || oStdCallResponse.HasError)
        {
            dbPf_logbuch.doLog(oUser.kUser, Callname, "Fehler", oStdCallResponse.ShowError);
            return false;
        }

        if (oStdCallResponse.CanProceed)
        {
            _oGesamtprogress.enqueue(new CallAmazonSendeStorno(oUser, CallProgress, PlattformAbgleichOptionen, null));
            _oGesamtprogress.enqueue(new CallAmazonSendeVersand(oUser, CallProgress, PlattformAbgleichOptionen, null));
            _oGesamtprogress.enqueue(new CallAmazonHolSettlement(oUser, CallProgress, PlattformAbgleichOptionen, null));
            // An account that takes part in Amazon's VAT calculation service fetches its VCS and VCS Lite positions and makes
            // their documents; the answer names no sign of new data, so each run asks.
            if (oUser.VcsModus != CYLATRO.Data.Contracts.TransferObjects.Verkaufskanaele.VcsModus.None)
            {
                _oGesamtprogress.enqueue(new CallAmazonHolVcs(oUser, CallProgress, PlattformAbgleichOptionen, null, true));
                _oGesamtprogress.enqueue(new CallAmazonHolVcsLite(oUser, CallProgress, PlattformAbgleichOptionen, null));
            }

            // The account's new listings that wait to be sent go to Amazon as a feed, one call a marketplace that has some.
            using (var connection = CYLATRO.Database.DbConnectionManager.Current.GetDatabaseConnection())
            {
                foreach (int plattformId in CallAmazonSendeAngeboteNeu.GetAffectedPlatformIds(oUser.kUser, connection))
                {
                    _oGesamtprogress.enqueue(new CallAmazonSendeAngeboteNeu(oUser, CallProgress, plattformId, PlattformAbgleichOptionen, null));
                }
            }

            // The account's printed documents of the IDU upload queue go to Amazon (the call finds none where none wait).
            _oGesamtprogress.enqueue(new CallAmazonSendeIduPdf(oUser, CallProgress, null, PlattformAbgleichOptionen));

            // With VCS of the Wawi's own invoices, the account's printed VCS Lite documents are uploaded to Amazon.
            if (oUser.VcsModus == CYLATRO.Data.Contracts.TransferObjects.Verkaufskanaele.VcsModus.VcsCom)
            {
                _oGesamtprogress.enqueue(new CallAmazonSendeVcsLitePdf(oUser, CallProgress, null, PlattformAbgleichOptionen));
            }
        }

        return true;
    }

    public override bool WorkOnResult()
    {
        return true;
    }
}
