/*
 * Collects change-specific command factories for one return and turns them into a single filtered
 * list of return service commands. A caller first binds the return with one of the Complete
 * overloads, which may also discard factories already gathered, then reports changes through the
 * Add methods, which reuse or append entries in the shared factory list.
 * CreateDraderioRetoureCommands then asks each factory, in list order, for commands built from the
 * bound return, and drops add-position commands whose item already appears in a create command.
 * Most Add methods do nothing unless the user flag read at construction is set.
 */
using CYLATRO.Wawi.Retouren.Contracts.Commands;

namespace melveFen.Classes.Retouren.FulfillmentNetwork;

using System;
using System.Collections.Generic;
using System.Linq;
using CYLATRO.Wawi.FulfillmentNetwork.Core.Contracts.Keys;
using CYLATRO.Wawi.FulfillmentNetwork.Core.Contracts.Shared.Return;
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Wawi.Retouren.Contracts;
using prireTec.classes.solsaTec;
using prireTec.classes.solsaTec.FulfillmentNetwork;

// ReSharper disable once InconsistentNaming
public class DraderioReturnCommandFactory : IDraderioReturnCommandFactory
{
    /// <summary>
    /// Ordered list of sub-factories; its order becomes the order of the generated commands,
    /// because CreateDraderioRetoureCommands flattens it front to back.
    /// </summary>
    private readonly List<IDraderioCommandFactory> _factories;
    /// <summary>
    /// Read once in the constructor and never refreshed, so a change in the service's answer later
    /// has no effect on this instance.
    /// </summary>
    private readonly bool _isDraderioUser;
    
    /// <summary>
    /// Set by either Complete overload (except when the position overload returns early), and
    /// handed to every factory on creation; it keeps its previous value until Complete runs again.
    /// </summary>
    private cylatroRmretoure _retoure;

    public DraderioReturnCommandFactory()
    {
        _factories = new List<IDraderioCommandFactory>();

        var returnService = CYLATRO.Wawi.FulfillmentNetwork.Core.Contracts.Draderio.Shared.ReturnService;
        _isDraderioUser = returnService.IsDraderioUser();
    }

    /// <summary>
    /// True only for Draderio users whose return warehouse uses merchant fulfillment or whose
    /// customer has fulfiller settings with a supplier key above zero; missing settings make the
    /// second test false.
    /// </summary>
    private bool IsDraderioRetoure(cylatroRmretoure retoure)
    {
        return _isDraderioUser &&
               (retoure.Warenlager.nFulfillment == cylatroWarenlagerBase.FulfillmentTyp.MerchantFulfillment ||
                retoure.Kunde.Fulfillereinstellungen?.kLieferant > 0);
    }

    /// <summary>
    /// When factories exist and the return does not qualify, they are all dropped and the two flags
    /// keep their old values; with an empty list the flags are set even for a non-qualifying
    /// return.
    /// </summary>
    public DraderioReturnCommandFactory Complete(cylatroRmretoure retoure, bool directCall)
    {
        // user draderio? clear existing commands if retoure is non draderio retoure
        if (_factories.Any() && !IsDraderioRetoure(retoure))
        {
            _factories.Clear();
        }
        else
        {
            IsMerchant = retoure.Warenlager.IstCylatroFulfillmentLager;
            IsDirectCall = directCall;
        }

        // The return is stored in every case because CreateDraderioRetoureCommands passes it to each
        // factory.
        _retoure = retoure;

        return this;
    }

    /// <summary>
    /// For a non-Draderio user the list is emptied and the return is not stored; otherwise the
    /// position's parent return goes through the return overload.
    /// </summary>
    public DraderioReturnCommandFactory Complete(cylatroRmretourepos retourePos, bool directCall)
    {
        if (!_isDraderioUser)
        {
            // non draderio user: clear and skip
            _factories.Clear();
            
            return this;
        }
        
        var retoure = retourePos.Retoure;
            
        return Complete(retoure, directCall);
    }
   
