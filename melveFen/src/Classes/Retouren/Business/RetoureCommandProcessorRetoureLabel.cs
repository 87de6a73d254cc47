/*
 * Wraps a label record for one existing return, either around a record passed in or around a new
 * record built from shipping method, tracking code and time and stamped with the logged-in user.
 * Properties read through to the record, Save and Delete delegate to it, and Save refreshes the
 * cached key.
 */
using System;
using prireTec;
using prireTec.classes.solsaTec;
using CYLATRO.Data.Contracts.Keys;

namespace melveFen.Classes.Retouren.Business;

public class RetoureCommandProcessorRetoureLabel : IRetoureLabel
{
    private readonly cylatroRmretourenetikett _retourenEtikett;
    private RetoureEtikettKey _id;

    public static RetoureCommandProcessorRetoureLabel Create(RetoureKey retoureId,
        cylatroRmretourenetikett retourenEtikett)
    {
        return new RetoureCommandProcessorRetoureLabel(retoureId, retourenEtikett);
    }

    private RetoureCommandProcessorRetoureLabel(RetoureKey retoureId, cylatroRmretourenetikett retourenEtikett)
    {
        // Both constructors reject the New and Empty keys, so a label can only be attached to a
        // return that already has a real key.
        if (retoureId == RetoureKey.New || retoureId == RetoureKey.Empty)
        {
            throw new ArgumentException("retoure must have a valid id");
        }

        RetoureId = retoureId;
        _retourenEtikett = retourenEtikett;
    }

    private RetoureCommandProcessorRetoureLabel(RetoureKey retoureId, string shippingMethod, string trackingId,
        DateTime createdAt)
    {
        if (retoureId == RetoureKey.New || retoureId == RetoureKey.Empty)
        {
            throw new ArgumentException("retoure must have a valid id");
        }

        RetoureId = retoureId;
        _retourenEtikett = new cylatroRmretourenetikett
        {
            kRMRetoure = retoureId.kRmRetoure,
            cVersandArtManuell = shippingMethod,
            cIdentCode = trackingId,
            dErstellt = createdAt,
            kBenutzer = BenutzerManager.Current.kAngemeldeterBenutzer
        };
    }


    public static RetoureCommandProcessorRetoureLabel CreateNew(RetoureKey retoureId, string shippingMethod,
        string trackingId, DateTime createdAt)
    {
        return new RetoureCommandProcessorRetoureLabel(retoureId, shippingMethod, trackingId, createdAt);
    }

    public cylatroRmretourenetikett CylatroRetourenEtikett => _retourenEtikett;

    public DateTime CreatedAt => _retourenEtikett.dErstellt;
    public RetoureKey RetoureId { get; private set; }

    public RetoureEtikettKey Id
    {
        get
        {
            // The key is computed once and cached; a record id of zero or less, as on an unsaved
            // record, yields key -1, which stays cached until Save replaces it.
            _id ??= _retourenEtikett.kRMRetourenEtikett <= 0
                ? new RetoureEtikettKey(-1)
                : new RetoureEtikettKey(_retourenEtikett.kRMRetourenEtikett);

            return _id;
        }
    }

    public string TrackingId => _retourenEtikett.cIdentCode;
    public string ShippingMethodName => _retourenEtikett.cVersandArtManuell;

    public void Delete()
    {
        _retourenEtikett.Delete();
    }

    public void Save()
    {
        _retourenEtikett.Save();
        // Rebuilding the key after saving picks up the id the record holds after Save, replacing
        // any cached -1.
        _id = new RetoureEtikettKey(_retourenEtikett.kRMRetourenEtikett);
    }
}
