/*
 * Checks that once IdentityKeyTypeHandler.Register has run, parsing a data reader into
 * WarenlagerDto turns an int key column into a WarenlagerKey, a DBNull key into null and an int
 * into the FulfillmentTyp enum.
 */
using System.Data;
using System.Linq;
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Data.Contracts.TransferObjects.CommonSelectors;
using CYLATRO.Database;
using Dapper;
using NUnit.Framework;

namespace CYLATRO.Data.Tests;

/// <summary>
/// The gateways read key columns straight into the key properties of their transfer objects.
/// </summary>
[TestFixture]
public class IdentityKeyTypeHandlerTests
{
    [Test]
    public void Rows_KeyColumnsBecomeKeys_NullStaysNull_NumbersBecomeEnums()
    {
        // Register runs before Parse so that the key types have their handlers when the columns
        // are read.
        IdentityKeyTypeHandler.Register();
        var table = new DataTable();
        table.Columns.Add("WarenlagerKey", typeof(int));
        table.Columns.Add("FulfillmentTyp", typeof(int));
        table.Columns.Add("QuelllagerKey", typeof(int));
        // One row: key 4, type 1, and a null source warehouse that must stay null rather than
        // becoming a key.
        table.Rows.Add(4, 1, System.DBNull.Value);

        var lager = table.CreateDataReader().Parse<WarenlagerDto>().Single();

        Assert.That(lager.WarenlagerKey, Is.EqualTo(new WarenlagerKey(4)));
        Assert.That(lager.FulfillmentTyp, Is.EqualTo(FulfillmentTyp.Amazon));
        Assert.That(lager.QuelllagerKey, Is.Null);
    }
}