    /// <summary>
    /// Get-or-create, so all return-level changes (address, contact, warehouse, comment) collect in
    /// the first update factory found instead of producing one factory each.
    /// </summary>
    private DraderioReturnUpdateCommandFactory GetReturnUpdateCommandFactory()
    {
        if (_factories.Any(f => f is DraderioReturnUpdateCommandFactory))
        {
            return _factories.First(f => f is DraderioReturnUpdateCommandFactory) as DraderioReturnUpdateCommandFactory;
        }

        var factory = new DraderioReturnUpdateCommandFactory();
        _factories.Add(factory);
        
        return factory;
    }

    /// <summary>
    /// Same get-or-create pattern: repeated return deletions feed one delete factory.
    /// </summary>
    private DraderioDeleteReturnCommandFactory GetReturnDeleteCommandFactory()
    {
        if (_factories.Any(f => f is DraderioDeleteReturnCommandFactory))
        {
            return _factories.First(f => f is DraderioDeleteReturnCommandFactory) as DraderioDeleteReturnCommandFactory;
        }

        var factory = new DraderioDeleteReturnCommandFactory();
        _factories.Add(factory);
        
        return factory;
    }

    /// <summary>
    /// Position-level changes are matched to an existing item update factory through IsCommandFor;
    /// a new one is keyed by the command's position id and appended at the end of the list.
    /// </summary>
    private DraderioReturnItemUpdateCommandFactory GetReturnItemUpdateCommandFactory(ChangePositionCommand changePositionCommand)
    {
        var factory = _factories
            .OfType<DraderioReturnItemUpdateCommandFactory>()
            .FirstOrDefault(f => f.IsCommandFor(changePositionCommand));
        
        if (factory != null)
        {
            return factory;
        }

        var newFactory = new DraderioReturnItemUpdateCommandFactory(changePositionCommand.RetourePositionId);
        _factories.Add(newFactory);
        
        return newFactory;
    }
    
    /// <summary>
    /// One delete factory per matching position key; calling this a second time for the same key
    /// adds nothing.
    /// </summary>
    private DraderioReturnItemDeleteCommandFactory GetReturnItemDeleteCommandFactory(RetourePosKey posKey)
    {
        var factory = _factories
            .OfType<DraderioReturnItemDeleteCommandFactory>()
            .FirstOrDefault(f => f.IsCommandFor(posKey));

        if (factory != null)
        {
            return factory;
        }

        var newFactory = new DraderioReturnItemDeleteCommandFactory(posKey);
        _factories.Add(newFactory);
        
        return newFactory;
    }

    /// <summary>
    /// Appends at most one create factory; unlike the Add methods below it does not check the user
    /// flag.
    /// </summary>
    public DraderioReturnCommandFactory AddCreateCommand()
    {
        if (!_factories.Any(f => f is DraderioReturnCreateCommandFactory))
        {
            _factories.Add(new DraderioReturnCreateCommandFactory());
        }

        return this;
    }

    /// <summary>
    /// Puts the create factory in front so its commands come before all others; if one already
    /// exists anywhere, the list is left as it is.
    /// </summary>
    public DraderioReturnCommandFactory PrependCreateCommand()
    {
        if (!_factories.Any(f => f is DraderioReturnCreateCommandFactory))
        {
            var tmp = new List<IDraderioCommandFactory>{
                new DraderioReturnCreateCommandFactory(),
            };
            tmp.AddRange(_factories);

            _factories.Clear();
            _factories.AddRange(tmp);
        }

        return this;
    }

    /// <summary>
    /// Every call appends a new factory without a duplicate check; add commands that repeat an item
    /// of a create command are removed later in RemoveAddPositionDuplicates.
    /// </summary>
    public void AddPosition(AddRetourePosition command, RetoureKey retoureKey, RetourePosKey newPositionId)
    {
        if (!_isDraderioUser)
        {
            return;
        }

        var positionCommandFactory = new DraderioReturnAddPositionCommandFactory(command, retoureKey, newPositionId);
        
        _factories.Add(positionCommandFactory);
    }

    public void AddChangePositionStatus(ChangeStatus command, StatusTyp statusTyp)
    {
        if (!_isDraderioUser)
        {
            return;
        }

        GetReturnItemUpdateCommandFactory(command)
            .AddUpdateCommand(statusTyp);
    }

