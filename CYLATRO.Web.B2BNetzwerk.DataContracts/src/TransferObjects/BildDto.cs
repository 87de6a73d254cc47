/*
 * Data contract built on TransferObjectBase that pairs a BildKey with two byte arrays, Bild and
 * Vorschaubild, each with its own size, width and height fields, plus a Quelle string, a Hash
 * string and the Erstellt and Aenderung timestamps.
 */
using System;
using System.Runtime.Serialization;
using CYLATRO.Shared.TransferObject;
using CYLATRO.Web.B2BNetzwerk.DataContracts.Keys;

namespace CYLATRO.Web.B2BNetzwerk.DataContracts.TransferObjects
{
    [DataContract]
    public class BildDto : TransferObjectBase
    {
        [DataMember]
        public BildKey BildKey { get; set; }

        [DataMember]
        public string Quelle { get; set; }

        /// <summary>
        /// Serialized inline with the rest of the contract, so message size grows with the length
        /// of this array.
        /// </summary>
        [DataMember]
        public byte[] Bild { get; set; }

        [DataMember]
        public int Dateigroesse { get; set; }

        [DataMember]
        public int Breite { get; set; }

        [DataMember]
        public int Hoehe { get; set; }

        [DataMember]
        public string Hash { get; set; }

        [DataMember]
        public byte[] Vorschaubild { get; set; }

        [DataMember]
        public int VorschauDateigroesse { get; set; }

        [DataMember]
        public int VorschauBreite { get; set; }

        [DataMember]
        public int VorschauHoehe { get; set; }

        [DataMember]
        public DateTime Erstellt { get; set; }

        [DataMember]
        public DateTime Aenderung { get; set; }
    }
}
