using System;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.DhlGkvApi3.Enums;
using prireTec.classes.Models.Shipping.Configuration;
using prireTec.classes.Models.Shipping.Configuration.Interfaces;
using CYLATRO.Wawi.Customers.Types;
using CYLATRO.Wawi.Taxes.Types;

namespace melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.DhlGkvApi3.Model
{
    /// <summary>
    /// Gets the correct strategy to write back settings changes in the products depending on the product.
    /// </summary>
    internal static class WriteBackProductSettingsFactory
    {
        /// <summary>
        /// Gets the correct writeback strategy for the product type
        /// </summary>
        /// <param name="productType">Product type to get the strategy for</param>
        /// <returns>The writeback strategy for the product type</returns>
        /// <exception cref="ArgumentOutOfRangeException">Thrown when product is invalid</exception>
        internal static WriteBackProductSettingsStrategyBase GetStrategy(Product productType)
        {
            // Each product gets a new strategy on every call, so the strategies hold no shared
            // state. Any product not listed here, including values added to the enum later, throws
            // instead of saving.
            switch (productType)
            {
                case Product.Paket:
                    return new PaketSettingsStrategy();
                case Product.PaketInternational:
                    return new PaketInternationalSettingsStrategy();
                case Product.PaketConnect:
                    return new PaketConnectSettingsStrategy();
                case Product.Europaket:
                    return new EuropaketSettingsStrategy();
                case Product.PaketAustria:
                    return new PaketAustriaSettingsStrategy();
                case Product.PaketAustriaInternational:
                    return new PaketAustriaInternationalSettingsStrategy();
                case Product.PaketAustriaConnect:
                    return new PaketAustriaConnectSettingsStrategy();
                case Product.WarenpostNational:
                    return new WarenpostNationalSettingsStratey();
                case Product.WarenpostInternational:
                    return new WarenpostInternationalSettingStrategie();
                default:
                    throw new ArgumentOutOfRangeException(nameof(productType));
            }
        }
    }

    /// <summary>
    /// Strategy that maps the europaket settings from the view model into the database model
    /// </summary>
    internal class EuropaketSettingsStrategy : WriteBackProductSettingsStrategyBase
    {
        /// <inheritdoc />
        protected override void MapToModel(ProductViewModel viewModel, ICylatroShippingConfigurationModel model)
        {
            // Each strategy writes only the fields its product supports, and fields of other
            // products keep whatever is already stored in the model.
            model.ShipmentNotification = viewModel.ShipmentNotification;
            viewModel.InsuranceViewModel.WriteBackValues(model);
            viewModel.ExportDocumentsViewModel.WriteBackValues(model);
        }
    }

    /// <summary>
    /// Strategy that maps the paket austria connect settings from the view model into the database model
    /// </summary>
    internal class PaketAustriaConnectSettingsStrategy : WriteBackProductSettingsStrategyBase
    {
        /// <inheritdoc />
        protected override void MapToModel(ProductViewModel viewModel, ICylatroShippingConfigurationModel model)
        {
            // The Austria connect product writes cod and insurance but no export documents, unlike
            // the international variant.
            model.Bulkfreight = viewModel.BulkFreight;
            model.ShipmentNotification = viewModel.ShipmentNotification;
            viewModel.CodViewModel.WriteBackValues(model);
            viewModel.InsuranceViewModel.WriteBackValues(model);
        }
    }

    /// <summary>
    /// Strategy that maps the paket austria international settings from the view model into the database model
    /// </summary>
    internal class PaketAustriaInternationalSettingsStrategy : WriteBackProductSettingsStrategyBase
    {
        /// <inheritdoc />
        protected override void MapToModel(ProductViewModel viewModel, ICylatroShippingConfigurationModel model)
        {
            model.Bulkfreight = viewModel.BulkFreight;
            model.ShipmentNotification = viewModel.ShipmentNotification;
            viewModel.EndorsementViewModel.WriteBackValues(model);
            viewModel.InsuranceViewModel.WriteBackValues(model);
            viewModel.ExportDocumentsViewModel.WriteBackValues(model);
        }
    }

