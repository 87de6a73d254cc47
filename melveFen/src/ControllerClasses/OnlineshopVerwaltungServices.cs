/*
 * Handles user actions on faulty online-shop orders and on online-shop customers, and runs the
 * shop and connector syncs. Each bulk action groups the selected rows by ShopId and sets the
 * shared DbeS logger's ShopId for each group. It then processes the groups one after another.
 * Shop-side work goes through a DbeS queue built per group and run synchronously through
 * DbeSAbgleichService, while local Wawi rows are changed through DbeSDatabaseAdapter; connector
 * shops take a separate path. Rows whose shop is not found in GetShopEntities are counted and
 * reported in one message at the end.
 */
using talteNor.Actions;
using melveFen.Forms.Marktplatzverwaltung.Onlineshops.FehlerhafteBestellungen;
using melveFen.Forms.Marktplatzverwaltung.Onlineshops.Kunden;
using melveFen.Forms.OnlineshopAbgleich;
using melveFen.ControllerClasses.Connector;
using melveFen.ControllerClasses.Connector.Abgleich;
using melveFen.ControllerClasses.Connector.Abgleich.EntityAbgleicher.Push;
using prireTec.classes.solsaTec;
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Database;
using CYLATRO.Infrastructure.Ioc;
using CYLATRO.Wawi.Contracts.Windows;
using CYLATRO.Wawi.Contracts.Windows.Dialog;
using CYLATRO.Wawi.Contracts.Windows.MessageBox;
using CYLATRO.Wawi.Sync.Core.ApplicationServices.dbeS;
using CYLATRO.Wawi.Sync.Core.Contracts;
using CYLATRO.Wawi.Sync.Core.Domain.dbeS;
using CYLATRO.Wawi.Sync.Core.Domain.dbeS.Calls.Entities.AuftragLöschen;
using CYLATRO.Wawi.Sync.Core.Domain.dbeS.Calls.Kunde;
using CYLATRO.Wawi.Sync.Core.Logging;
using CYLATRO.Wawi.Sync.Core.Services;
using CYLATRO.Wawi.Sync.Core.Services.dbeS;
using prireTec.classes.ShopAuftrag;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Xml.Linq;
using Microsoft.Data.SqlClient;

namespace melveFen.ControllerClasses
{
    /// <summary>
    /// Holds no fields; each call creates its own loggers, adapters and queues, so no state carries
    /// over between calls.
    /// </summary>
    public static class OnlineshopVerwaltungServices
    {
        /// <summary>
        /// Deletes the selected faulty orders only from the local Wawi tables after a Yes/No
        /// confirmation; nothing is sent to the shop. An empty selection skips the dialog. A
        /// failure in one group is logged by TryDeleteWawiShopAufträge, and the remaining groups
        /// still run.
        /// </summary>
        public static void OnlineshopBestellungWawiLöschen(ActionRunEventArgs<IList<OnlineshopFehlerhafteBestellungViewModel>> e, IDbConnection connection)
        {
            if (e.Element.Any() && DiContainer.Instance.GetInstance<IMessageWindowService>().ShowMessage("Markierte Bestellungen wirklich löschen?\r\nBestellung wird nicht im Nordwind-Shop gelöscht.", null, MessageBoxButton.YesNo, MessageBoxIcon.Exclamation) == DialogResult.Yes)
            {
                using (DbeSLogger logger = LoggerFactory.CreateDbeS())
                {
                    // Grouping lets each DbeSDatabaseAdapter be built for a single shop; the
                    // logger's ShopId is set before the call so entries are tagged with that
                    // group's shop.
                    foreach (var auftragsGruppen in e.Element.GroupBy(item => item.ShopId))
                    {
                        logger.LoggingInfo.ShopId = auftragsGruppen.Key;
                        TryDeleteWawiShopAufträge(auftragsGruppen.ToList(), logger, auftragsGruppen.Key, connection);
                    }
                }
            }
        }

