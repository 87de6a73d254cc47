using System;

namespace prireTec.BusinessLayer.Marktplatzverwaltung.ScxWichtigeEreignisse
{
    /// <summary>
    /// A row of the further channels' events list: an event a channel reported (SCX.tNotification), with the record it
    /// concerns (<see cref="EntityId"/>, by its kind), its shop and whether it was read.
    /// </summary>
    public class ScxWichtigesEreignisBase
    {
        public int Id { get; set; }

        public byte Typ { get; set; }

        public byte Severity { get; set; }

        public long EntityId { get; set; }

        public int ShopId { get; set; }

        public string Shopname { get; set; }

        public string Channel { get; set; }

        public string Referenz { get; set; }

        public string Meldung { get; set; }

        public DateTime ErstelltUtc { get; set; }

        public bool Gelesen { get; set; }
    }
}
