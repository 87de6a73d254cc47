/*
 * Exposes the place part of an address check result as read-only display values, using only the
 * result handed in by its creator.
 */
using prireTec.classes.solsaTec.Verkauf;
using System.ComponentModel;
using CYLATRO.Framework.Core.Tools.Attributes;
using CYLATRO.Wawi.Leitcode.Core.Contracts;

namespace melveFen.Models.PropertyProxy.Auftrag
{
    public class LeitcodierungOrt : PropertyProxyBaseClass<cylatroAuftragadresse>
    {
        /// <summary>
        /// Without a result, all three properties return null or the default match type.
        /// </summary>
        public LeitcodierungOrt()
        {
            _proxyObject = new cylatroAuftragadresse();
        }

        private readonly ILeitcodeResult _leitcodeResult;

        /// <summary>
        /// The result may be null, for example after a failed check. The null-conditional reads
        /// below then yield null instead of throwing.
        /// </summary>
        public LeitcodierungOrt(cylatroAuftragadresse proxyObject, ILeitcodeResult leitcodeResult)
        {
            _proxyObject = proxyObject;
            _leitcodeResult = leitcodeResult;
        }

        [Visible(VisibleAttributeModes.Edit | VisibleAttributeModes.Readonly)]
        [DisplayName("Normalisierter Ort")]
        public string NormalizedOrt => _leitcodeResult?.Ort?.Normalized;

        [Visible(VisibleAttributeModes.Edit | VisibleAttributeModes.Readonly)]
        [DisplayName("Gefundener Ort")]
        public string FoundOrt => _leitcodeResult?.Ort?.Found;

        [Visible(VisibleAttributeModes.Edit | VisibleAttributeModes.Readonly)]
        [DisplayName("Übereinstimmung Ort")]
        public StringMatchType MatchType => _leitcodeResult?.Ort?.MatchType ?? default;
    }
}