        /// <summary>
        /// Passes the Ids of the selected faulty orders, per shop, to CreateBestellungShop with the
        /// flag true. There is no confirmation, no result and no error handling here, so an
        /// exception from the service ends the loop for the remaining shops.
        /// </summary>
        public static void OnlineshopBestellungÜbernehmen(ActionRunEventArgs<IList<OnlineshopFehlerhafteBestellungViewModel>> e)
        {
            if (e.Element.Any())
            {
                using (DbeSLogger logger = LoggerFactory.CreateDbeS())
                {
                    foreach (IGrouping<int, OnlineshopFehlerhafteBestellungViewModel> auftragsGruppen in e.Element.GroupBy(item => item.ShopId))
                    {
                        logger.LoggingInfo.ShopId = auftragsGruppen.Key;
                        SyncCoreService.Service.CreateBestellungShop(auftragsGruppen.Select(item => item.Id).ToList(), auftragsGruppen.Key, true, logger);
                    }
                }
            }
        }

        /// <summary>
        /// Deletes the selected orders locally and then in the shop through a manual-delete DbeS
        /// queue. Per group the steps are: look up the shop, delete the Wawi rows, build the queue,
        /// run it. A failed local delete skips the shop call for that group. A failure while
        /// building the queue leaves the local rows already deleted.
        /// </summary>
        public static SyncStatus OnlineshopBestellungWawiUndShopLöschen(ActionRunEventArgs<IList<OnlineshopFehlerhafteBestellungViewModel>> e, IDatabaseConnection connection)
        {
            // Returned unchanged when the selection is empty, when the user answers No, or when no
            // group reaches a queue run.
            var result = SyncStatus.abortedSyncsDisabled;
            if (e.Element.Any() && DiContainer.Instance.GetInstance<IMessageWindowService>().ShowMessage("Markierte Bestellungen wirklich löschen?\r\nSobald alle Bestellungen abgearbeitet wurden, bitte Shop-Abgleich erneut ausführen!", null, MessageBoxButton.YesNo, MessageBoxIcon.Exclamation) == DialogResult.Yes)
            {
                // Loaded once before the loop and matched by ShopId for each group.
                var shopEntities = GetShopEntities(connection);
                var anzahlBestellungenError = 0;
                using (DbeSLogger logger = LoggerFactory.CreateDbeS())
                {
                    foreach (var auftragsGruppen in e.Element.GroupBy(item => item.ShopId))
                    {
                        logger.LoggingInfo.ShopId = auftragsGruppen.Key;
                        var shopEntity = shopEntities.FirstOrDefault(item => item.ShopId == auftragsGruppen.Key);
                        if (shopEntity is null)
                        {
                            // A shop missing from shopEntities counts its whole group; e.g. 4
                            // orders of such a shop add 4 to the message shown at the end.
                            anzahlBestellungenError += auftragsGruppen.Count();
                            continue;
                        }
                        if (!TryDeleteWawiShopAufträge(auftragsGruppen.ToList(), logger, auftragsGruppen.Key, connection))
                            continue;
                        // One delete entity per order, carrying the group's ShopId and the order
                        // Id.
                        var entities = auftragsGruppen.Select(item => new DbeSAuftragLoeschenEntity
                        {
                            ShopId = auftragsGruppen.Key,
                            BestellungId = item.Id
                        }).ToList();
                        DbeSAufträgeManuellLoeschenQueue abgleicher;
                        try
                        {
                            // Each queue gets a new SqlConnection built from the connection string
                            // rather than the passed connection. A factory exception is logged and
                            // only this group is skipped.
                            abgleicher = DbeSQueueFactory.CreateAufträgeManuellLoeschenQueue(new SqlConnection(connection.ConnectionString), logger, new drameTor(auftragsGruppen.Key), entities);
                        }
                        catch (Exception ex)
                        {
                            logger.Error(ex);
                            continue;
                        }
                        var abgleich = new DbeSAbgleichService(abgleicher, abgleicher.Context);
                        // The sync runs on a thread-pool task and the caller blocks on Wait until
                        // it ends. result is overwritten by each group, so the return value is the
                        // status of the last group that ran. Exceptions from the run surface from
                        // Wait as an AggregateException and are not caught here.
                        Task.Factory.StartNew(() =>
                        {
                            var syncResult = abgleich.RunWithoutSessionToken(CancellationToken.None).Result;
                            result = syncResult.Status;
                            return syncResult;
                        }).Wait();
                    }
                }
                // Shown after the logger is disposed, summing the skipped orders over all groups.
                if (anzahlBestellungenError > 0)
                    DiContainer.Instance.GetInstance<IMessageWindowService>().ShowMessage($"{anzahlBestellungenError} Aufträge können aufgrund von gesperrten Shops nicht gelöscht werden.", "Nordwind-Wawi", false);
            }
            return result;
        }

