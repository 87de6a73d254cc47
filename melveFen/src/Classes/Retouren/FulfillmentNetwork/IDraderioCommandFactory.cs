/*
 * Defines the contract that every Draderio return command factory implements, the options passed
 * to it, and helpers that match pending item update factories to a return position.
 */
using prireTec.classes.solsaTec;
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Wawi.FulfillmentNetwork.Core.Contracts.Shared.Return;
using CYLATRO.Wawi.Retouren.Contracts.Commands;

namespace melveFen.Classes.Retouren.FulfillmentNetwork;

internal interface IDraderioCommandFactory
{
    List<DraderioRetoureServiceCommand> Create(cylatroRmretoure retoure, CreationOptions creationOptions);
}

/// <summary>
/// The flag is fixed at construction and passed into every Create call.
/// </summary>
public class CreationOptions
{
    public bool AsFulfiller { get; }

    public CreationOptions(bool asFulfiller)
    {
        AsFulfiller = asFulfiller;
    }
}

internal static class IDraderioCommandFactoryExtensions
{
    /// <summary>
    /// Only a DraderioReturnItemUpdateCommandFactory can match, and any other factory returns
    /// false. The test compares the factory's RetourePosKey, which only its position-key
    /// constructor sets.
    /// </summary>
    public static bool IsCommandFor(this IDraderioCommandFactory factory, ChangePositionCommand changePositionCommand)
    {
        if (factory is not DraderioReturnItemUpdateCommandFactory updateFactory)
        {
            return false;
        }
        
        return updateFactory.RetourePosKey == changePositionCommand.RetourePositionId;
    }

    /// <summary>
    /// Same test as above, with a bare position key instead of a position command.
    /// </summary>
    public static bool IsCommandFor(this IDraderioCommandFactory factory, RetourePosKey retourePosKey)
    {
        if (factory is not DraderioReturnItemUpdateCommandFactory updateFactory)
        {
            return false;
        }
        
        return updateFactory.RetourePosKey == retourePosKey;
    }
}
