using CYLATRO.Data.Contracts.Keys;
using Microsoft.Data.SqlClient;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Storage.ValueConversion;

namespace CYLATRO.WMS.Shipment.Application.PackagingMaterials;

/// <summary>
/// The queryable packaging materials of the Wawi database (Schema/WmsShipment.sql), so that sorting, filtering and
/// paging run as one SQL query.
/// </summary>
internal sealed class ShipmentDbContext(DbContextOptions<ShipmentDbContext> options) : DbContext(options)
{
    /// <summary>
    /// The packaging materials (nSonderTyp = 1) with their name in the default language and their shipping methods
    /// as a JSON array.
    /// </summary>
    internal const string PackagingMaterialsSql = """
        SELECT a.kArtikel AS Id, a.cArtNr AS Sku, b.cName AS Name, a.cBarcode AS Gtin,
               a.fGewicht AS ShippingWeight, a.fArtGewicht AS ItemWeight,
               '[' + ISNULL((SELECT STRING_AGG(CAST(v.kVersandArt AS varchar(11)), ',')
                             FROM dbo.tPackmittelVersandArt v WHERE v.kArtikel = a.kArtikel), '') + ']' AS AssignedShippingMethodIds
        FROM dbo.tArtikel a
        LEFT JOIN dbo.tArtikelBeschreibung b ON b.kArtikel = a.kArtikel
             AND b.kSprache = (SELECT TOP 1 s.kSprache FROM dbo.tSprache s WHERE s.nStandard = 1)
        WHERE a.nSonderTyp = 1
        """;

    /// <summary>
    /// Creates the context on the connection string of the Wawi database.
    /// </summary>
    public static ShipmentDbContext Create(string connectionString)
        => new(new DbContextOptionsBuilder<ShipmentDbContext>().UseSqlServer(connectionString).Options);

    /// <summary>
    /// Returns the packaging materials, only those assigned to <paramref name="shippingMethodId"/> when given.
    /// </summary>
    public IQueryable<PackagingMaterialListItem> PackagingMaterials(VersandartKey shippingMethodId)
        => shippingMethodId is null
            ? Set<PackagingMaterialListItem>().FromSqlRaw(PackagingMaterialsSql)
            : Set<PackagingMaterialListItem>().FromSqlRaw(
                PackagingMaterialsSql + " AND EXISTS (SELECT 1 FROM dbo.tPackmittelVersandArt f WHERE f.kArtikel = a.kArtikel AND f.kVersandArt = @kVersandArt)",
                new SqlParameter("@kVersandArt", shippingMethodId.GetIdentifier()));

    /// <inheritdoc />
    protected override void OnModelCreating(ModelBuilder modelBuilder)
    {
        var item = modelBuilder.Entity<PackagingMaterialListItem>();
        item.HasNoKey().ToView(null);
        item.Property(x => x.Id).HasConversion(key => key.GetIdentifier(), id => new ArtikelKey(id));
        item.Property(x => x.ShippingWeight).HasPrecision(25, 13);
        item.Property(x => x.ItemWeight).HasPrecision(25, 13);
        item.PrimitiveCollection(x => x.AssignedShippingMethodIds)
            .ElementType(e => e.HasConversion(new ValueConverter<VersandartKey, int>(key => key.GetIdentifier(), id => new VersandartKey(id))));
    }
}
