/*
 * Carries the data of a packing event in which a quantity of an article is added to an order. It
 * can also hold batch, best-before text, serial numbers and a package, plus the acting user and
 * workstation. The constructor stores each argument unchanged, and Deconstruct returns them in the
 * same order. The static members supply the version, noun, state and scope that the payload
 * contract requires for forming the topic.
 */
using System;
using System.Collections.Generic;

namespace CYLATRO.WMS.Events.Contracts.Packing
{
    public sealed record PackingPositionAddedPayload : IPackingEventPayload
    {
        public static TopicVersion Version => new(1);

        /// <summary>
        /// No argument is checked: nulls, empty strings and zero or negative quantities are stored
        /// as given.
        /// </summary>
        public PackingPositionAddedPayload(int OrderId, int ArticleId, decimal Quantity, string Batch, string BestBeforeDate, IReadOnlyList<string> SerialNumbers, string PackageId, int? UserId, string Workstation)
        {
            this.OrderId = OrderId;
            this.ArticleId = ArticleId;
            this.Quantity = Quantity;
            this.Batch = Batch;
            this.BestBeforeDate = BestBeforeDate;
            // Stores the caller's list reference, so the record's generated equality compares this
            // member by reference, not by its contents.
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

        public static TopicState State => TopicSegments.States.Added;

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
