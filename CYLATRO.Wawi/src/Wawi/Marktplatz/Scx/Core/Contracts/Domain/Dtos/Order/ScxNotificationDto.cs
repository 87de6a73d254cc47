using System;
using System.Collections.Generic;
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Wawi.Marketplace.Scx.Core.Contracts.Domain.Enums;

namespace CYLATRO.Wawi.Marktplatz.Scx.Core.Contracts.Domain.Dtos.Order
{
    /// <summary>
    /// A notice of the further channels (SCX.tNotification) that an SCX event service writes (in no file, written from the
    /// cancellation that writes it): what it is about, for which shop, and its messages.
    /// </summary>
    public class ScxNotificationDto
    {
        public ScxNotificationSeverity Severity { get; set; }

        public ScxNotificationType Type { get; set; }

        public DateTime CreationDate { get; set; }

        /// <summary>The SCX event the notice is about; a known event gets no second notice.</summary>
        public string EventId { get; set; }

        public ShopKey ShopKey { get; set; }

        public string Reference { get; set; }

        /// <summary>The Wawi's record the notice is about (SCX.tNotification.kEntity), if any.</summary>
        public int? ReferenceId { get; set; }

        public string OrderCancellationRequestId { get; set; }

        public List<ScxNotificationDetailDto> DetailEntities { get; set; } = new List<ScxNotificationDetailDto>();
    }
}
