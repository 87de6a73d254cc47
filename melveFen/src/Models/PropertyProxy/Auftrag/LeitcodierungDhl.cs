/*
 * Checks an order address once, at construction, and exposes the outcome as read-only display
 * values. The street and place details come from LeitcodierungStrasse and LeitcodierungOrt
 * wrappers, which share this object's address and stored result.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using CYLATRO.Framework.Core.Tools.Attributes;
using CYLATRO.Wawi.Leitcode.Core.Contracts;
using prireTec.classes.solsaTec.Verkauf;

namespace melveFen.Models.PropertyProxy.Auftrag
{
    public class LeitcodierungDhl : PropertyProxyBaseClass<cylatroAuftragadresse>
    {
        public LeitcodierungDhl()
        {
            _proxyObject = new cylatroAuftragadresse();
            CheckAddress();
        }

        /// <summary>
        /// Street, place, postal code and ISO code are read only here, so later edits to the
        /// address do not change the stored result.
        /// </summary>
        public LeitcodierungDhl(cylatroAuftragadresse proxyObject)
        {
            _proxyObject = proxyObject;
            CheckAddress();
        }

        private ILeitcodeResult _leitcodeResult;

        [Visible(VisibleAttributeModes.Edit | VisibleAttributeModes.Readonly)]
        [DisplayName("Leitcodierung möglich")]
        public LeitcodeResultType LeitcodeResultType => _leitcodeResult?.ResultType ?? default;

        [Visible(VisibleAttributeModes.Edit | VisibleAttributeModes.Readonly)]
        [DisplayName("Straße")]
        public LeitcodierungStrasse Strasse => new LeitcodierungStrasse(_proxyObject, _leitcodeResult);

        [Visible(VisibleAttributeModes.Edit | VisibleAttributeModes.Readonly)]
        [DisplayName("Ort")]
        public LeitcodierungOrt Ort => new LeitcodierungOrt(_proxyObject, _leitcodeResult);

        private void CheckAddress()
        {
            if (_leitcodeResult is not null)
            {
                return;
            }

            var strasse = _proxyObject.cStrasse;
            var ort = _proxyObject.cOrt;
            var plz = _proxyObject.cPLZ;
            var iso = _proxyObject.cISO;

            // Any exception is only traced, and the result stays null. All properties then fall
            // back to null or the enum default.
            try
            {
                var leitcodeRequest = new LeitcodeRequest(plz, strasse, ort, iso);
                _leitcodeResult = Leitcode.LeitcodeService.CheckAddress(leitcodeRequest);
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }
        }
    }
}
