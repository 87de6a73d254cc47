/*
 * Runs the base import, which parses the rows and links each one to a delivery note or a shipment.
 * It passes every linked result to VersandSetzen, then hands VersandmailSenden the delivery notes
 * that are fully shipped, want a mail and have none sent yet, each note listed once.
 */
using System.Linq;
using melveFen.Classes.Versand.SendungsdatenImport.Controller;
using prireTec.classes.solsaTec;

namespace melveFen.Classes.Versand.SendungsdatenImport
{
    public class SendungsdatenImportWorker : SendungsdatenImportWorkerBase
    {
        protected override object DoWork()
        {
            base.DoWork();

            var oResultsWithLieferscheinOrVersand = Results.Where(result => result.oLieferschein != null || result.oVersand != null)
                .ToArray();
            
            VersandSetzen.setzeVersand(oResultsWithLieferscheinOrVersand, oLogistiker);

            #region Versandmail

            // The query is lazy, so the flags it filters on are read when sendeVersandmails
            // enumerates it, which is after setzeVersand has run.
            var sendVersandmailFor = oResultsWithLieferscheinOrVersand
                // select the corresponding lieferschein
                .Select(oResult => oResult.oLieferschein ?? oResult.oVersand.Lieferschein)
                // only the ones which are completely send and in which we want to send a mail
                .Where(oLieferschein => oLieferschein.IstKomplettVersendet && oLieferschein.SollVersandmailGesendetWerden && !oLieferschein.IstVersandmailGesendet)
                // make distinct
                .Distinct(cylatroLieferschein.Comparer.Default);

            VersandmailSenden.sendeVersandmails(sendVersandmailFor);

            #endregion

            return null;
        }
    }
}