        /// <summary>
        /// Activates the selected shop customers and then imports them into the Wawi. For each shop
        /// group, customers with a positive KundenGruppeId are sent to the shop: as XML through
        /// CustomerSync for connector shops, otherwise through a DbeS activate queue. Only when
        /// result is then successSyncFinished are changed rows written back, each customer of the
        /// group imported via KundenUebernehmen, and the group's InetKunden rows deleted.
        /// </summary>
        public static SyncStatus KundenAktivieren(
            ActionRunEventArgs<IList<OnlineshopKundeViewModel>> e,
            bool massenverarbeitung,
            bool sofortUebernehmen,
            bool eMailMatching,
            IDatabaseConnection connection)
        {
            // An empty selection returns abortedSyncsDisabled without any database access or
            // dialog.
            var result = SyncStatus.abortedSyncsDisabled;
            if (!e.Element.Any())
                return result;
            var anzahlKundenError = 0;
            var shopEntities = GetShopEntities(connection);
            using (DbeSLogger logger = LoggerFactory.CreateDbeS())
            {
                foreach (var auftragsGruppen in e.Element.GroupBy(item => item.ShopId))
                {
                    var shopId = auftragsGruppen.Key;
                    logger.LoggingInfo.ShopId = shopId;
                    var shopEntity = shopEntities.FirstOrDefault(item => item.ShopId == shopId);
                    if (shopEntity is null)
                    {
                        anzahlKundenError += auftragsGruppen.Count();
                        continue;
                    }
                    // Rows with a null, zero or negative KundenGruppeId are left out of the
                    // activation, yet the steps after a successful sync use the whole group. For
                    // example, rows with group ids 3, null and 5 send two entities but import and
                    // delete three customers.
                    var entities = auftragsGruppen.Where(item => item.KundenGruppeId is not null and > 0).Select(item =>
                        new DbeSKundeAktivierenEntity
                        {
                            InetKundeId = item.InetKundeId,
                            KundenGruppeId = (int)item.KundenGruppeId
                        }).ToList();
                    if (shopEntity.ShopTyp == CYLATRO.Data.Contracts.TransferObjects.CommonSelectors.ShopTyp.CONNECTOR)
                    {
                        // For connector shops result is set to success as soon as CustomerSync
                        // returns, with no status read from the shop.
                        var xml = GetConnectorXml(entities).ToString();
                        CustomerSync.KundenAktivieren(xml, shopId);
                        result = SyncStatus.successSyncFinished;
                    }
                    else
                    {
                        DbeSKundenAktivierenQueue abgleicher;
                        try
                        {
                            abgleicher = DbeSQueueFactory.CreateKundenAktivierenQueue(new SqlConnection(connection.ConnectionString), logger, new drameTor(shopId), entities);
                        }
                        catch (Exception ex)
                        {
                            logger.Error(ex);
                            continue;
                        }
                        var abgleich = new DbeSAbgleichService(abgleicher, abgleicher.Context);
                        Task.Factory.StartNew(() =>
                        {
                            var syncResult = abgleich.RunWithoutSessionToken(CancellationToken.None).Result;
                            result = syncResult.Status;
                            return syncResult;
                        }).Wait();
                    }
                    // Both branches above set result before reaching this check, so it reflects
                    // the current group; the queue-creation failure path continues before getting
                    // here.
                    if (result == SyncStatus.successSyncFinished)
                    {
                        var dbeSDatabaseAdapter = new DbeSDatabaseAdapter(connection, new DbeSShop(connection, shopEntity.ShopId), logger);
                        // Only rows marked Changed are written back, and this happens before the
                        // per-customer import.
                        dbeSDatabaseAdapter.UpdateInetKunden(auftragsGruppen.Where(item => item.Changed).Select(item => item.OnlineshopKundeBase).ToList());
                        // Each customer is imported one at a time with the caller's flags. An
                        // exception here stops the loop, and the delete below does not run.
                        foreach (var onlineshopKundeViewModel in auftragsGruppen)
                            KundenUebernehmen(onlineshopKundeViewModel.InetKundeId, onlineshopKundeViewModel.ShopId, massenverarbeitung, sofortUebernehmen, eMailMatching);
                        // Deletes the InetKunden rows of every customer in the group, including
                        // those left out of the activation.
                        dbeSDatabaseAdapter.DeleteInetKunden(auftragsGruppen.Select(item => item.InetKundeId));
                    }
                }
            }
            // Counts customers of shops missing from shopEntities, summed across all groups.
            if (anzahlKundenError > 0)
                DiContainer.Instance.GetInstance<IMessageWindowService>().ShowMessage($"{anzahlKundenError} Kunden können aufgrund von gesperrten Shops nicht aktiviert werden.", "Nordwind-Wawi", false);
            return result;
        }

