using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data;
using System.Linq;
using CYLATRO.Database;
using CYLATRO.Wawi.Sync.Core.Logging;
using Microsoft.Data.SqlClient;
using prireTec.classes.solsaTec;

namespace CYLATRO.Wawi.Sync.Core.Services.Pos;

/// <summary>
/// The storage places of a POS shop's warehouses (tShop): the places a sale is delivered from, and the place a return is
/// booked into. The returns warehouse is read as the first commit's older sync reads it (kWarenlagerRetoure,
/// kWarenlagerRetourePlatz, nWarenlagerRetourePlatztyp). No file names where the warehouse a till sells from is kept: it is
/// the chosen column tShop.kWarenlagerAusgang (prireTec/sql/Pos.Kasse.sql).
/// </summary>
public class PosWarehouseService
{
    private const string NichtKonfiguriert = "Das Warenlager für die Kasse wurde nicht korrekt konfiguriert!";

    private readonly IDbConnection _connection;
    private readonly int _shopId;
    private readonly PosLogger _logger;

    public PosWarehouseService(IDbConnection connection, int shopId, PosLogger logger)
    {
        _connection = connection;
        _shopId = shopId;
        _logger = logger.CreateProxy();
        _logger.Modul = typeof(PosWarehouseService);
    }

    /// <summary>
    /// The active places of the warehouse the till sells from, the first one first (it takes the corrections of missing
    /// stock). A till without that warehouse, or a warehouse without an active place, is not set up correctly.
    /// </summary>
    public IList<PosWarehouse> FindeWarenlagerFürAusgang()
    {
        var shop = Query<Shop>("SELECT tShop.kWarenlagerAusgang, tShop.kWarenlagerRetoure, tShop.kWarenlagerRetourePlatz, tShop.nWarenlagerRetourePlatztyp " +
                               "FROM dbo.tShop WHERE tShop.kShop = @ShopId", new SqlParameter("@ShopId", _shopId)).FirstOrDefault();
        if (shop?.WarenlagerAusgangId == null)
        {
            throw new Exception(NichtKonfiguriert);
        }

        var plätze = Query<PosWarehouse>("SELECT tWarenLagerPlatz.kWarenLager AS WarenlagerId, tWarenLagerPlatz.kWarenLagerPlatz AS WarenlagerPlatzId " +
                                         "FROM dbo.tWarenLagerPlatz JOIN dbo.tWarenLager ON tWarenLager.kWarenLager = tWarenLagerPlatz.kWarenLager " +
                                         "WHERE tWarenLagerPlatz.nStatus = 0 AND tWarenLager.nAktiv = 1 AND tWarenLagerPlatz.kWarenLager = @WarenlagerId " +
                                         "ORDER BY tWarenLagerPlatz.kWarenLagerPlatz", new SqlParameter("@WarenlagerId", shop.WarenlagerAusgangId.Value));
        if (plätze.Count == 0)
        {
            throw new Exception(NichtKonfiguriert);
        }

        _logger.Debug($"Warenlager {shop.WarenlagerAusgangId} mit {plätze.Count} Plätzen für den Ausgang");
        return plätze;
    }

    /// <summary>
    /// The place a return is booked into: the returns place where the till names one; else the first active place of the
    /// returns warehouse of the returns place type, or, without one, of a type that takes in goods.
    /// </summary>
    public PosWarehouse FindeWarenlagerFürRetoure()
    {
        var shop = Query<Shop>("SELECT tShop.kWarenlagerAusgang, tShop.kWarenlagerRetoure, tShop.kWarenlagerRetourePlatz, tShop.nWarenlagerRetourePlatztyp " +
                               "FROM dbo.tShop WHERE tShop.kShop = @ShopId", new SqlParameter("@ShopId", _shopId)).FirstOrDefault();
        if (shop?.WarenlagerRetoureId == null)
        {
            throw new Exception(NichtKonfiguriert);
        }

        if (shop.WarenlagerRetourePlatzId.HasValue)
        {
            return new PosWarehouse { WarenlagerId = shop.WarenlagerRetoureId.Value, WarenlagerPlatzId = shop.WarenlagerRetourePlatzId.Value };
        }

        var platztypen = shop.WarenlagerRetourePlatztypId.HasValue
            ? new List<cylatroWarenlagerplatzBase.Platztyp> { (cylatroWarenlagerplatzBase.Platztyp)shop.WarenlagerRetourePlatztypId.Value }
            : new List<cylatroWarenlagerplatzBase.Platztyp>
            {
                cylatroWarenlagerplatzBase.Platztyp.Eingang,
                cylatroWarenlagerplatzBase.Platztyp.Standard,
                cylatroWarenlagerplatzBase.Platztyp.Wareneingang,
                cylatroWarenlagerplatzBase.Platztyp.Abhol_Ort,
                cylatroWarenlagerplatzBase.Platztyp.Wareneingang_Alternativ,
                cylatroWarenlagerplatzBase.Platztyp.Zerlegung_Zerlegte_Artikel
            };
        var parameter = platztypen.Select((platztyp, index) => new SqlParameter("@Platztyp" + index, (int)platztyp)).ToList();
        var platz = Query<PosWarehouse>("SELECT TOP 1 tWarenLagerPlatz.kWarenLager AS WarenlagerId, tWarenLagerPlatz.kWarenLagerPlatz AS WarenlagerPlatzId " +
                                        "FROM dbo.tWarenLagerPlatz JOIN dbo.tWarenLager ON tWarenLager.kWarenLager = tWarenLagerPlatz.kWarenLager " +
                                        "WHERE tWarenLagerPlatz.nStatus = 0 AND tWarenLager.nAktiv = 1 AND tWarenLagerPlatz.kWarenLager = @WarenlagerId " +
                                        $"AND tWarenLagerPlatz.kWarenLagerPlatzTyp IN ({string.Join(", ", parameter.Select(item => item.ParameterName))}) ORDER BY tWarenLagerPlatz.kWarenLagerPlatz",
                parameter.Concat(new[] { new SqlParameter("@WarenlagerId", shop.WarenlagerRetoureId.Value) }).ToArray())
            .FirstOrDefault();
        return platz ?? throw new Exception(NichtKonfiguriert);
    }

    /// <summary>The rows on the service's connection: the product's own connection runs them itself.</summary>
    private IList<T> Query<T>(string sql, params SqlParameter[] parameters)
    {
        return _connection is IDatabaseConnection database
            ? database.Query<T>(sql, (object)parameters)
            : _connection.Query<T>(sql, default, default, parameters);
    }

    private class Shop
    {
        [Column("kWarenlagerAusgang")]
        public int? WarenlagerAusgangId { get; set; }

        [Column("kWarenlagerRetoure")]
        public int? WarenlagerRetoureId { get; set; }

        [Column("kWarenlagerRetourePlatz")]
        public int? WarenlagerRetourePlatzId { get; set; }

        [Column("nWarenlagerRetourePlatztyp")]
        public byte? WarenlagerRetourePlatztypId { get; set; }
    }
}
