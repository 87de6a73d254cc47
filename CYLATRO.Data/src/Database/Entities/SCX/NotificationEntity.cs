using System;
using System.Collections.Generic;
using CYLATRO.Database.Repositories.SCX;

namespace CYLATRO.Database.Entities.SCX
{
    /// <summary>
    /// A further channel's event as SCX.tNotification keeps it (in no file, written from the SCX address update that writes
    /// it): its severity and kind, the SCX event it is about, the shop, the reference shown, and its details.
    /// </summary>
    public class NotificationEntity
    {
        public byte Severity { get; set; }

        public DateTime CreationDate { get; set; }

        public string EventId { get; set; }

        public int ShopId { get; set; }

        public string Reference { get; set; }

        public byte Type { get; set; }

        public bool Gelesen { get; set; }

        public List<NotificationDetailEntity> DetailEntities { get; set; } = new List<NotificationDetailEntity>();
    }
}
