/*
 * Collects acknowledgements that pair host keys with endpoint ids, grouped by entity type, plus a
 * checksum list that is only initialised here and never filled by this class.
 */
using System.Collections.Generic;
using prireTec.classes.ConnectorClasses;
using prireTec.classes.ConnectorClasses.Interfaces;

namespace melveFen.ControllerClasses.Connector.Abgleich.SaveClasses
{
    public class AckData
    {
        public AckData()
        {
            this.Data = new Dictionary<EntityType, List<Identity>>();
            this.Checksums = new List<IChecksum>();
        }

        public Dictionary<EntityType, List<Identity>> Data { get; set; }

        public List<IChecksum> Checksums { get; set; }

        /// <summary>
        /// Creates the list for an entity type on first use; identities are appended without
        /// checking for duplicates.
        /// </summary>
        public void Add(EntityType entityType, int hostId, string endpointId)
        {
            if (!this.Data.ContainsKey(entityType))
            {
                this.Data.Add(entityType, new List<Identity>());
            }

            this.Data[entityType].Add(new Identity(hostId, endpointId));
        }
    }
}
