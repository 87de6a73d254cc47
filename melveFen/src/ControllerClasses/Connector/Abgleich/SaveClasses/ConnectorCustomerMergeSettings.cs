/*
 * Copies the customer merge options from GlobalOptions once, at construction; later option changes
 * do not reach an existing instance, and the private setters keep the copy fixed.
 */
using prireTec.classes;

namespace melveFen.ControllerClasses.Connector.Abgleich.SaveClasses
{
    public class ConnectorCustomerMergeSettings
    {
        public ConnectorCustomerMergeSettings()
        {
            this.EMail = GlobalOptions.KundenMergeEMail;
            this.Firma = GlobalOptions.KundenMergeFirma;
            this.Name = GlobalOptions.KundenMergeName;
            this.PLZ = GlobalOptions.KundenMergePLZ;
            this.Straße = GlobalOptions.KundenMergeStraße;
        }

        public bool EMail { get; private set; }

        public bool Firma { get; private set; }

        public bool Name { get; private set; }

        public bool PLZ { get; private set; }

        public bool Straße { get; private set; }

        /// <summary>
        /// True when at least one merge criterion is enabled.
        /// </summary>
        public bool Any { get { return EMail || Firma || Name || PLZ || Straße; } }
    }
}
