using System.Collections.Generic;
using CYLATRO.Data.Contracts.Keys;

namespace CYLATRO.Wawi.Abrechnung.Core.Contracts
{
    /// <summary>
    /// The fulfiller's billings of its merchants: completing a billing into an order, its storage costs, and deleting
    /// billings, their order, positions and itemised entries (001 Forms/TorveTo's billing views).
    /// </summary>
    public interface IBillingService
    {
        void DeleteBilling(BillingKey billingKey);

        void CalculateStorageCosts(IEnumerable<BillingKey> billingKeys);

        /// <summary>Completes the billing into an order for its customer (storage costs calculated again first if asked).</summary>
        CompleteBillingResult CompleteBilling(BillingKey billingKey, bool recalculateStorageCost);

        /// <summary>Deletes the order a completed billing made, unless it is invoiced; the billing is open again.</summary>
        BillingOrder DeleteBillingOrder(BillingKey billingKey);

        void DeleteBillingPos(List<AbrechnungPositionKey> positionKeys);

        void DeleteBillingPosItemized(List<AbrechnungEinzelnachweisKey> einzelnachweisKeys);

        /// <summary>Writes what a workflow collected on the object into the active billing of its fulfilment customer.</summary>
        void AddBillingPos(IDispatchableBillingObjekt billingObjekt, FirmaKey firmaKey);
    }
}
