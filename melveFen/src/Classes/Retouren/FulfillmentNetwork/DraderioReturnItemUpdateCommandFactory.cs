/*
 * Collects field changes for one Draderio return item and turns them into a single update command.
 * Each AddUpdateCommand overload writes one or two entries into a field-name map, and a later
 * write to a field replaces the earlier one. Quantity is the exception, because it adds up
 * differences. Create looks up the Draderio keys and wraps the map.
 */
using System.Collections.Generic;
using prireTec.classes.solsaTec;
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Wawi.FulfillmentNetwork.Core.Contracts.Draderio.Shared;
using CYLATRO.Wawi.FulfillmentNetwork.Core.Contracts.Keys;
using CYLATRO.Wawi.FulfillmentNetwork.Core.Contracts.Shared.Return;
using CYLATRO.Wawi.Retouren.Contracts;
using CYLATRO.Wawi.Retouren.Contracts.Commands;

namespace melveFen.Classes.Retouren.FulfillmentNetwork;

internal class DraderioReturnItemUpdateCommandFactory : IDraderioCommandFactory
{
    /// <summary>
    /// Only one of the two keys is set, depending on which constructor ran. When this one is null,
    /// Create looks up the item key from RetourePosKey.
    /// </summary>
    private readonly DraderioReturnItemKey _draderioReturnItemKey;

    /// <summary>
    /// Stays unset when the factory is built from a Draderio item key. The IsCommandFor extensions
    /// compare against this value.
    /// </summary>
    public RetourePosKey RetourePosKey { get; }

    private Dictionary<UpdateItemCommandFieldNames, object> _commands = new();

    public DraderioReturnItemUpdateCommandFactory(RetourePosKey retourePosKey)
    {
        RetourePosKey = retourePosKey;
    }

    public DraderioReturnItemUpdateCommandFactory(DraderioReturnItemKey draderioReturnItemKey)
    {
        _draderioReturnItemKey = draderioReturnItemKey;
    }

    public void AddUpdateCommand(StatusTyp statusTyp)
    {
        // The status is stored by its name, not by its numeric value.
        _commands[UpdateItemCommandFieldNames.StatusTyp] = statusTyp.ToString();
    }

    public void AddUpdateCommand(ChangeGrund command)
    {
        _commands[UpdateItemCommandFieldNames.Grund] = (int)ReturnService.GetReturnReasonType(command.Grund).Value;
    }

    public void AddUpdateCommand(ChangeAnzahl command, decimal anzahlAlt)
    {
        // A zero quantity is ignored. The map holds a difference, not the new quantity. Example: a
        // change from 5 to 8 stores 3, and a second change from 8 to 6 adds -2, leaving 1.
        if (command.Anzahl != 0)
        {
            var anzahl = command.Anzahl - anzahlAlt;
            // Set new value or add to new value the dif.

            if (_commands.ContainsKey(UpdateItemCommandFieldNames.Anzahl))
            {
                anzahl = decimal.Parse(_commands[UpdateItemCommandFieldNames.Anzahl].ToString()) + anzahl;
            }

            _commands[UpdateItemCommandFieldNames.Anzahl] = anzahl;
        }
    }

    public void AddUpdateCommand(ChangePositionComment command)
    {
        _commands[UpdateItemCommandFieldNames.PositionKommentar] = command.Kommentar;
    }

    public void AddUpdateCommand(ChangeArtikelZustand command)
    {
        // This also sets the condition comment. A later ChangeArtikelZustandKommentar overwrites
        // it, and an earlier one is overwritten by it.
        _commands[UpdateItemCommandFieldNames.Zustand] = command.ArtikelZustand.kZustand;
        _commands[UpdateItemCommandFieldNames.ZustandKommentar] = command.Kommentar;
    }

    public void AddUpdateCommand(ChangeArtikelZustandKommentar command)
    {
        _commands[UpdateItemCommandFieldNames.ZustandKommentar] = command.Kommentar;
    }

    public List<DraderioRetoureServiceCommand> Create(cylatroRmretoure retoure, CreationOptions creationOptions)
    {
        var retoureKey = new RetoureKey(retoure.kRMRetoure);
        var draderioReturnKey = ReturnService.GetDraderioReturnKey(retoureKey);

        // This key lookup only runs for factories built from a local position key.
        var draderioReturnItemKey = _draderioReturnItemKey ?? ReturnService.GetDraderioReturnItemKey(RetourePosKey);

        var updateCommand = new DraderioUpdateRetourePosCommand(draderioReturnKey, draderioReturnItemKey, _commands);

        return [updateCommand];
    }
}
