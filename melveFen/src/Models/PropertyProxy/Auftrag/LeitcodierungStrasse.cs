/*
 * Exposes the street part of an address check result as read-only display values. It covers the
 * normalized forms, the raw and assembled variants, and match outcomes, all read from a result
 * handed in by its creator.
 */
using prireTec.classes.solsaTec.Verkauf;
using System.ComponentModel;
using CYLATRO.Framework.Core.Tools.Attributes;
using CYLATRO.Wawi.Leitcode.Core.Contracts;

namespace melveFen.Models.PropertyProxy.Auftrag
{
    public class LeitcodierungStrasse : PropertyProxyBaseClass<cylatroAuftragadresse>
    {
        /// <summary>
        /// With no result given, every string property here returns null and both match properties
        /// return their enum default.
        /// </summary>
        public LeitcodierungStrasse()
        {
            _proxyObject = new cylatroAuftragadresse();
        }

        private readonly ILeitcodeResult _leitcodeResult;

        /// <summary>
        /// The result may be null, as after a failed check in LeitcodierungDhl, so each property
        /// reads it through null-conditionals.
        /// </summary>
        public LeitcodierungStrasse(cylatroAuftragadresse proxyObject, ILeitcodeResult leitcodeResult)
        {
            _proxyObject = proxyObject;
            _leitcodeResult = leitcodeResult;
        }

        [Visible(VisibleAttributeModes.Edit | VisibleAttributeModes.Readonly)]
        [DisplayName("Normalisierte Straße")]
        public string NormalizedStreet => _leitcodeResult?.Strasse?.NormalizedStreet;

        [Visible(VisibleAttributeModes.Edit | VisibleAttributeModes.Readonly)]
        [DisplayName("Normalisierte Hausnummer")]
        public string NormalizedNumber => _leitcodeResult?.Strasse?.NormalizedNumber;

        [Visible(VisibleAttributeModes.Edit | VisibleAttributeModes.Readonly)]
        [DisplayName("Postfix")]
        public string RawPostfix => _leitcodeResult?.Strasse?.RawPostfix;

        [Visible(VisibleAttributeModes.Edit | VisibleAttributeModes.Readonly)]
        [DisplayName("Gefundene Straße")]
        public string FoundStreet => _leitcodeResult?.Strasse?.FoundStreet;

        [Visible(VisibleAttributeModes.Edit | VisibleAttributeModes.Readonly)]
        [DisplayName("Zusammengesetzte Straße")]
        public string AssembledStreet => _leitcodeResult?.Strasse?.AssembledStreet;

        [Visible(VisibleAttributeModes.Edit | VisibleAttributeModes.Readonly)]
        [DisplayName("Übereinstimmung Straße")]
        public StringMatchType MatchType => _leitcodeResult?.Strasse?.MatchType ?? default;

        [Visible(VisibleAttributeModes.Edit | VisibleAttributeModes.Readonly)]
        [DisplayName("Übereinstimmung Hausnummer")]
        public HouseNumberMatchType NumberMatchType => _leitcodeResult?.Strasse?.NumberMatchType ?? default;
    }
}