    public void AddChangeAbholadresse(ChangeAbholadresse command)
    {
        if (!_isDraderioUser)
        {
            return;
        }

        GetReturnUpdateCommandFactory()
            .AddUpdateCommand(command);
    }

    public void AddChangeAnsprechpartner(ChangeAnsprechpartner command)
    {
        if (!_isDraderioUser)
        {
            return;
        }

        GetReturnUpdateCommandFactory()
            .AddUpdateCommand(command);
    }

    public void AddChangeWarenlager(ChangeWarenlager command)
    {
        if (!_isDraderioUser)
        {
            return;
        }

        // A move to a Draderio warehouse becomes a create command instead of a return update; any
        // other key type or warehouse goes to the update factory.
        if (command.WarenlagerId is RetoureWarenlagerKey key && key.IsDraderioWarehouse)
        {
            AddCreateCommand();
            return;
        }

        GetReturnUpdateCommandFactory()
            .AddUpdateCommand(command);
    }

    public void AddChangeGrund(ChangeGrund command)
    {
        if (!_isDraderioUser)
        {
            return;
        }

        GetReturnItemUpdateCommandFactory(command)
            .AddUpdateCommand(command);
    }

    public void AddChangeComment(ChangeComment command)
    {
        if (!_isDraderioUser)
        {
            return;
        }

        GetReturnUpdateCommandFactory()
            .AddUpdateCommand(command);
    }

    public void AddChangeAnzahl(ChangeAnzahl command, decimal anzahlAlt)
    {
        if (!_isDraderioUser)
        {
            return;
        }
        
        // A quantity of zero or less adds nothing; the old quantity is passed on with the command.
        if (command.Anzahl > 0)
        {
            GetReturnItemUpdateCommandFactory(command).AddUpdateCommand(command, anzahlAlt);
        }
    }

    public void AddRemovePosition(RemovePosition command)
    {
        if (!_isDraderioUser)
        {
            return;
        }

        // The returned factory is not used; the call itself registers the delete for this
        // position.
        GetReturnItemDeleteCommandFactory(command.RetourePositionId);
    }

    public void AddRemovePosition(IReadOnlyList<RetourePosKey> positions)
    {
        if (!_isDraderioUser)
        {
            return;
        }

        foreach (var position in positions)
        {
            GetReturnItemDeleteCommandFactory(position);
        }
    }

    public void AddChangePositionReasonComment(ChangePositionComment command)
    {
        if (!_isDraderioUser)
        {
            return;
        }

        GetReturnItemUpdateCommandFactory(command).AddUpdateCommand(command);
    }

    public void AddDeleteRetoure(DeleteRetoure command)
    {
        if (!_isDraderioUser)
        {
            return;
        }

        GetReturnDeleteCommandFactory()
            .AddDeleteCommand(command);
    }

    /// <summary>
    /// Each split appends its own factory, so two splits of the same position give two entries.
    /// </summary>
    public void AddSplit(
        RetourePosKey retourePosKey,
        RetourePosKey newRetourePosKey,
        decimal splittedAnzahl,
        decimal anzahlGebucht)
    {
        if (!_isDraderioUser)
        {
            return;
        }

        var splitCommand = new DraderioReturnSplitCommandFactory(retourePosKey, newRetourePosKey, splittedAnzahl, anzahlGebucht);
        _factories.Add(splitCommand);
    }

