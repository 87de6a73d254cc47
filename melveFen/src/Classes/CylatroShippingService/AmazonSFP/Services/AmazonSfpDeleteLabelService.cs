/*
 * Cancels shipping labels bought through the Amazon online-shipping interface and reports the
 * outcome for each shipment. DeleteLabels collects the matching shipments from delivery notes,
 * finds their label users in one lookup and loads those users' rows from the database. It then
 * calls DeleteLabel for each shipment that has a user. DeleteLabel sends the cancel request and
 * turns every notification in the response into a logged message through AmazonSfpLogLabelService.
 * It returns a DeleteShipmentResponse whose StatusCode is "0" on success and "-1" otherwise.
 */
using System.Linq;
using CYLATRO.Infrastructure.Ioc;
using CYLATRO.Data.Contracts.Keys;
using System.Collections.Generic;
using prireTec.classes.solsaTec;
using CYLATRO.Wawi.Amazon.Client.Contracts.Calls.Versand;
using CYLATRO.Shipping.CYLATROShippingWebAPI;
using melveFen.Classes.CylatroShippingService.Resources;
using CYLATRO.Wawi.Marktplatz.Amazon.Core.Contracts.Domain.Services.Users;
using CYLATRO.Wawi.Marktplatz.Amazon.Core.Contracts.Domain.Services.ShippingLabels;

namespace melveFen.Classes.CylatroShippingService.AmazonSFP.Services
{
    public class AmazonSfpDeleteLabelService
    {
        /// <summary>
        /// Performs the actual cancel call for a shipment ID and user.
        /// </summary>
        private readonly IPrimeShippingLabelService _shippingLabelService;
        /// <summary>
        /// Builds Message objects and writes them to the shipping log; each DeleteLabel call goes
        /// through it.
        /// </summary>
        private readonly AmazonSfpLogLabelService _messageService;

        public AmazonSfpDeleteLabelService(IPrimeShippingLabelService shippingLabelService, AmazonSfpLogLabelService messageService)
        {
            _shippingLabelService = shippingLabelService;
            _messageService = messageService;
        }

        /// <summary>
        /// Returns without any cancel call if no shipment uses the Amazon interface or no label
        /// user is found. A shipment whose order's kAmazonUser has no loaded user row is skipped
        /// without a message.
        /// </summary>
        public void DeleteLabels(cylatroLieferscheinList lieferscheinList)
        {
            var paketList = new List<cylatroVersand>();

            foreach (var lieferSchein in lieferscheinList)
            {
                // Only shipments with the Amazon online-shipping interface are collected; other
                // carriers on the same delivery note are left alone.
                paketList.AddRange(lieferSchein.Versand.Where(e => e.VersandSchnittstelle == cylatroVersandart.VersandSchnittstelle.VERSAND_ONLINE_BY_AMAZON));
            }

            if (!paketList.Any())
            {
                return;
            }

            var userList = new miroDexList();
            // One lookup covers the order keys of all collected shipments, so users are fetched
            // once rather than per shipment.
            var userIdList = this.GetDependencyResolver().GetInstance<IAmazonLabelUserService>().FindByVerkaufAuftragKeyList(paketList.Select(e => e.Auftrag.AuftragKey).ToList()).Select(e => e.AmazonUserKey.kUser).ToList();

            if (!userIdList.Any())
            {
                return;
            }

            // The earlier empty check keeps the IN list from being empty; user IDs 3 and 7 give
            // "IN (3, 7)". Only kUser and cAuthToken are loaded.
            userList.fillListFromDB("SELECT kUser, cAuthToken FROM dbo.pf_user WHERE kUser IN (" + string.Join(", ", userIdList) + ")");

            foreach (var paket in paketList)
            {
                // The user is matched on the order's kAmazonUser, not on the label-user record
                // found above.
                var user = userList.FirstOrDefault(e => e.kUser == paket.Auftrag.kAmazonUser);
                if (user != null)
                {
                    DeleteLabel(paket, user);
                }
            }
        }

        /// <summary>
        /// Resolves the label user from the shipment's order key and builds the user from its key,
        /// then delegates to the two-argument overload.
        /// </summary>
        public DeleteShipmentResponse DeleteLabel(cylatroVersand versand)
        {
            var labelService = this.GetDependencyResolver().GetInstance<IAmazonLabelUserService>();
            var amazonLabelUser = labelService.FindByVerkaufAuftragKey(versand.Auftrag.AuftragKey);
            var user = new miroDex(amazonLabelUser.Key);

            return DeleteLabel(versand, user);
        }

        public DeleteShipmentResponse DeleteLabel(cylatroVersand versand, miroDex user)
        {
            var success = false;
            var detailedMessages = new List<Message>();

            // Without a shipment ID no cancel request is sent; an error message is logged, and the
            // result stays failed.
            if (string.IsNullOrEmpty(versand.cShipmentId))
            {
                var message = _messageService.CreateAndLogMessage(SellerFulfilledPrimeShippingLabelResources.ShippingLabel_Stornieren_Fehler_Caption, string.Format(SellerFulfilledPrimeShippingLabelResources.ShippingLabel_Stornieren_Logeintrag_ShipmentId_Fehler),
                    versand.kVersand, MessageType.Error, MessageSource.plugin, "-/-", "-/-");
                detailedMessages.Add(message);
            }
            else
            {                
                var response = _shippingLabelService.CancelPurchasedShippingLabel(versand.cShipmentId, user);
                detailedMessages.AddRange(_messageService.CreateAndLogMessagesFromResponse(response, versand.kVersand));

                // Success requires a response with no notifications at all, because info and
                // warning notifications are turned into messages as well.
                if (!detailedMessages.Any())
                {
                    success = true;
                    var message = _messageService.CreateAndLogMessage(SellerFulfilledPrimeShippingLabelResources.ShippingLabel_Stornieren_Abgeschlossen_Caption, string.Format(SellerFulfilledPrimeShippingLabelResources.ShippingLabel_Stornieren_Logeintrag_Erfolgreich, versand.Auftrag.cAuftragsNr),
                    versand.kVersand, MessageType.Success, MessageSource.plugin, response.Status.ToString(), response.RequestId);
                    detailedMessages.Add(message);
                }
            }

            // Messages holds only the text of each entry in DetailedMessages, in the same order.
            var response2 = new DeleteShipmentResponse()
            {
                ReferenceId = versand.ReferenceId,
                Messages = detailedMessages.Select(e => e.MessageContent).ToList(),
                DetailedMessages = detailedMessages,
                StatusCode = success ? "0" : "-1"
            };

            return response2;
        }
    }
}