    /// <summary>
    /// Strategy that maps the paket austria settings from the view model into the database model
    /// </summary>
    internal class PaketAustriaSettingsStrategy : WriteBackProductSettingsStrategyBase
    {
        /// <inheritdoc />
        protected override void MapToModel(ProductViewModel viewModel, ICylatroShippingConfigurationModel model)
        {
            model.Bulkfreight = viewModel.BulkFreight;
            model.ShipmentNotification = viewModel.ShipmentNotification;
            viewModel.CodViewModel.WriteBackValues(model);
            viewModel.InsuranceViewModel.WriteBackValues(model);
        }
    }

    /// <summary>
    /// Strategy that maps the paket connect settings from the view model into the database model
    /// </summary>
    internal class PaketConnectSettingsStrategy : WriteBackProductSettingsStrategyBase
    {
        /// <inheritdoc />
        protected override void MapToModel(ProductViewModel viewModel, ICylatroShippingConfigurationModel model)
        {
            model.Bulkfreight = viewModel.BulkFreight;
            model.ShipmentNotification = viewModel.ShipmentNotification;
            viewModel.InsuranceViewModel.WriteBackValues(model);
        }
    }

    /// <summary>
    /// Strategy that maps the paket international settings from the view model into the database model
    /// </summary>
    internal class PaketInternationalSettingsStrategy : WriteBackProductSettingsStrategyBase
    {
        /// <inheritdoc />
        protected override void MapToModel(ProductViewModel viewModel, ICylatroShippingConfigurationModel model)
        {
            model.Bulkfreight = viewModel.BulkFreight;
            model.ShipmentNotification = viewModel.ShipmentNotification;
            // Only Paket International writes Economy and CDP; Warenpost International writes
            // Premium alone.
            model.PremiumEnabled = viewModel.Premium;
            model.EconomyEnabled = viewModel.Economy;
            model.CDPEnabled = viewModel.CDP;
            viewModel.CodViewModel.WriteBackValues(model);
            viewModel.EndorsementViewModel.WriteBackValues(model);
            viewModel.InsuranceViewModel.WriteBackValues(model);
            viewModel.ExportDocumentsViewModel.WriteBackValues(model);
        }
    }

    /// <summary>
    /// Strategy that maps the paket settings from the view model into the database model
    /// </summary>
    internal class PaketSettingsStrategy : WriteBackProductSettingsStrategyBase
    {
        /// <inheritdoc />
        protected override void MapToModel(ProductViewModel viewModel, ICylatroShippingConfigurationModel model)
        {
            // Only Paket writes the packaging return, neighbour, immediate return, sender
            // requirements and personal delivery settings.
            model.Bulkfreight = viewModel.BulkFreight;
            model.PackagingReturn = viewModel.PackagingReturn;
            model.ShipmentNotification = viewModel.ShipmentNotification;
            model.NoNeighbourDelivery = viewModel.NoNeighbourDelivery;
            model.ParcelOutletRouting = viewModel.ParcelOutletRouting;
            model.ImmediateReturn = viewModel.ReturnImmediately;
            viewModel.CodViewModel.WriteBackValues(model);
            // Sender requirement text is saved only through this product, so switching to another
            // product leaves the stored hint as it was.
            viewModel.SenderRequirementsViewModel.WriteBackValues(model);
            viewModel.InsuranceViewModel.WriteBackValues(model);
            viewModel.PersonenbezogeneZustellvorgabenViewModel.WriteBackValues(model);
        }
    }

    /// <summary>
    /// Strategy that maps the warenpost international settings from the view model into the database model
    /// </summary>
    internal class WarenpostInternationalSettingStrategie : WriteBackProductSettingsStrategyBase
    {
        /// <inheritdoc />
        protected override void MapToModel(ProductViewModel viewModel, ICylatroShippingConfigurationModel model)
        {
            // Warenpost International writes no shipment notification, so the value stored earlier
            // stays in the model.
            model.PremiumEnabled = viewModel.Premium;
            viewModel.ExportDocumentsViewModel.WriteBackValues(model);
        }
    }

    /// <summary>
    /// Strategy that maps the warenpost national settings from the view model into the database model
    /// </summary>
    internal class WarenpostNationalSettingsStratey : WriteBackProductSettingsStrategyBase
    {
        /// <inheritdoc />
        protected override void MapToModel(ProductViewModel viewModel, ICylatroShippingConfigurationModel model)
        {
            // Warenpost National writes no insurance, cod or export data, only the notification
            // and outlet routing.
            model.ShipmentNotification = viewModel.ShipmentNotification;
            model.ParcelOutletRouting = viewModel.ParcelOutletRouting;
        }
    }
}
