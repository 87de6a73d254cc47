/*
 * Builds the article-details context for one article and firm, either as a new unsaved article or
 * by loading an existing one from the database. The first overload opens its own connection and
 * hands it to the second. The second overload gathers services from the shared resolver and builds
 * a repository factory, a type service and the firm's selection data. It then branches on whether
 * the article key is new and wraps the details, services and lock list in an
 * ArtikelDetailsContext.
 */
using CYLATRO.Wawi.ArtikelVerwaltung.Core.Contracts.ArtikelDetails.Deprecated;
namespace melveFen.Models.MVCModels.ArtikelDetails.Context {
    public sealed class ArtikelDetailsContextFactory {
        [System.ObsoleteAttribute("Bitte mit Codebusters absprechen")]
        public static IArtikelDetailsContext CreateArtikelDetailsContext(CYLATRO.Data.Contracts.Keys.ArtikelKey artikelKey, CYLATRO.Data.Contracts.Keys.FirmaKey firmaKey, CYLATRO.Data.Contracts.Keys.KategorieKey primaryKategorieKey = default(CYLATRO.Data.Contracts.Keys.KategorieKey)) {
            // The using block disposes the connection as soon as the delegated call returns, so
            // this connection exists only while the context is being built.
            using (var connection = new CYLATRO.Database.DatabaseConnection(prireTec.DB.ConnectionFactory(), true)) {
                return CreateArtikelDetailsContext(connection, artikelKey, firmaKey, primaryKategorieKey);
            }
        }
        
        /// <summary>
        /// The caller owns the connection and its lifetime. The optional primary category key is
        /// read only in the new-article branch.
        /// </summary>
        public static IArtikelDetailsContext CreateArtikelDetailsContext(CYLATRO.Database.IDatabaseConnection connection, CYLATRO.Data.Contracts.Keys.ArtikelKey artikelKey, CYLATRO.Data.Contracts.Keys.FirmaKey firmaKey, CYLATRO.Data.Contracts.Keys.KategorieKey primaryKategorieKey = default(CYLATRO.Data.Contracts.Keys.KategorieKey)) {
            var resolver = melveFen.WawiKern.WawiCoreConnector.InstanceResolver;
            // The notification service taken here goes into both the repository factory and the
            // type service, so they share the same instance.
            CYLATRO.Wawi.ArtikelVerwaltung.Core.Contracts.ArtikelStateNotification.IArtikelStateNotificationInterceptorService artikelStateNotificationService = resolver.GetInstance<CYLATRO.Wawi.ArtikelVerwaltung.Core.Contracts.ArtikelStateNotification.IArtikelStateNotificationInterceptorService>();
            CYLATRO.Wawi.ArtikelVerwaltung.Core.Domain.ArtikelDetailsService artikelService = resolver.GetInstance<CYLATRO.Wawi.ArtikelVerwaltung.Core.Domain.ArtikelDetailsService>();
            CYLATRO.Wawi.ArtikelVerwaltung.Core.Contracts.ArtikelDetails.Verkaufskanaele.IArtikelScxService scxService = resolver.GetInstance<CYLATRO.Wawi.ArtikelVerwaltung.Core.Contracts.ArtikelDetails.Verkaufskanaele.IArtikelScxService>();
            CYLATRO.Wawi.License.Core.Contracts.ILicenseService licenseService = resolver.GetInstance<CYLATRO.Wawi.License.Core.Contracts.ILicenseService>();
            var repositoryFactory = new CYLATRO.Wawi.ArtikelVerwaltung.Core.OldArtikeldetailsStructure.ArtikelRepositoryFactory(artikelStateNotificationService, licenseService);
            var artikelTypService = new CYLATRO.Wawi.ArtikelVerwaltung.Core.Domain.ArtikelTypService(artikelStateNotificationService);
            // Selection data is loaded once per firm before the branch, and the same object goes
            // into the details and the context in both paths.
            var artikelSelectionData = new CYLATRO.Wawi.ArtikelVerwaltung.Core.Repository.ArtikelDetails.SelectionData.ArtikelSelectionDataRepository(licenseService).GetArtikelSelectionData(connection, firmaKey);
            CYLATRO.Wawi.ArtikelVerwaltung.Core.Domain.ArtikelDetails.ArtikeldetailsAggregate artikelDetails;
            if (artikelKey.IsNew())
            {
                artikelDetails = artikelService.CreateNewArtikel(connection, primaryKategorieKey, artikelSelectionData, firmaKey);
                // A new article has no stored row to be locked, so its lock list is empty rather
                // than null.
                System.Collections.Generic.IReadOnlyList<string> sperren = new System.Collections.Generic.List<string>();
                return new ArtikelDetailsContext(artikelTypService, artikelService, scxService, artikelDetails, repositoryFactory, artikelSelectionData, sperren);
            }
            else
            {
                // Stock is read first because GetArtikelDetailsFor takes it as an argument.
                var artikelBestaende = new CYLATRO.Wawi.ArtikelVerwaltung.Core.OldArtikeldetailsStructure.ArtikelAllgemeinLagerRepository().GetArtikelBestaende(connection, artikelKey);
                // Locks come from the factory's article repository, using the same connection and
                // key as the details.
                System.Collections.Generic.IReadOnlyList<string> sperren = repositoryFactory.ArtikelRepository.GetSperre(connection, artikelKey);
                artikelDetails = artikelService.GetArtikelDetailsFor(connection, artikelKey, artikelSelectionData, firmaKey, artikelBestaende);
                return new ArtikelDetailsContext(artikelTypService, artikelService, scxService, artikelDetails, repositoryFactory, artikelSelectionData, sperren);
            }
        }
    }
}
