using System.Data;
using System.Linq;
using CYLATRO.Database;
using CYLATRO.Wawi.Sync.Core.Domain.Pos.Entities;

namespace CYLATRO.Wawi.Sync.Core.Domain.Pos.Repositories;

/// <summary>
/// Reads how the POS shops sell an article as a voucher (<see cref="ProductVoucherEntity"/>) on the connection handed in.
/// </summary>
public class PosProductVoucherRepository
{
    private readonly IDbConnection _connection;

    public PosProductVoucherRepository(IDbConnection connection)
    {
        _connection = connection;
    }

    /// <summary>The voucher setting of the article; null where it is no voucher.</summary>
    public ProductVoucherEntity GetProductVoucherByProductId(int productId)
    {
        const string sql = "SELECT kArtikel, nMutliplevoucher, nVoucherType FROM Pos.tArtikelGutschein WHERE kArtikel = @ProductId";
        var parameter = new Microsoft.Data.SqlClient.SqlParameter("@ProductId", productId);
        return (_connection is IDatabaseConnection database
                ? database.Query<ProductVoucherEntity>(sql, (object)new[] { parameter })
                : _connection.Query<ProductVoucherEntity>(sql, default, default, parameter))
            .FirstOrDefault();
    }
}
