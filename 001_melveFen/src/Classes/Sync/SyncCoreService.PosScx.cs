// The members of SyncCoreService.cs (first commit) that the POS and SCX sync cores call, moved here unchanged; this part stays
// out of the build until the services they create come in (README, melveFen.csproj).
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Xml.Linq;
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Data.Contracts.TransferObjects.Authorization;
using CYLATRO.Database;
using prireTec;
using prireTec.classes;
using prireTec.classes.solsaTec;
using prireTec.classes.solsaTec.Verkauf;
using prireTec.classes.ShopAuftrag;
using prireTec.Templates;
using prireTec.Templates.Renderer;
using CYLATRO.Framework.Core.Tools.Logging;
using CYLATRO.Framework.Core.Tools.Reflection;
using CYLATRO.Framework.Core.Tools.Linq;
using CYLATRO.Infrastructure.Ioc;
using CYLATRO.Keys;
using melveFen.Classes.Rechteverwaltung;
using melveFen.Classes.Sync;
using melveFen.Classes.Sync.Pos;
using melveFen.Classes.Sync.Scx;
using melveFen.Classes.Sync.Vcs;
using melveFen.Classes.UniqueSessionManager;
using melveFen.Models.PropertyProxy.Artikel;
using CYLATRO.Wawi.License.Core.Contracts;
using CYLATRO.Wawi.License.Core.Contracts.Domain.Request;
using CYLATRO.Wawi.License.Core.Contracts.Domain.Response;
using CYLATRO.Wawi.Marketplace.Scx.SellerApi.Types.Dtos.Orders;
using CYLATRO.Wawi.Marketplace.Scx.SellerApi.Types.Dtos.Universals;
using CYLATRO.Wawi.Sync.Core.Domain.Pos.Calls;
using CYLATRO.Wawi.Sync.Core.Domain.Scx.Calls;
using CYLATRO.Wawi.Sync.Core.Domain.Scx.TableEntities.Entities;
using CYLATRO.Wawi.Sync.Core.Logging;
using CYLATRO.Wawi.Sync.Core.Services;
using CYLATRO.Wawi.Sync.Core.Services.Pos;
using CYLATRO.Wawi.Sync.Core.Services.Pos.Order;
using CYLATRO.Wawi.Sync.Core.Services.Scx;
using CYLATRO.Wawi.VoucherCloud.Core.Contracts;
using CYLATRO.Wawi.Verkaufsverwaltung.Core.Contracts.ApplicationServices;
using CYLATRO.Wawi.Verkaufsverwaltung.Core.Contracts.Domain.Zahlungen;
using BO = prireTec.classes.solsaTec.Verkauf;

namespace melveFen.Classes.Sync
{
    public partial class SyncCoreService
    {
        /// <summary>
        /// Erstellt oder Updatet den verwendeten Auftrag für POS Orders aus
        /// der POS API.
        /// </summary>
        /// <param name="orderEntity">das Entity für den Auftrag der POS API</param>
        /// <param name="shopId">die Shop ID</param>
        /// <param name="connection">die Datenbankverbindung</param>
        /// <param name="poslogger">der POS Logger</param>
        /// <param name="shopSubShopId">die SubShop ID (falls verfügbar)</param>
        /// <param name="wawiAuftrag">optional: der bestehende Auftrag aus der Wawi</param>
        /// <param name="createPayments">ob die Zahlungen für den Auftrag erstellt werden sollen</param>
        /// <returns>das Ergebnis der Auftrag-Eintragung</returns>
        public IPosResultCommand CreateOrUpdatePosAuftrag(OrderEntity orderEntity, int shopId, IDatabaseConnection connection, PosLogger poslogger, int shopSubShopId, cylatroAuftrag wawiAuftrag = null, bool createPayments = true)
        {
            // A new service is built per call so shop, subshop, connection and logger never leak
            // between orders of different shops.
            var service = new PosOrderCreationService(shopId, connection, poslogger, shopSubShopId);
            return service.CreateOrUpdatePosAuftrag(orderEntity, wawiAuftrag, createPayments);
        }
    }
}
