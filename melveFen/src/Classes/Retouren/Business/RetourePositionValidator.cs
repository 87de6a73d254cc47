/*
 * Checks whether an item may be added to a return and throws a specific exception at the first
 * rule it breaks. Partial-quantity articles are always rejected. For fulfiller or merchant logins
 * on a fulfillment warehouse, and for fulfillers whose customer has a supplier set, the return
 * reason must have a positive Draderio code, and in the supplier case a given condition must too.
 * Finally, a fulfiller returning to a non-fulfillment warehouse must pass
 * ReturnService.CanAddPositionToReturn.
 */
using System;
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Wawi.FulfillmentNetwork.Core.Contracts;
using CYLATRO.Wawi.FulfillmentNetwork.Core.Contracts.Draderio;
using CYLATRO.Wawi.FulfillmentNetwork.Core.Contracts.Draderio.Shared;
using CYLATRO.Wawi.Retouren.Contracts;
using prireTec.classes.solsaTec;

namespace melveFen.Classes.Retouren.Business;

internal static class RetourePositionValidator
{
    /// <summary>
    /// Returns normally only if no check throws; the earlier warehouse check uses the warehouseKey
    /// passed in, while the last check uses the return's own warehouse.
    /// </summary>
    public static void ValidateAndThrow(cylatroRmretoure rmretoure, ArtikelKey artikelKey, RueckgabegrundKey rueckgabegrundKey, ZustandKey posZustand, WarenlagerKey warenlagerKey)
    {
        var artikel = new jallaZa(artikelKey.kArtikel);
        if (artikel.IstTeilmengenArtikel)
        {
            throw new UnsupportedProductException();
        }

        if ((Login.IsFulfiller || Login.IsMerchant)
            && new cylatroWarenlager(warenlagerKey.kWarenlager).IstCylatroFulfillmentLager)
        {
            var unmappedReturnReason = IsUnmappedReson(rueckgabegrundKey);
            if (unmappedReturnReason.Item1)
            {
                throw new ReturnItemWithoutDraderioReasonMappingException(unmappedReturnReason.Item2);
            }
        }

        // A fulfiller who already passed the warehouse branch gets the same reason check again
        // here, with the same result.
        if (Login.IsFulfiller && new cylatroKunde(rmretoure.kKunde).Fulfillereinstellungen.kLieferant > 0)
        {
            var unmappedReturnReason = IsUnmappedReson(rueckgabegrundKey);
            if (unmappedReturnReason.Item1)
            {
                throw new ReturnItemWithoutDraderioReasonMappingException(unmappedReturnReason.Item2);
            }

            // An empty condition key skips the condition check, so a position without a condition
            // is accepted.
            if (posZustand != ZustandKey.Empty)
            {
                var unmappedConditionResult = IsUnmappedCondition(posZustand);
                if (unmappedConditionResult.Item1)
                {
                    throw new ReturnItemWithoutDraderioConditionMappingException(unmappedConditionResult.Item2);
                }
            }
        }

        if (Login.IsFulfiller && !rmretoure.Warenlager.IstCylatroFulfillmentLager && !ReturnService.CanAddPositionToReturn(new KundeKey(rmretoure.kKunde), artikelKey))
        {
            var customer = new cylatroKunde(rmretoure.kKunde);
            throw new InvalidDraderioReturnItemException(customer.cKundenNr, artikel.cArtNr);
        }
    }

    /// <summary>
    /// Returns true with the reason's DisplayValue when its DraderioCode is zero or negative, so
    /// the exception can name the reason; otherwise false and an empty string.
    /// </summary>
    static Tuple<bool, string> IsUnmappedReson(RueckgabegrundKey rueckgabegrundKey)
    {
        var reason = new cylatroRmgrund(rueckgabegrundKey.kRmGrund);

        if (reason.DraderioCode <= 0)
        {
            return new Tuple<bool, string>(true, reason.DisplayValue);
        }

        return new Tuple<bool, string>(false, string.Empty);
    }
    /// <summary>
    /// Same test for a condition, using its nDRADERIOCode and DisplayValue.
    /// </summary>
    static Tuple<bool, string> IsUnmappedCondition(ZustandKey zustandKey)
    {
        var condition = new cylatroZustand(zustandKey.kZustand);

        if (condition.nDRADERIOCode <= 0)
        {
            return new Tuple<bool, string>(true, condition.DisplayValue);
        }

        return new Tuple<bool, string>(false, string.Empty);
    }
}