        /// <summary>
        /// Deletes the selected customers in the shop and then locally. Connector shops send
        /// nothing and are treated as successful, so for them only the local rows are removed.
        /// Other shops run a DbeS delete queue with the customer ids and delete locally only on
        /// successSyncFinished.
        /// </summary>
        public static SyncStatus KundenLoeschen(ActionRunEventArgs<IList<OnlineshopKundeViewModel>> e, IDatabaseConnection connection)
        {
            var result = SyncStatus.abortedSyncsDisabled;
            if (!e.Element.Any())
                return result;
            // Shop entities are loaded before the confirmation, so they are read even when the
            // user answers No.
            var shopEntities = GetShopEntities(connection);
            if (DiContainer.Instance.GetInstance<IMessageWindowService>().ShowMessage("Sollen markierte Einträge gelöscht werden?", null, MessageBoxButton.YesNo, MessageBoxIcon.Exclamation) == DialogResult.Yes)
            {
                var anzahlKundenError = 0;
                using (DbeSLogger logger = LoggerFactory.CreateDbeS())
                {
                    foreach (var auftragsGruppen in e.Element.GroupBy(item => item.ShopId))
                    {
                        logger.LoggingInfo.ShopId = auftragsGruppen.Key;
                        // ids is built before the shop lookup so its count can feed the error
                        // tally when the shop is missing.
                        var ids = auftragsGruppen.Select(item => item.InetKundeId).ToList();
                        var shopId = auftragsGruppen.Key;
                        var shopEntity = shopEntities.FirstOrDefault(item => item.ShopId == shopId);
                        if (shopEntity is null)
                        {
                            anzahlKundenError += ids.Count;
                            continue;
                        }
                        if (shopEntity.ShopTyp == CYLATRO.Data.Contracts.TransferObjects.CommonSelectors.ShopTyp.CONNECTOR)
                        {
                            result = SyncStatus.successSyncFinished;
                        }
                        else
                        {
                            DbeSKundenLoeschenQueue abgleicher;
                            try
                            {
                                abgleicher = DbeSQueueFactory.CreateKundenLoeschenQueue(new SqlConnection(connection.ConnectionString), logger, new drameTor(shopId), ids);
                            }
                            catch (Exception ex)
                            {
                                logger.Error(ex);
                                continue;
                            }
                            var abgleich = new DbeSAbgleichService(abgleicher, abgleicher.Context);
                            Task.Factory.StartNew(() =>
                            {
                                var syncResult = abgleich.RunWithoutSessionToken(CancellationToken.None).Result;
                                result = syncResult.Status;
                                return syncResult;
                            }).Wait();
                        }

                        // Both branches above set result before this check, so a failed sync of
                        // this group skips only its local delete.
                        if (result != SyncStatus.successSyncFinished)
                            continue;
                        new DbeSDatabaseAdapter(connection, new DbeSShop(connection, shopEntity.ShopId), logger).DeleteInetKunden(auftragsGruppen.Select(item => item.InetKundeId));
                    }
                }
                if (anzahlKundenError > 0)
                    DiContainer.Instance.GetInstance<IMessageWindowService>().ShowMessage($"{anzahlKundenError} Kunden können aufgrund von gesperrten Shops nicht gelöscht werden.", "Nordwind-Wawi", false);
            }
            return result;
        }

        /// <summary>
        /// Reads all shop entities through ShopRepository on each call; the bulk actions call it
        /// once per action and search the list by ShopId.
        /// </summary>
        public static List<ShopEntity> GetShopEntities(IDatabaseConnection connection)
        {
            var shopRepository = new ShopRepository(connection);
            return shopRepository.GetShopEntities();
        }

