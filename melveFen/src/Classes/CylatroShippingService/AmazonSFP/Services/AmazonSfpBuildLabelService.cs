/*
 * Buys shipping labels through the Prime shipping label service for a batch of packages, then
 * carries each result through to saved documents, printed labels and closed delivery notes.
 * HandleAmazonShippingPackages sets the order: labels are bought in one database batch and each
 * selected rate is stored as an order cost, each package is paired with its response and the
 * response messages are logged, the packages that got a response go to the package builder, and
 * each one is then saved, tracked and printed, or handled as a failure. The
 * ShippingPackageInformation list is the shared state between these steps. Its
 * LabelResponse.StatusCode, "0" for success and "-1" for failure, picks the branch taken in the
 * final step. HandleNonPrimePackages is a separate entry point that only marks non-Prime packages
 * as failed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using melveFen.Classes.Versand.VersanddatenImport.Handler;
using prireTec.classes.solsaTec;
using prireTec.classes.solsaTec.Shipping;
using prireTec.classes.Models.Shipping;
using prireTec.classes.Models.Shipping.Enum;
using CYLATRO.Database;
using CYLATRO.Database.Entities.Verkauf;
using CYLATRO.Infrastructure.Ioc;
using CYLATRO.Shipping.AmazonWebApi.Builder;
using CYLATRO.Shipping.CYLATROShippingWebAPI;
using CYLATRO.Shipping.Shared;
using CYLATRO.Shipping.Shared.Exceptions;
using CYLATRO.Shipping.Shared.ShippingConfigurations;
using CYLATRO.Wawi.Amazon.Client.Contracts.Calls.Versand.Models;
using CYLATRO.Wawi.Amazon.Client.Contracts.Calls.Versand.PurchaseShippingLabel;
using CYLATRO.Wawi.Marktplatz.Amazon.Core.Contracts.Domain.Models.ShippingLabels;
using CYLATRO.Wawi.Marktplatz.Amazon.Core.Contracts.Domain.Services.ShippingLabels;
using CYLATRO.Wawi.TrackAndTrace.Contracts.Result;
using melveFen.Classes.CylatroShippingService.Resources;

namespace melveFen.Classes.CylatroShippingService.AmazonSFP.Services
{
    public class AmazonSfpBuildLabelService
    {
        private readonly IDatabaseConnection _connection;
        private readonly IPrimeShippingLabelService _shippingLabelService;
        private readonly AmazonSfpLogLabelService _shippingMessageService;
        private readonly AmazonPackageBuilder _amazonPackageBuilder;
        private readonly AmazonSfpSaveLabelService _saveLabelService;
        private readonly AmazonSfpPrintLabelService _printLabelService;
        private readonly ISellerFulfilledPrimeShippingConfigurationRepository _sfpShippingConfigRepository;

        public AmazonSfpBuildLabelService(
            IDatabaseConnection connection,
            IPrimeShippingLabelService shippingLabelService,
            AmazonSfpLogLabelService shippingMessageService
        )
        {
            _connection = connection;
            _shippingLabelService = shippingLabelService;
            _shippingMessageService = shippingMessageService;
            // The package builder and the save and print services are created per instance here.
            // The SFP configuration repository is resolved from the dependency resolver when the
            // service is constructed.
            _amazonPackageBuilder = new AmazonPackageBuilder();
            _saveLabelService = new AmazonSfpSaveLabelService();
            _printLabelService = new AmazonSfpPrintLabelService();
            _connection = connection;
            _sfpShippingConfigRepository = this.GetDependencyResolver()
                .GetInstance<ISellerFulfilledPrimeShippingConfigurationRepository>();
        }

        /// <summary>
        /// Buys labels for all packages inside one database batch, which is disposed when the
        /// method returns. The result is materialised with ToList, so the purchase call is
        /// enumerated only once, before the batch closes. A cost is recorded for each response that
        /// has a selected rate and a matching package. Every response is returned, including those
        /// that were skipped here.
        /// </summary>
        private IList<PurchaseShippingLabelResponse> PurchaseShippingLabels(
            IList<IShippingVersandPaket> packagesToProcess, bool warnIfPriceExceeds = true
        )
        {
            using var dbBatch = _connection.BeginBatch();
            IList<PurchaseShippingLabelResponse> labelResponses =
                _shippingLabelService.PurchaseShippingLabels(dbBatch, packagesToProcess, warnIfPriceExceeds).ToList();
            // Responses that are null, or that have no Data.Selected, are skipped, so a purchase
            // without a chosen rate never produces a cost row.
            foreach (var response in labelResponses.Where(res => res?.Data?.Selected != null))
            {
                // Packages are matched on their order key. If two packages share an order id, only
                // the first one receives the cost row.
                var package = packagesToProcess.FirstOrDefault(p => p.AuftragKey.kAuftrag == response.PackageOrderId);
                if (package != null) AddCostsFromResponse(package, response);
            }

            return labelResponses;
        }

        /// <summary>
        /// Writes one order cost row holding the selected rate amount and the shipping service
        /// name. Both the calculation and creation times are set to the current UTC time.
        /// </summary>
        private void AddCostsFromResponse(
            IShippingVersandPaket package, PurchaseShippingLabelResponse response
        )
        {
            // This repeats the selection check, so a direct call with a response that has no
            // selected rate writes nothing.
            if (response.Data?.Selected == null) return;
            var auftragKosten = new AuftragkostenEntity
            {
                AuftragId = package.Auftrag.kAuftrag,
                BerechnungsdatumUtc = DateTime.UtcNow,
                ErstelltUtc = DateTime.UtcNow,
                Kostentyp = 7,
                Summe = response.Data.Selected.Rate.Amount,
                Beschreibung = response.Data.Selected.ShippingServiceName,
            };
            // The cost row is created through the connection itself, not through the batch opened
            // in PurchaseShippingLabels.
            _connection.Create(new[] { auftragKosten });
        }

        /// <summary>
        /// Pairs each package with the response for its order id, logs that response's messages and
        /// builds the LabelResponse that later steps read. A package with no response is set to
        /// error and left out of the returned list. A package whose response has errors stays in
        /// the list but is marked as failed.
        /// </summary>
        private IList<ShippingPackageInformation> GetShippingPackageInformation(
            IList<IShippingVersandPaket> packagesToProcess, IList<PurchaseShippingLabelResponse> shippingLabelResponses
        )
        {
            var shippingPackages = new List<ShippingPackageInformation>();
            foreach (var package in packagesToProcess)
            {
                var createSuccess = false;
                var shippingPackageInformation = new ShippingPackageInformation
                {
                    Package = package,
                    PurchaseShippingLabelResponse = shippingLabelResponses
                        .FirstOrDefault(e => e.PackageOrderId == package.AuftragKey.kAuftrag)
                };

                // create messages from responses, so that errors & infos are logged
                IList<Message> messages =
                    _shippingMessageService.CreateAndLogMessagesFromResponse(
                        shippingPackageInformation.PurchaseShippingLabelResponse,
                        shippingPackageInformation.Package.kVersand);
                // The messages above are logged before this check, so the log call also runs when
                // the response is null.
                if (shippingPackageInformation.PurchaseShippingLabelResponse == null)
                {
                    shippingPackageInformation.Package.nStatus = cylatroVersandBase.CylatroShippingVersandStatus.Fehler;
                    shippingPackageInformation.Package.Save();
                    continue;
                }
                else if (!shippingPackageInformation.PurchaseShippingLabelResponse.HasErrors) createSuccess = true;

                // response for further use
                // only to fill the package builder
                shippingPackageInformation.LabelResponse = new LabelResponse
                {
                    ReferenceId = shippingPackageInformation.Package.ReferenceId,
                    ShipmentOrderId = shippingPackageInformation.Package.cShipmentOrderId,
                    Messages = messages.Select(e => e.MessageContent).ToList(),
                    DetailedMessages = messages.ToList(),
                    StatusCode = createSuccess ? "0" : "-1"
                };
                // Shipment data is copied whenever it is present, whether the purchase succeeded
                // or not. A success that has no shipment leaves PdfLabel null.
                var data = shippingPackageInformation.PurchaseShippingLabelResponse.Data;
                if (data?.Shipment is { } shipment)
                {
                    shippingPackageInformation.LabelResponse.ShipmentId = shipment.ShipmentId;
                    shippingPackageInformation.LabelResponse.TrackingId = shipment.TrackingId;
                    // The label is unpacked into PDF content. A null PdfLabel on a successful
                    // package makes CreateShippingResponses throw a ShippingException.
                    shippingPackageInformation.LabelResponse.PdfLabel = shipment.Label?.Unpack();
                    _shippingMessageService.CreateAndLogMessage(
                        SellerFulfilledPrimeShippingLabelResources.ShippingLabel_Erwerben_Shipping_Service_Versandlabel_Erhalten_Logeintrag_Caption,
                        string.Format(SellerFulfilledPrimeShippingLabelResources.ShippingLabel_Erwerben_Shipping_Service_Versandlabel_Erhalten_Logeintrag_Details, shippingPackageInformation.LabelResponse.ShipmentId, shipment.TrackingId),
                        shippingPackageInformation.Package.kVersand,
                        MessageType.Info,
                        MessageSource.AmazonSfp,
                        SellerFulfilledPrimeShippingLabelResources.ShippingLabel_Erwerben_Shipping_Service_Logeintrag_No_Data,
                        SellerFulfilledPrimeShippingLabelResources.ShippingLabel_Erwerben_Shipping_Service_Logeintrag_No_Data
                    );
                }

                // do not mark as shipped even if it failed
                // otherwise the package will be overwritten
                // or removed from the queue
                if (!createSuccess)
                {
                    // A failed package has its shipped date reset to DateTime.MinValue and its
                    // status set to error, and it is saved. It is still added to the list, so that
                    // CreateShippingResponses can save its information and print an error label.
                    shippingPackageInformation.Package.dVersendet = DateTime.MinValue;
                    shippingPackageInformation.Package.nStatus = cylatroVersandBase.CylatroShippingVersandStatus.Fehler;
                    shippingPackageInformation.Package.Save();
                }
                shippingPackages.Add(shippingPackageInformation);
            }

            return shippingPackages;
        }

        /// <summary>
        /// Passes every package that has a response to the package builder, including packages
        /// whose purchase failed. The company name of the first such package is used for the whole
        /// group, with an empty string when that name is null.
        /// </summary>
        private void BuildPackages(
            IList<ShippingPackageInformation> shippingPackageInformationList,
            ShippingConfigurationContainer shippingConfigurationContainer
        )
        {
            var shippingInformationListWithResponse = shippingPackageInformationList
                .Where(e => e.PurchaseShippingLabelResponse != null).ToList();
            if (!shippingInformationListWithResponse.Any()) return;

            // to package builder
            _amazonPackageBuilder.BuildPackages(
                shippingInformationListWithResponse.Select(e => e.Package).ToList(),
                shippingConfigurationContainer,
                shippingInformationListWithResponse.First().Package.CompanyName ?? string.Empty
            );
        }

        /// <summary>
        /// Each package is handled in its own try/catch, so an exception is logged against that
        /// package and the loop continues with the next one. The configuration lookup for
        /// ShippingType.Normal also sits inside the try, so a failed lookup is logged in the same
        /// way.
        /// </summary>
        private void CreateShippingResponses(
            IList<ShippingPackageInformation> shippingPackageInformationList, ShippingConfigurationContainer shippingConfigurationContainer
        )
        {
            foreach (var shippingPackageInformation in shippingPackageInformationList)
            {
                try
                {
                    var shippingConfiguration = shippingConfigurationContainer.Get(
                        shippingPackageInformation.Package.kVersandArt,
                        shippingPackageInformation.Package.kFirma,
                        ShippingType.Normal
                    );
                    // Failed package: the SFP configuration for its shipping method is loaded. An
                    // error label is printed only when the response carries one and that
                    // configuration enables error labels. The package information is then saved,
                    // and tracking, documents and closing are skipped.
                    if (!shippingPackageInformation.LabelResponse.StatusCode.Equals("0"))
                    {
                        var sfpShippingConfig =
                            _sfpShippingConfigRepository.LoadShippingConfiguration(
                                _connection, shippingPackageInformation.Package.kVersandArt);
                        if (sfpShippingConfig != null)
                        {
                            if (shippingPackageInformation.PurchaseShippingLabelResponse.Data?.ErrorLabel != null && sfpShippingConfig.PrintErrorLabels)
                                _printLabelService.PrintShippingLabel(
                                    shippingPackageInformation,
                                    ShippingDocumentType.NoLabel);
                        }

                        _saveLabelService.SavePackageInformation(shippingPackageInformation);
                        continue;
                    }
                    // This check runs before the inner try. A successful response without a PDF
                    // therefore throws without reaching the finally block, and the delivery note
                    // stays open.
                    if (shippingPackageInformation.LabelResponse.PdfLabel is null) throw new ShippingException(SellerFulfilledPrimeShippingLabelResources.ShippingLabel_Erwerben_Shipping_Service_Fehler);
                    // The order is save information, save tracking data, save documents, then
                    // print. A tracking error is thrown only after printing, so the label is still
                    // printed before the error is logged.
                    try
                    {
                        _saveLabelService.SavePackageInformation(shippingPackageInformation);
                        TrackingClientOperationResult operationResult =
                            _saveLabelService.SaveTrackingRelevantData(shippingPackageInformation.Package);
                        _saveLabelService.SaveShippingDocuments(
                            shippingPackageInformation.LabelResponse,
                            shippingPackageInformation.Package, shippingConfiguration);
                        _printLabelService.PrintShippingLabel(
                            shippingPackageInformation,
                            ShippingDocumentType.ShippingLabel);
                        if (operationResult.HasError) throw new ShippingException(operationResult.Message);
                    }
                    finally
                    {
                        // The finally block reloads the delivery note and closes the shipment even
                        // when saving or printing throws. The exception then reaches the outer
                        // catch and is logged.
                        shippingPackageInformation.Package.Lieferschein =
                            new cylatroLieferschein(
                                shippingPackageInformation.Package.kLieferschein);
                        VersandabschlussService.Default.SetzeVersandabschluss(
                            shippingPackageInformation.Package.Lieferschein);
                    }
                }
                catch (Exception ex)
                {
                    _shippingMessageService.LogException(shippingPackageInformation.Package, ex);
                }
            }
        }

        /// <summary>
        /// For each package that IsPrimePackage rejects, this saves an error shipping message with
        /// a local timestamp and sets the package status to error. Prime packages in the list are
        /// not touched.
        /// </summary>
        public void HandleNonPrimePackages(IList<IShippingVersandPaket> packageList)
        {
            var nonPrimePackages = packageList.Where(package => !AmazonSfpHelperMethods.IsPrimePackage(package));
            foreach (var package in nonPrimePackages)
            {
                var shippingMessage = new cylatroShippingmessage
                {
                    nMessageType = cylatroShippingmessage.CylatroShippingMessageType.Error,
                    nMessageSource = cylatroShippingmessage.CylatroShippingMessageSource.AmazonSfp,
                    kVersand = package.kVersand,
                    dZeitstempel = DateTime.Now,
                    cMessageContent = SellerFulfilledPrimeShippingLabelResources.ShippingLabel_Erwerben_Bestellung_Nicht_Prime_Fehler
                };
                shippingMessage.Save();
                package.nStatus = cylatroVersandBase.CylatroShippingVersandStatus.Fehler;
                package.Save();
            }
        }

        /// <summary>
        /// Public entry point for a batch. An empty list returns before any label is bought.
        /// </summary>
        public void HandleAmazonShippingPackages(
            IList<IShippingVersandPaket> packagesToProcess,
            ShippingConfigurationContainer shippingConfigurationContainer,
            bool warnIfPriceExceeds = true
        )
        {
            if (!packagesToProcess.Any()) return;
            var shippingLabelResponses =
                PurchaseShippingLabels(packagesToProcess, warnIfPriceExceeds);
            var shippingPackageInformationList =
                GetShippingPackageInformation(packagesToProcess, shippingLabelResponses);
            // When no package received a response, every package has already been set to error in
            // GetShippingPackageInformation, so building and saving are skipped.
            if (shippingPackageInformationList.All(e => e.PurchaseShippingLabelResponse is null)) return;
            // BuildPackages runs before CreateShippingResponses, which then saves, tracks and
            // prints each package.
            BuildPackages(shippingPackageInformationList, shippingConfigurationContainer);
            CreateShippingResponses(shippingPackageInformationList, shippingConfigurationContainer);
        }
    }
}
