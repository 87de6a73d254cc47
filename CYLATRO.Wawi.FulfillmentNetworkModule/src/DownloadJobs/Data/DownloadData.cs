/*
 * Abstract base for download records read from JSON, where only properties marked with
 * JsonProperty are mapped. The date is kept as a DateTime and crosses the JSON boundary as a
 * Windows file time. Each subclass supplies its own signature string.
 */
using System;

using CYLATRO.Domain.Contracts;

using Newtonsoft.Json;

namespace CYLATRO.Wawi.FulfillmentNetworkModule.DownloadJobs.Data
{
    /// <summary>
    /// The JSON deserialized download data
    /// </summary>
    [JsonObject(MemberSerialization.OptIn)]
    public abstract class DownloadData : IIdentifiable
    {
        /// <summary>
        /// Public standard constructor
        /// </summary>
        public DownloadData() 
        {
            // Id starts as this instance's hash code and stays so unless the JSON carries dwn_OID,
            // which overwrites it.
            this.Id = this.GetHashCode();
        }

        public abstract string BuildSignature();

        /// <summary>
        /// The CYLATRO unique identifier for a single download
        /// </summary>
        [JsonProperty("dwn_OID")]
        public int Id
        {
            get;
            set;
        }

        [JsonProperty("date")]
        public long DateLong
        {
            get
            {
                // DateProperty must be set before serializing, because a default DateTime lies
                // before the file-time range and ToFileTimeUtc throws.
                return this.DateProperty.ToFileTimeUtc();
            }
            set
            {
                this.DateProperty = DateTime.FromFileTimeUtc(value);
            }
        }

        [JsonIgnore]
        public DateTime DateProperty
        {
            get;
            set;
        }

        [JsonProperty("reason")]
        public string Reason
        {
            get;
            set;
        }
    }
}
