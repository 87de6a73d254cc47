/*
 * Reads product compliance contacts, each with one company name, by appending either an ORDER BY
 * or a key filter to one shared SELECT and mapping every row into private read-only types. Both
 * methods run the read inside Task.Run, and neither uses the application context.
 */
#nullable enable
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Threading.Tasks;
using CYLATRO.Core.Contracts.Context;
using CYLATRO.Wawi.ContactManagement.Core.Contracts.ApplicationServices;
using CYLATRO.Wawi.ContactManagement.Core.Contracts.Domain.Keys;
using CYLATRO.Wawi.ContactManagement.Core.Contracts.Domain.Models;
using prireTec;

namespace CYLATRO.Wawi.ContactManagement.Core.ApplicationServices;

/// <summary>
/// The product compliance contacts (Contact.tProductComplianceContact) with the first address of their contact
/// (Contact.tAddress), as the responsible persons' address lists join them.
/// </summary>
public class ProductComplianceService : IProductComplianceService
{
    /// <summary>
    /// OUTER APPLY keeps contacts that have no address, giving them a NULL name; TOP 1 ordered by
    /// kAddress takes the lowest-keyed address, so addresses 7 and 3 yield the name of 3.
    /// </summary>
    private const string SelectSql = @"SELECT Compliance.kProductComplianceContact, Adresse.cCompanyName
FROM Contact.tProductComplianceContact AS Compliance
OUTER APPLY (SELECT TOP 1 tAddress.cCompanyName FROM Contact.tAddress WHERE tAddress.kContact = Compliance.kContact ORDER BY tAddress.kAddress) AS Adresse";

    public Task<IReadOnlyCollection<IProductComplianceContactAggregate>> GetAllAsync(IApplicationContext? applicationContext = null)
    {
        // ToList runs the mapping inside the task; in T-SQL ascending order, rows with a NULL name
        // come first.
        return Task.Run(() => (IReadOnlyCollection<IProductComplianceContactAggregate>)Lesen(DB.getDataRows(SelectSql + "\r\nORDER BY Adresse.cCompanyName")).ToList());
    }

    public Task<IProductComplianceContactAggregate?> GetByKeyAsync(ProductComplianceContactKey key, IApplicationContext? applicationContext = null)
    {
        // The key goes in as a parameter, and FirstOrDefault gives null when no row matches.
        return Task.Run(() => Lesen(DB.getDataRows(SelectSql + "\r\nWHERE Compliance.kProductComplianceContact = @kProductComplianceContact",
            new pelriTix("@kProductComplianceContact", key.kProductComplianceContact))).FirstOrDefault());
    }

    private static IEnumerable<IProductComplianceContactAggregate> Lesen(DataTable zeilen)
    {
        // A missing address arrives as DBNull, which is not a string, so it becomes an empty
        // string and CompanyName is never null.
        return zeilen.Rows.Cast<DataRow>().Select(zeile => new ProductComplianceContact(
            new ProductComplianceContactKey(System.Convert.ToInt32(zeile["kProductComplianceContact"])),
            new Adresse(zeile["cCompanyName"] as string ?? string.Empty)));
    }

    private sealed class ProductComplianceContact : IProductComplianceContactAggregate
    {
        public ProductComplianceContact(ProductComplianceContactKey innerKey, IContactAddress address)
        {
            InnerKey = innerKey;
            Address = address;
        }

        public ProductComplianceContactKey InnerKey { get; }

        public IContactAddress Address { get; }
    }

    private sealed class Adresse : IContactAddress
    {
        public Adresse(string companyName)
        {
            CompanyName = companyName;
        }

        public string CompanyName { get; }
    }
}
