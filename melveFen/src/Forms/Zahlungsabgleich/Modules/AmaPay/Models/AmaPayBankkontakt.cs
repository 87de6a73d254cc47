namespace melveFen.Forms.Zahlungsabgleich.Modules.AmaPay.Models
{
    using System;

    using melveFen.Forms.Zahlungsabgleich.Interfaces;

    using Newtonsoft.Json;

    /// <summary>
    /// Serialisierbare Bankkontaktdaten für Amazon Pay
    /// </summary>
    [JsonObject(MemberSerialization.OptIn)]
    public class AmaPayBankkontakt : IZahlungsabgleichBankkontakt
    {
        /// <summary>
        /// With OptIn serialization, only members marked JsonProperty are written. These backing
        /// fields are never serialized directly.
        /// </summary>
        private string bezeichnung;
        private string beschreibung;
        private string awsAccessKey;
        private string sellerId;

        public AmaPayBankkontakt()
        {
            // New contacts start with the name "Amazon" until a caller sets another.
            this.bezeichnung = "Amazon";
        }

        /// <summary>
        /// Copy constructor. It copies the four serialized values, and a null source throws
        /// ArgumentNullException.
        /// </summary>
        public AmaPayBankkontakt(AmaPayBankkontakt other)
        {
            // Set before the null check, so the default name is in place even though the
            // constructor may throw.
            this.bezeichnung = "Amazon";
            if (other == null)
            {
                throw new ArgumentNullException(nameof(other));
            }

            // Copies through the properties, so a null Bezeichnung in the source overwrites the
            // default "Amazon".
            this.Bezeichnung = other.Bezeichnung;
            this.Beschreibung = other.Beschreibung;
            this.AWSAccessKey = other.AWSAccessKey;
            this.SellerId = other.SellerId;
        }

        /// <summary>
        /// Ruft die Bezeichnung ab oder legt diese fest
        /// </summary>
        [JsonProperty]
        public string Bezeichnung
        {
            get => this.bezeichnung;
            set => this.bezeichnung = value;
        }

        /// <summary>
        /// Ruft die Beschreibung des Bankkontakts ab oder legt diese fest
        /// </summary>
        [JsonProperty]
        public string Beschreibung
        {
            get => this.beschreibung;
            set => this.beschreibung = value;
        }

        /// <summary>
        /// Ruft die AWS Access Key ID ab oder legt diese fest
        /// </summary>
        [JsonProperty]
        public string AWSAccessKey
        {
            get => this.awsAccessKey;
            set => this.awsAccessKey = value;
        }

        /// <summary>
        /// Ruft die seller id ab oder legt diese fest
        /// </summary>
        [JsonProperty]
        public string SellerId
        {
            get => this.sellerId;
            set => this.sellerId = value;
        }
    }

}
