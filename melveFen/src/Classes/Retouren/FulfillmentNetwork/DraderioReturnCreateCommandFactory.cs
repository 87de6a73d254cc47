/*
 * Builds the command list that creates a return in Draderio: one create command with the return's
 * header data, pickup address, items and labels, then one item update command per item. The item
 * and label data come from ReturnService lookups keyed by the return's kRMRetoure. Each item's
 * status and condition go to a DraderioReturnItemUpdateCommandFactory, which turns them into
 * separate update commands after the create command.
 */
using prireTec.classes.solsaTec;
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Wawi.FulfillmentNetwork.Core.Contracts.Draderio.Shared;
using CYLATRO.Wawi.FulfillmentNetwork.Core.Contracts.Keys;
using CYLATRO.Wawi.FulfillmentNetwork.Core.Contracts.Shared.Return;
using CYLATRO.Wawi.Retouren.Contracts;
using CYLATRO.Wawi.Retouren.Contracts.Commands;
using CYLATRO.Wawi.Retouren.Contracts.Models;

namespace melveFen.Classes.Retouren.FulfillmentNetwork;

internal class DraderioReturnCreateCommandFactory : IDraderioCommandFactory
{
    /// <summary>
    /// The create command is always at index 0, ahead of every item update command.
    /// </summary>
    public List<DraderioRetoureServiceCommand> Create(cylatroRmretoure retoure, CreationOptions creationOptions)
    {
        var returnKey = new RetoureKey(retoure.kRMRetoure);
        var returnInfo = ReturnService.GetDraderioReturnInfo(returnKey);
        var createdItems = ReturnService.GetReturnItems(returnKey);
        var returnLabels = ReturnService.GetReturnLabels(returnKey);

        var createCommand = new DraderioCreatedRetoureCommand(returnInfo, GetAbholadresse(retoure),
                retoure.cRetoureNr, retoure.cAnsprechpartner, retoure.cKommentarIntern, retoure.cKommentarExtern,
                createdItems, returnLabels);

        var commands = new List<DraderioRetoureServiceCommand>() { createCommand };

        foreach (var createdItem in createdItems)
        {
            var itemUpdateCommandFactory = new DraderioReturnItemUpdateCommandFactory(createdItem.DraderioReturnItemKey);
            // A status equal to the enum's default value counts as unset and is not sent.
            if (createdItem.Status != default(StatusTyp))
            {
                itemUpdateCommandFactory.AddUpdateCommand(createdItem.Status);
            }

            // Only positive condition keys are sent, so zero marks an item without a condition.
            if (createdItem.ZustandKey.kZustand > 0)
            {
                itemUpdateCommandFactory.AddUpdateCommand(new ChangeArtikelZustand(returnKey, createdItem.DraderioReturnItemKey.RetourePosKey, createdItem.ZustandKey));
            }

            // The item factory always returns one update command. An item with neither status nor
            // condition still adds a command, and its field map is empty.
            commands.AddRange(itemUpdateCommandFactory.Create(retoure, creationOptions));
        }

        return commands;
    }

    /// <summary>
    /// Loads the stored pickup address by the return's kRMRetoureAbholAdresse and copies its fields
    /// into the contract type. The customer key comes from the return itself, not from the address
    /// row.
    /// </summary>
    private static RetoureAbholadresse GetAbholadresse(cylatroRmretoure retoure)
    {
        var abholadresse = new cylatroRmretoureabholadresse(retoure.kRMRetoureAbholAdresse);

        return new RetoureAbholadresse(
            new KundeKey(retoure.kKunde),
            new RetoureAbholadresseKey(abholadresse.kRMRetoureAbholAdresse),
            abholadresse.cMail,
            abholadresse.cFax,
            abholadresse.cMobil,
            abholadresse.cName,
            abholadresse.cOrt,
            abholadresse.cPLZ,
            abholadresse.cStrasse,
            abholadresse.cTel,
            abholadresse.cVorname,
            abholadresse.cAnrede,
            abholadresse.cTitel,
            abholadresse.cFirma,
            abholadresse.cLand,
            abholadresse.cZusatz,
            abholadresse.cAdressZusatz,
            abholadresse.cPostID,
            abholadresse.cBundesland,
            abholadresse.cISO,
            string.Empty);
    }
}
