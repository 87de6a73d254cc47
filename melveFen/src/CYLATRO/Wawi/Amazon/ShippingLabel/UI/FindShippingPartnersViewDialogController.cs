using System.Collections.Generic;
using CYLATRO.Wawi.Amazon.Client.Calls.Versand.Model;
using CYLATRO.Wawi.Contracts.Windows.Dialog;
using CYLATRO.Wawi.Marktplatz.Amazon.Core.Contracts.Domain.Models.ShippingLabels;
using melveFen.Classes.CylatroShippingService.Resources;

namespace CYLATRO.Wawi.Amazon.ShippingLabel.UI
{
    /// <summary>
    /// The dialog that asks Amazon's shipping services which carriers suit a shipping method's package (its size, weight,
    /// pick-up and the label cost it warns about) and offers them (<see cref="GetShippingProviders"/>).
    /// </summary>
    public class FindShippingPartnersViewDialogController : DialogController<FindShippingPartnersViewContentController>
    {
        private const string NichtErreichbar = "Die Versand-Schnittstelle von Amazon ist nicht erreichbar.";

        public FindShippingPartnersViewDialogController()
            : base(new FindShippingPartnersViewContentController())
        {
            HeaderInformation.Title = SellerFulfilledPrimeShippingLabelResources.Versandart_Konfigurieren_Versanddienstleister_Ermitteln_Titel;
            DialogCommands.Add(new DialogCommandViewModel("OK"));
        }

        public WindowSettings DefaultWindowSettings { get; } = new WindowSettings { CanResize = true };

        public PackageDimensions PackageDimensions { get; private set; }

        public ShippingServiceOptions ShippingServiceOptions { get; private set; }

        /// <summary>The package's weight in grams.</summary>
        public int Weight { get; private set; }

        public int ShippingMethodId { get; private set; }

        public decimal MaxPrice { get; private set; }

        /// <summary>The carriers found, to add to the shipping method's list.</summary>
        public IEnumerable<ShippingProviderVersandartMappingEntity> GetShippingProviders => DialogContentController.ShippingProviders;

        public void SetPackageDimensions(PackageDimensions packageDimensions) => PackageDimensions = packageDimensions;

        public void SetShippingServiceOptions(ShippingServiceOptions shippingServiceOptions) => ShippingServiceOptions = shippingServiceOptions;

        public void SetWeight(int weight) => Weight = weight;

        public void SetShippingMethodId(int kVersandArt) => ShippingMethodId = kVersandArt;

        public void SetMaxPrice(decimal maxPrice) => MaxPrice = maxPrice;

        protected override void OnInitialize()
        {
            // stand-in: no file names the address or the requests of Amazon's shipping services that would be asked for carriers; none is found and the dialog says so.
            DialogContentController.ShippingProviders.Clear();
            HeaderInformation.SubTitle = NichtErreichbar;
        }
    }
}