        /// <summary>
        /// Imports one shop customer into the Wawi through IShopAuftragService. massenverarbeitung
        /// chooses the operations implementation: false resolves IShopAuftragOperationenWithGui and
        /// true resolves IShopAuftragOperationenWithoutGui. The services are resolved fresh on
        /// every call.
        /// </summary>
        private static void KundenUebernehmen(
            int kInetKunde,
            int kShop,
            bool massenverarbeitung,
            bool sofortUebernehmen,
            bool eMailMatching)
        {
            // The resolver comes from an extension method called on a new object instance; only
            // the resolver it returns is used.
            var dependencyResolver = new object().GetDependencyResolver();
            var shopAuftragService = dependencyResolver.GetInstance<IShopAuftragService>();
            var shopAuftragOperationen = !massenverarbeitung ? (IShopAuftragOperationen)dependencyResolver.GetInstance<IShopAuftragOperationenWithGui>() : dependencyResolver.GetInstance<IShopAuftragOperationenWithoutGui>();
            shopAuftragService.InetKundeUebernehmen(new INetKundeKey(kInetKunde), new ShopKey(kShop), shopAuftragOperationen, sofortUebernehmen, eMailMatching);
        }

        /// <summary>
        /// Builds the activation payload for connector shops, with one tkunde element per entity.
        /// For entities (5, 2) and (7, 3) it yields aktiviere_kunden containing tkunde kKunde="5"
        /// kKundenGruppe="2" and tkunde kKunde="7" kKundenGruppe="3". An empty list gives an empty
        /// aktiviere_kunden element.
        /// </summary>
        private static XElement GetConnectorXml(IEnumerable<DbeSKundeAktivierenEntity> entities)
        {
            var xml = new XElement("aktiviere_kunden");
            foreach (var dbeSKundeAktivierenEntity in entities)
            {
                var content = new XElement("tkunde", new XAttribute("kKunde", dbeSKundeAktivierenEntity.InetKundeId), new XAttribute("kKundenGruppe", dbeSKundeAktivierenEntity.KundenGruppeId));
                xml.Add(content);
            }
            return xml;
        }

        /// <summary>
        /// Deletes the given orders of one shop from the Wawi tables and logs each deleted order by
        /// InetBestNr and Id. Returns true on success; any exception is logged and turned into
        /// false, so callers can skip the shop side.
        /// </summary>
        private static bool TryDeleteWawiShopAufträge(IList<OnlineshopFehlerhafteBestellungViewModel> shopAufträge, DbeSLogger logger, int shopId, IDbConnection connection)
        {
            try
            {
                new DbeSDatabaseAdapter(connection, new DbeSShop(connection, shopId), logger).DeleteWawiBestellungen(shopAufträge.Select(item => item.Id).ToList());
                // The info entries are written only after DeleteWawiBestellungen returns, so a
                // failing delete logs the error and no per-order entries.
                foreach (OnlineshopFehlerhafteBestellungViewModel onlineshopFehlerhafteBestellungViewModel in (IEnumerable<OnlineshopFehlerhafteBestellungViewModel>)shopAufträge)
                    logger.Information("Shop-Aufrag gelöscht " + onlineshopFehlerhafteBestellungViewModel.InetBestNr + " (" + onlineshopFehlerhafteBestellungViewModel.Id.ToString() + ")");
                return true;
            }
            catch (Exception ex)
            {
                logger.Error(ex);
            }
            return false;
        }

        /// <summary>
        /// Starts the general shop sync via OnlineshopAbgleichController with the given connection.
        /// </summary>
        public static void RunShopabgleich(IDatabaseConnection dbConnection)
        {
            OnlineshopAbgleichController.Run(dbConnection);
        }

