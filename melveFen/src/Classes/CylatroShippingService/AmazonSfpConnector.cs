using System.Collections.Generic;
using System.Linq;
using CYLATRO.Database;
using CYLATRO.Shipping.Shared.ShippingConfigurations;
using CYLATRO.Wawi.CoreConnector.Contracts.Amazon;
using CYLATRO.Infrastructure.Ioc;
using melveFen.Classes.CylatroShippingService.AmazonSFP;
using melveFen.Classes.CylatroShippingService.AmazonSFP.Services;
using prireTec.classes.solsaTec;
using prireTec.classes.solsaTec.Shipping;
using prireTec.classes.Models.Shipping;
using prireTec.classes.Models.Shipping.Amazon;
using CYLATRO.Shipping.Shared;
using CYLATRO.Wawi.Marktplatz.Amazon.Core.Contracts.Domain.Services.ShippingLabels;
using CYLATRO.Shipping.CYLATROShippingWebAPI;



namespace melveFen.Classes.CylatroShippingService
{
    public class AmazonSfpConnector : IAmazonSfpShippingLabelsConnector
    {
        private ShippingConfigurationContainer _shippingConfigurationContainer;
        
        private readonly IAmazonShippingRepository _amazonShippingRepository;
        private readonly AmazonSfpPrintLabelService _printLabelService;
        private readonly AmazonSfpDeleteLabelService _deleteLabelService;
        private readonly AmazonSfpBuildLabelService _buildLabelService;

        /// <summary>
        /// Uses the current database connection; the injectable constructor lets a caller pass its
        /// own connection.
        /// </summary>
        public AmazonSfpConnector() : this(DbConnectionManager.Current.GetDatabaseConnection()) { }
        
        public AmazonSfpConnector(IDatabaseConnection connection)
        {   
            var eventLogger = new AmazonSfpLogLabelService();
            // The build and delete services share one prime label service and one event logger.
            var primeShippingLabelService = this.GetDependencyResolver().GetInstance<IPrimeShippingLabelService>();
            
            _amazonShippingRepository = new AmazonShippingRepository();
            _printLabelService = new AmazonSfpPrintLabelService();
            _deleteLabelService = new AmazonSfpDeleteLabelService(primeShippingLabelService, eventLogger);
            _buildLabelService = new AmazonSfpBuildLabelService(connection, primeShippingLabelService, eventLogger);
        }

        
        /// <summary>
        /// Filters a list of lieferscheine, returning only labels compliant with Amazon SFP requirements.
        /// </summary>
        /// <param name="lieferscheine">The list of lieferscheine to filter.</param>
        /// <returns>A filtered list of lieferscheine containing only Amazon SFP-compliant labels.</returns>
        public cylatroLieferscheinList FilterAmazonSfpLabels(cylatroLieferscheinList lieferscheine)
        {
            return AmazonSfpHelperMethods.FilterAmazonSfpLabels(lieferscheine);
        }

        /// <summary>
        /// Creates and prints a shipping label based on the provided packages. If packages exist that exceed
        /// the Amazon price limit or fail image generation, they will be automatically split into seperate
        /// packages without images and will be warned based on the warnIfPriceExceeds flag.
        /// </summary>
        /// <param name="packageList">A list of shipping packages</param>
        /// <param name="warnIfPriceExceeds">Determines weather a warning message should be displayed to the user if the amazon price
        /// for shipping labels is exceeded</param>
        public void CreateAndPrintLabel(IList<IShippingVersandPaket> packageList, bool warnIfPriceExceeds = true)
        {
            // A null or empty list does nothing, and no label service is called.
            if (packageList == null || !packageList.Any())
            {
                return;
            }

            // Non-prime packages go to their own build path and never reach the stored-label hash
            // comparison.
            var nonPrimePackages = packageList.Where(package => !AmazonSfpHelperMethods.IsPrimePackage(package)).ToList();
            if (nonPrimePackages.Any())
            {
                _buildLabelService.HandleNonPrimePackages(nonPrimePackages);
            }

            // Every package lands in exactly one of the two groups, because both filters use the
            // same IsPrimePackage test.
            var primePackages = packageList.Where(AmazonSfpHelperMethods.IsPrimePackage).ToList();

            if (primePackages.Any())
            {
                HandlePrimePackages(primePackages, warnIfPriceExceeds);
            }
        }
        
