/*
 * Thin domain-layer pass-through for an article's Vorgabe in one warehouse. Each of the four
 * methods hands its arguments unchanged to the injected mobile Vorgabe data gateway and returns
 * whatever that gateway returns. The class does no validation or caching and keeps no state
 * besides the gateway reference. Reading, changing the Lagerbereich or Lagerplatz, and deleting
 * are independent calls, and the class imposes no order between them.
 */
using CYLATRO.Data.Contracts.Gateways.WMS.Mobile;
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Data.Contracts.TransferObjects.WMS.Mobile.Vorgabe;
using CYLATRO.Data.Contracts.TransferObjects.WMS.Mobile.WarenLagerBereich;
using CYLATRO.Data.Contracts.TransferObjects.WMS.Mobile.WarenLagerPlatz;
using CYLATRO.Domain.Contracts.Services.WMS.Mobile;
using CYLATRO.Shared.Attributes.Documentation;

namespace CYLATRO.Domain.Wawi.Services.WMS.Mobile
{
    [Documentation]
    public class MobilVorgabeControllerService : DomainServiceBase, IMobileVorgabeControllerService
    {
        /// <summary>
        /// Set once in the constructor and the only state this service has. Every method calls
        /// through it, so a null gateway fails on first use.
        /// </summary>
        private readonly IMobileVorgabeControllerDataGateway _mobileVorgabeControllerDataGateway;

        public MobilVorgabeControllerService(
            IMobileVorgabeControllerDataGateway mobileVorgabeControllerDataGateway 
            )
        {
            this._mobileVorgabeControllerDataGateway = mobileVorgabeControllerDataGateway;
        }

        public MobileVorgabeDto GetVorgabeFromArtikel(ArtikelKey artikelKey, WarenlagerKey warenlagerKey)
        {
            return _mobileVorgabeControllerDataGateway.GetVorgabeFromArtikel(artikelKey, warenlagerKey);
        }

        /// <summary>
        /// Returns the gateway's resulting Vorgabe. lagerBereich is forwarded as given, so how a
        /// null value is handled depends on the gateway.
        /// </summary>
        public MobileVorgabeDto ChangeLagerBereichVorgabeFromArtikel(ArtikelKey artikelKey, WarenlagerKey warenlagerKey, MobileWarenLagerBereichDto lagerBereich)
        {
            return _mobileVorgabeControllerDataGateway.ChangeLagerBereichVorgabeFromArtikel(artikelKey, warenlagerKey, lagerBereich);
        }

        public MobileVorgabeDto ChangeLagerPlatzVorgabeFromArtikel(ArtikelKey artikelKey, WarenlagerKey warenlagerKey, MobileWarenLagerPlatzDto lagerPlatz)
        {
            return _mobileVorgabeControllerDataGateway.ChangeLagerPlatzVorgabeFromArtikel(artikelKey, warenlagerKey, lagerPlatz);
        }

        public void DeleteVorgabeFromArtikel(MobileVorgabeDto vorgabe)
        {
            _mobileVorgabeControllerDataGateway.DeleteVorgabeFromArtikel(vorgabe);
        }
    }
}