        /// <summary>
        /// Runs the sync for each unlocked connector shop, collecting protocol texts and showing
        /// them at the end in one message and one error dialog. A shop flagged by IstWawiResettet
        /// first asks the user how to continue. Once hasError is true it is never reset, so the
        /// current shop and every later shop skip the sync step.
        /// </summary>
        public static void RunConnectorAbgleich(System.Data.IDbConnection connection)
        {
            var hasError = false;
            var protokoll = string.Empty;
            var errorProtokoll = string.Empty;
            var warningProtokoll = string.Empty;

            // Gehe alle nicht gesperrten Connector-Shops durch
            var connectorShops = drameTorList.FindAll().Where(item => !item.IstGesperrt && item.ShopTyp == CYLATRO.Data.Contracts.TransferObjects.CommonSelectors.ShopTyp.CONNECTOR).ToList();
            // Shops are processed in the order FindAll returns them.
            foreach (drameTor connectorShop in connectorShops)
            {
                if (ConnectorAbgleichHelper.IstWawiResettet(connectorShop.kShop))
                {
                    using (WawiResetQuestionForm form = new WawiResetQuestionForm())
                    {
                        // OK with ClearShop set does nothing here and goes straight to the sync
                        // below.
                        if (form.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                        {
                            if (!form.ClearShop)
                            {
                                Connector.Abgleich.Connector connector;
                                string errorMessage;
                                if (ConnectionFactory.GetConnection(connectorShop, out connector, out errorMessage))
                                {
                                    // Removes this shop's rows from dbo.tQueue with a timeout of
                                    // 7200, then clears the mappings on the connector.
                                    connection.ExecuteNonQuery("DELETE FROM dbo.tQueue WHERE dbo.tQueue.kShop = @kShop", new { kShop = connectorShop.kShop }, timeout: 7200);
                                    connector.ClearShopMappings();
                                }
                                else
                                {
                                    // A connection failure here replaces any earlier error text
                                    // instead of appending to it.
                                    errorProtokoll = "Fehler beim Verbindungsaufbau: " + errorMessage;
                                    hasError = true;
                                }
                            }
                        }
                        else
                        {
                            // Cancelling the dialog stops this shop and, through hasError, all
                            // later ones.
                            hasError = true;
                            errorProtokoll = "Abgleich abgebrochen.";
                        }
                    }
                }
                // kShop must be positive for the sync to run.
                if (connectorShop.kShop > 0
                    && !hasError)
                {
                    Connector.Abgleich.Connector connector;
                    string errorMessage;
                    if (ConnectionFactory.GetConnection(connectorShop, out connector, out errorMessage))
                    {
                        // The protocol properties are read right after StartForm returns.
                        AbgleichController abgleichController = new AbgleichController(connector, null);
                        abgleichController.StartForm();
                        // The sync and warning protocols are overwritten per shop, so only the last
                        // synced shop's texts are shown at the end; errors are collected across shops.
                        protokoll = abgleichController.SyncProtokoll;
                        if (!string.IsNullOrWhiteSpace(abgleichController.ErrorProtokoll))
                            errorProtokoll = string.IsNullOrWhiteSpace(errorProtokoll) ? abgleichController.ErrorProtokoll : errorProtokoll + System.Environment.NewLine + abgleichController.ErrorProtokoll;
                        warningProtokoll = abgleichController.WarningProtokoll;
                    }
                    else
                    {
                        var error = "Fehler beim Verbindungsaufbau: " + errorMessage;
                        // This failure is shown at once, separately from the summary dialogs
                        // below.
                        DiContainer.Instance.GetInstance<IMessageWindowService>().ShowMultipleErrors(new AggregateException(new Exception(error)));
                        // A connection failure here skips all remaining shops; the protocols of
                        // earlier shops are still displayed.
                        break;
                    }
                }
            }
            if (!string.IsNullOrWhiteSpace(protokoll) || !string.IsNullOrWhiteSpace(warningProtokoll))
            {
                // When a sync protocol exists, the warnings are appended after a newline;
                // otherwise only the warnings are shown.
                var fullProtocol = !string.IsNullOrWhiteSpace(protokoll) ? protokoll + System.Environment.NewLine + warningProtokoll : warningProtokoll;
                DiContainer.Instance.GetInstance<IMessageWindowService>().ShowMessage(fullProtocol);
            }
            if (!string.IsNullOrWhiteSpace(errorProtokoll))
            {
                // All collected errors are shown as one exception wrapping the joined text.
                DiContainer.Instance.GetInstance<IMessageWindowService>().ShowMultipleErrors(new AggregateException(new Exception(errorProtokoll)));
            }
        }
    }
}