    public void AddMergeCommands(IEnumerable<CYLATRO.Wawi.FulfillmentNetwork.Core.Contracts.Shared.Return.DraderioRetoureMergeCommand> commands)
    {
        if (!_isDraderioUser)
        {
            return;
        }

        foreach (var mergeCommand in commands)
        {
            // Working copy, so keys handled in this run can be removed while the original sequence
            // is being iterated.
            var mergedKeys = mergeCommand.MergedRetourePosKeys.ToList();
            var newAnzahl = 0m;

            foreach (var commandMergedRetourePosKey in mergeCommand.MergedRetourePosKeys)
            {
                // merged item could have been created during the current command run (currently computed list of commands)
                // eg.: return-23 has 2 items added (10x -> item 28, 7x -> item 29). items can be now merged-but item 29 is currently only within the command list of return 23 (within current context).
                var newItemCommand = _factories
                    .FirstOrDefault(
                        f => f is DraderioReturnAddPositionCommandFactory factory &&
                        factory.NewPositionId == commandMergedRetourePosKey)
                    as DraderioReturnAddPositionCommandFactory;
                // newItemCommand available? -> remove it and its updates as items will just be merged
                if (newItemCommand != null)
                {
                    _factories.Remove(newItemCommand);

                    // ToList takes a snapshot first, because removing from _factories while
                    // enumerating it directly would throw.
                    foreach (var otherUpdateCommandToRemove in _factories
                        .OfType<DraderioReturnItemUpdateCommandFactory>()
                        .Where(f => f.RetourePosKey == commandMergedRetourePosKey)
                        .ToList())
                    {
                        _factories.Remove(otherUpdateCommandToRemove);
                    }
                    
                    mergedKeys.Remove(commandMergedRetourePosKey);
                    // Example: merging item 29 (added in this run with 7) gives newAnzahl 7 and
                    // leaves mergedKeys empty once 29 is removed.
                    newAnzahl += newItemCommand.Anzahl;
                }
            }

            // If any key was not added in this run, a merge factory is appended with only the
            // remaining keys and the command's own quantity, and newAnzahl is not used.
            if (mergedKeys.Any())
            {
                // merged keys that were not created within the current command list will be added as merge command
                _factories.Add(new DraderioReturnMergeCommandFactory(mergeCommand.ReturnItemKey, mergeCommand.Quantity, mergedKeys));
            }
            else
            {
                // all keys were removed -> as the "main item" is within the created command list (eg. 28 as in above example) - just update its quantity
                var updateCommand = new ChangeAnzahl(mergeCommand.RetoureId, mergeCommand.ReturnItemKey, newAnzahl);
                // Quantity update for the main item whose value is the sum of the removed
                // add-position quantities (7 in the example above), with 0 as the old quantity.
                GetReturnItemUpdateCommandFactory(updateCommand).AddUpdateCommand(updateCommand, 0);
            }
        }
    }

    /// <summary>
    /// Each call appends a new label factory; there is no lookup for an existing one.
    /// </summary>
    public void AddCreateLabel(RetoureKey retoureKey,
        RetoureEtikettKey retoureEtikettKey,
        string trackingId,
        string shippingMethodName,
        DateTime createdAt)
    {
        if (!_isDraderioUser)
        {
            return;
        }

        _factories.Add(new DraderioReturnAddLabelCommandFactory(retoureKey, retoureEtikettKey, trackingId, shippingMethodName,
            createdAt));
    }

    public void AddRemoveLabel(RetoureKey retoureKey, RetoureEtikettKey retoureEtikettKey)
    {
        if (!_isDraderioUser)
        {
            return;
        }

        // Appended without a check for a matching add-label factory in the same list.
        _factories.Add(new DraderioReturnLabelDeleteCommandFactory(retoureKey, retoureEtikettKey));
    }

    public void AddChangeArtikelZustand(ChangeArtikelZustand command)
    {
        if (!_isDraderioUser)
        {
            return;
        }

        GetReturnItemUpdateCommandFactory(command)
            .AddUpdateCommand(command);
    }

    /// <summary>
    /// Builds the command from the position's return and position ids; the user check happens in
    /// the overload it calls.
    /// </summary>
    public void AddChangeArtikelZustand(cylatroRmretourepos retourePos, ZustandKey zustand)
    {
        var command = new ChangeArtikelZustand(
            new RetoureKey(retourePos.kRMRetoure),
            new RetourePosKey(retourePos.kRMRetourePos),
            zustand);
        
        AddChangeArtikelZustand(command);
    }

    public void AddChangeArtikelZustandKommentar(ChangeArtikelZustandKommentar command)
    {
        if (!_isDraderioUser)
        {
            return;
        }

        GetReturnItemUpdateCommandFactory(command)
            .AddUpdateCommand(command);
    }