        /// <summary>
        /// Packages with no stored label, or whose stored hash no longer matches, are collected and
        /// built in one batch; unchanged ones are reprinted from the stored document instead of
        /// being generated again.
        /// </summary>
        private void HandlePrimePackages(IList<IShippingVersandPaket> primePackages, bool warnIfPriceExceeds = true)
        {
            if (!primePackages.Any())
            {
                return;
            }

            // One lookup for all packages by a comma-joined list of kVersand values, so the loop
            // below compares against this result instead of querying per package.
            var existingLabelsInWawi = cylatroShippingdocumentList.FindByKVersandCsv(
                string.Join(",", primePackages.Select(paket => paket.kVersand)));
            // The container is built from the same prime packages before the loop because both the
            // hash check and HandleAmazonShippingPackages read each package's configuration from
            // it.
            _shippingConfigurationContainer = new ShippingConfigurationContainer(primePackages, _amazonShippingRepository);
            var nonExistingPackages = new List<IShippingVersandPaket>();

            foreach (var paket in primePackages)
            {
                // No stored label for this kVersand, so the package needs a new one.
                if (existingLabelsInWawi.All(versandLabel => versandLabel.kVersand != paket.kVersand))
                {
                    nonExistingPackages.Add(paket);
                    continue;
                }
                var config = _shippingConfigurationContainer.Get(paket);
                
                
                // The hash covers the package data plus the configuration's MD5 string, so a
                // change to either makes the stored label stale. If any stored label for this
                // kVersand differs, the package is regenerated.
                if (existingLabelsInWawi.ToList().Where(versandLabel => versandLabel.kVersand == paket.kVersand)
                        .Any(versandLabel => versandLabel.cHash
                                             != paket.GetCylatroShippingHash(
                                                 config.GetStringRepresentationForMd5Calculation())))
                {
                    nonExistingPackages.Add(paket);
                    continue;
                }
                // Reached only when every stored label for this kVersand matches the current hash;
                // the document type of the first such label decides how it is reprinted.
                _printLabelService.RePrintLabels(new[] { paket }, existingLabelsInWawi.First(e => e.kVersand == paket.kVersand).DocumentType);
            }
            
            // Called even when the list is empty, so any handling of an empty batch is left to the
            // build service.
            _buildLabelService.HandleAmazonShippingPackages(nonExistingPackages, _shippingConfigurationContainer, warnIfPriceExceeds);
        }
        
        /// <summary>
        /// Deletes a label associated with the given lieferschein.
        /// </summary>
        /// <param name="lieferscheinList"></param>
        public void DeleteLabels(cylatroLieferscheinList lieferscheinList)
        {
            _deleteLabelService.DeleteLabels(lieferscheinList);
        }

        /// <summary>
        /// Deletes a label associated with the given versand.
        /// </summary>
        /// <param name="versand"></param>
        public DeleteShipmentResponse DeleteLabel(cylatroVersand versand)
        {
            return _deleteLabelService.DeleteLabel(versand);
        }
        
        /// <summary>
        /// Deletes a label associated with the given versand.
        /// </summary>
        /// <param name="versand"></param>
        /// <param name="user">The user who executed the delete operation.</param>
        public DeleteShipmentResponse DeleteLabel(cylatroVersand versand, miroDex user)
        {
            return _deleteLabelService.DeleteLabel(versand, user);
        }
        
        public IList<IShippingVersandPaket> FilterAmazonShippingPackages(IList<IShippingVersandPaket> packages)
        {
            return AmazonSfpHelperMethods.FilterAmazonShippingPackages(packages);
        }
    }
}
