/*
 * Collects header-level changes to a return, such as pickup address, contact person, comments and
 * warehouse, into a field-name map and sends them as one Draderio update command. Each
 * AddUpdateCommand overload overwrites its field, so the last change of a kind wins. The warehouse
 * is added as a local id, and Create swaps it for the Draderio warehouse id.
 */
using prireTec.classes.solsaTec;
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Wawi.FulfillmentNetwork.Core.Contracts.Draderio.Shared;
using CYLATRO.Wawi.FulfillmentNetwork.Core.Contracts.Shared.Return;
using CYLATRO.Wawi.Retouren.Contracts.Commands;
using CYLATRO.Wawi.Retouren.Contracts.Models;

namespace melveFen.Classes.Retouren.FulfillmentNetwork;

internal class DraderioReturnUpdateCommandFactory : IDraderioCommandFactory
{
    private Dictionary<UpdateCommandFieldNames, object> _commands = new();

    public List<DraderioRetoureServiceCommand> Create(cylatroRmretoure retoure, CreationOptions creationOptions)
    {
        var retoureKey = new RetoureKey(retoure.kRMRetoure);
        var draderioReturnKey = ReturnService.GetDraderioReturnKey(retoureKey);

        // Example: ChangeWarenlager with kWarenlager 3 stores the int 3. Here its text "3" parses,
        // warehouse row 3 is loaded, and the map entry is replaced in place by that row's
        // cDraderioWarehouseId. A value that does not parse is left as it is.
        if (_commands.ContainsKey(UpdateCommandFieldNames.DraderioWarehouseId)
            && int.TryParse(_commands[UpdateCommandFieldNames.DraderioWarehouseId].ToString(), out var kWarenlager))
        {
            var warenlager = new cylatroWarenlager(kWarenlager);
            _commands[UpdateCommandFieldNames.DraderioWarehouseId] = warenlager.cDraderioWarehouseId;
        }

        var updateCommand = new DraderioUpdateRetoureCommand(draderioReturnKey, _commands);

        return [updateCommand];
    }

    public void AddUpdateCommand(ChangeAbholadresse command)
    {
        // Copies every field of the incoming address into a new RetoureAbholadresse, in the same
        // shape that DraderioReturnCreateCommandFactory builds from the database row.
        RetoureAbholadresse abholadresse = command.Abholadresse;

        var retoureadresse = new RetoureAbholadresse(
            new KundeKey(abholadresse.Kunde.kKunde),
            new RetoureAbholadresseKey(abholadresse.AbholdAdresseId.kRMRetoureAbholAdresse),
            abholadresse.EMail,
            abholadresse.Fax,
            abholadresse.Mobil,
            abholadresse.Name,
            abholadresse.Ort,
            abholadresse.PLZ,
            abholadresse.Strasse,
            abholadresse.Telefon,
            abholadresse.Vorname,
            abholadresse.Anrede,
            abholadresse.Titel,
            abholadresse.Firma,
            abholadresse.Land,
            abholadresse.Zusatz,
            abholadresse.AdressZusatz,
            abholadresse.PostId,
            abholadresse.Bundesland,
            abholadresse.Iso,
            string.Empty);

        _commands[UpdateCommandFieldNames.Abholadresse] = retoureadresse;
    }

    public void AddUpdateCommand(ChangeAnsprechpartner command)
    {
        _commands[UpdateCommandFieldNames.Ansprechpartner] = command.Ansprechpartner;
    }

    public void AddUpdateCommand(ChangeComment command)
    {
        // The internal comment goes to InternalComment and the external comment to
        // ExternalComment.
        _commands[UpdateCommandFieldNames.InternalComment] = command.CommentIntern;
        _commands[UpdateCommandFieldNames.ExternalComment] = command.CommentExtern;
    }

    public void AddUpdateCommand(ChangeWarenlager command)
    {
        // Only the local warehouse key number is kept here, and Create translates it.
        _commands[UpdateCommandFieldNames.DraderioWarehouseId] = command.WarenlagerId.kWarenlager;
    }
}