    /// <summary>
    /// Checks the flag itself before building the keys; the called overload checks it again.
    /// </summary>
    public void AddChangeArtikelZustandKommentar(cylatroRmretourepos retourePos, string kommentar)
    {
        if (!_isDraderioUser)
        {
            return;
        }
        
        var retoureKey = new RetoureKey(retourePos.kRMRetoure);
        var retourePosKey = new RetourePosKey(retourePos.kRMRetourePos);

        var command = new ChangeArtikelZustandKommentar(retoureKey,
            retourePosKey,
            kommentar);

        AddChangeArtikelZustandKommentar(command);
    }

    /// <summary>
    /// Compares by ReturnItemId only when both ids are non-blank; otherwise by position key, so "A"
    /// against a blank id falls back to the position keys.
    /// </summary>
    private bool ReturnItemKeysAreEqual(
        CYLATRO.Wawi.FulfillmentNetwork.Core.Contracts.Keys.DraderioReturnItemKey key1,
        CYLATRO.Wawi.FulfillmentNetwork.Core.Contracts.Keys.DraderioReturnItemKey key2)
    {
        if ((!string.IsNullOrWhiteSpace(key1.ReturnItemId)) && (!string.IsNullOrWhiteSpace(key2.ReturnItemId)))
        {
            return key1.ReturnItemId == key2.ReturnItemId;
        }

        return key1.RetourePosKey == key2.RetourePosKey;
    }

    private IReadOnlyList<CYLATRO.Wawi.FulfillmentNetwork.Core.Contracts.Shared.Return.DraderioRetoureServiceCommand> RemoveAddPositionDuplicates(
        IReadOnlyList<CYLATRO.Wawi.FulfillmentNetwork.Core.Contracts.Shared.Return.DraderioRetoureServiceCommand> input)
    {
        // Items of all create commands are searched, so an add command is dropped if its key
        // matches an item of any of them.
        var createRetoureCommands = input
            .OfType<CYLATRO.Wawi.FulfillmentNetwork.Core.Contracts.Shared.Return.DraderioCreatedRetoureCommand>()
            .ToList();

        var duplicateCommands = input
            .OfType<CYLATRO.Wawi.FulfillmentNetwork.Core.Contracts.Shared.Return.DraderioAddRetourePosCommand>()
            .ToList()
            .Where(cmd =>
                // find matching create command
                createRetoureCommands.Any(cr =>
                    // only duplicated are for identical draderio keys (for merged or split items those would be different)
                    cr.Items.Any(itm => ReturnItemKeysAreEqual(cmd.DraderioReturnItemKey, itm.DraderioReturnItemKey))));

        // Except uses set semantics, so besides removing the matches it also yields only the first
        // of any equal elements in input, keeping their order.
        return input.Except(duplicateCommands).ToList().AsReadOnly();
    }
    
    /// <summary>
    /// The single filtering stage applied to the flattened command list.
    /// </summary>
    private IReadOnlyList<CYLATRO.Wawi.FulfillmentNetwork.Core.Contracts.Shared.Return.DraderioRetoureServiceCommand> FilterCommands(
        IReadOnlyList<CYLATRO.Wawi.FulfillmentNetwork.Core.Contracts.Shared.Return.DraderioRetoureServiceCommand> input)
    {
        var filtered = RemoveAddPositionDuplicates(input);

        return filtered;
    }

    /// <summary>
    /// Each factory builds its commands from the bound return with the same fulfiller option; the
    /// list is materialized before filtering so Except and OfType run over a fixed sequence.
    /// </summary>
    public IReadOnlyList<CYLATRO.Wawi.FulfillmentNetwork.Core.Contracts.Shared.Return.DraderioRetoureServiceCommand> CreateDraderioRetoureCommands(
        bool asFulfiller)
    {
        return FilterCommands(_factories
            .SelectMany(f => f.Create(_retoure, new CreationOptions(asFulfiller)))
            .ToList());
    }
    
    /// <summary>
    /// Changed only in Complete's else branch, so it keeps its last value when factories are
    /// cleared.
    /// </summary>
    public bool IsDirectCall { get; private set; }
    /// <summary>
    /// Taken from the warehouse's fulfillment-warehouse flag in Complete, under the same condition
    /// as IsDirectCall.
    /// </summary>
    public bool IsMerchant { get; private set; }
}
