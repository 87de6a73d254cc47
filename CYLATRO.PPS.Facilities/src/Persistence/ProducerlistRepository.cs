using CYLATRO.Database;
using CYLATRO.PPS.Facilities.Persistence.Entities;
using Dapper;

namespace CYLATRO.PPS.Facilities.Persistence;

/// <summary>
/// Reads the producers from Pps.tProducerlist (sql/Pps.tProducerlist.sql) on SQL Server, their columns as
/// <see cref="ProducerlistEntity"/> names them; each call opens a connection of the factory the container hands in (to
/// the database the program is logged in to).
/// </summary>
public class ProducerlistRepository : IProducerlistRepository
{
	internal const string SelectSql = @"SELECT kContact, cContactNr, cFirma, cName, cVorname, cTel, cFax, cEMail, cPLZ, cOrt, cLand, cZusatz,
    cAnrede, cTitel, cStrasse, cAdressZusatz, dErstellt, cMobil, cUSTID, cWWW, cBundesland, cHerkunft, cHRNr, Gesperrt
FROM Pps.tProducerlist
ORDER BY cContactNr";

	private readonly Func<IDatabaseConnection> _connectionFactory;

	static ProducerlistRepository()
	{
		// The contact's key column is read into its key, as the data gateways read theirs.
		SqlMapper.AddTypeHandler(typeof(ContactKey), new IdentityKeyTypeHandler());
	}

	public ProducerlistRepository(Func<IDatabaseConnection> connectionFactory)
	{
		_connectionFactory = connectionFactory;
	}

	public IReadOnlyList<ProducerlistEntity> GetProducers()
	{
		using var connection = _connectionFactory();
		return connection.Query<ProducerlistEntity>(SelectSql).ToList();
	}
}
