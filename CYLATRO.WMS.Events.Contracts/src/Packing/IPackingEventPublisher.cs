/*
 * Declares the calls a packing workflow makes to announce changes to orders, positions, packages,
 * weights, shipping methods and packaging material. Each call takes only domain identifiers and
 * values. SuppressEvents opens a scope around a group of such calls.
 */
using System;
using System.Collections.Generic;

namespace CYLATRO.WMS.Events.Contracts.Packing
{
    public interface IPackingEventPublisher
    {
        /// <summary>
        /// Returns an IDisposable, so the caller controls how long suppression lasts, typically
        /// with a using block.
        /// </summary>
        public IDisposable SuppressEvents();

        public void RaiseOrderStarted(int pickListId, int orderId);

        public void RaiseOrderBooked(int orderId, int deliveryNoteId);

        public void RaiseOrderBookedPartially(int orderId, int deliveryNoteId);

        /// <summary>
        /// Batch and bestBeforeDate default to empty strings, while serialNumbers and packageId
        /// default to null, so a caller that omits them supplies those values.
        /// </summary>
        public void RaisePositionAdded(int orderId, int articleId, decimal quantity, string batch = "", string bestBeforeDate = "", IReadOnlyList<string> serialNumbers = null, string packageId = null);
        
        public void RaisePositionRemoved(int orderId, int articleId, decimal quantity, string batch = "", string bestBeforeDate = "", IReadOnlyList<string> serialNumbers = null, string packageId = null);
        
        public void RaiseWeightUpdated(int orderId, string packageId, decimal weight);
        
        public void RaisePackageCreated(int orderId, string packageId, int shippingMethodId);
        
        public void RaisePackageIdCreated(int orderId, string packageId, int shippingMethodId);
        
        public void RaisePackageRemoved(int orderId, string packageId, int shippingMethodId);
        
        public void RaiseShippingMethodUpdated(int orderId, int shippingMethodId);
        
        public void RaisePackagingMaterialAdded(int orderId, int materialArticleId, string packageId);

        public void RaisePackagingMaterialRemoved(int orderId, int materialArticleId, string packageId);
    }
}
