/*
 * Has the same shape as the added-position payload but describes a quantity of an article taken
 * out of an order. It carries the same optional batch, best-before, serial-number and package
 * details and the acting user and workstation. Only the static State differs, which selects the
 * removed topic instead of the added one.
 */
using System;
using System.Collections.Generic;

namespace CYLATRO.WMS.Events.Contracts.Packing
{
    /// <summary>
    /// Its members match the added payload one for one, but record equality also compares the
    /// runtime type, so an added and a removed payload with identical values are never equal.
    /// </summary>
    public sealed record PackingPositionRemovedPayload : IPackingEventPayload
    {
        public static TopicVersion Version => new(1);

        public PackingPositionRemovedPayload(int OrderId, int ArticleId, decimal Quantity, string Batch, string BestBeforeDate, IReadOnlyList<string> SerialNumbers, string PackageId, int? UserId, string Workstation)
        {
            this.OrderId = OrderId;
            this.ArticleId = ArticleId;
            this.Quantity = Quantity;
            this.Batch = Batch;
            this.BestBeforeDate = BestBeforeDate;
            this.SerialNumbers = SerialNumbers;
            this.PackageId = PackageId;
            this.UserId = UserId;
            this.Workstation = Workstation;
        }

        public int OrderId { get; init; }

        public int ArticleId { get; init; }

        public decimal Quantity { get; init; }

        public string Batch { get; init; }

        public string BestBeforeDate { get; init; }

        public IReadOnlyList<string> SerialNumbers { get; init; }

        public string PackageId { get; init; }

        public int? UserId { get; init; }

        public string Workstation { get; init; }

        public static TopicNoun Noun => TopicSegments.Nouns.Position;

        /// <summary>
        /// This Removed state is the only member that separates this payload's topic from the
        /// added-position topic.
        /// </summary>
        public static TopicState State => TopicSegments.States.Removed;

        public static WmsEventScope Scope => WmsEventScope.CloudPublic;

        public void Deconstruct(out int OrderId, out int ArticleId, out decimal Quantity, out string Batch, out string BestBeforeDate, out IReadOnlyList<string> SerialNumbers, out string PackageId, out int? UserId, out string Workstation)
        {
            OrderId = this.OrderId;
            ArticleId = this.ArticleId;
            Quantity = this.Quantity;
            Batch = this.Batch;
            BestBeforeDate = this.BestBeforeDate;
            SerialNumbers = this.SerialNumbers;
            PackageId = this.PackageId;
            UserId = this.UserId;
            Workstation = this.Workstation;
        }
    }
}
