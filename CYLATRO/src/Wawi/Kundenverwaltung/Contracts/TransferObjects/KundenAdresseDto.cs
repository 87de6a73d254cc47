/*
 * Customer address transfer object: a typed address plus its address key, owning customer key and
 * default-address flag, each marked as a data member for serialization.
 */
using System.Runtime.Serialization;
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Wawi.Editors.Core.Contracts.TransferObjects;

namespace CYLATRO.Wawi.Kundenverwaltung.Contracts.TransferObjects
{
    [DataContract]
    public class KundenAdresseDto : TypisierteAdresseDto, IKundenAdresse
    {
        /// <inheritdoc cref="IKundenAdresse.AdresseKey" />
        [DataMember]
        public AdresseKey AdresseKey { get; set; }

        /// <inheritdoc cref="IKundenAdresse.KundeKey" />
        [DataMember]
        public KundeKey KundeKey { get; set; }

        /// <inheritdoc cref="IKundenAdresse.IstStandardAdresse" />
        [DataMember]
        public bool IstStandardAdresse { get; set; }

        /// <summary>
        /// Copies the base address fields through base.ApplyProperties, then the three
        /// customer-specific values from src, so afterwards this object mirrors src in all of them.
        /// </summary>
        public void ApplyProperties(IKundenAdresse src)
        {
            base.ApplyProperties(src);
            AdresseKey = src.AdresseKey;
            KundeKey = src.KundeKey;
            IstStandardAdresse = src.IstStandardAdresse;
        }
    }
}
