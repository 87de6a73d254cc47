using CYLATRO.Database;
using CYLATRO.PPS.Facilities.Persistence.Entities;
using Dapper;

namespace CYLATRO.PPS.Facilities.Persistence;

/// <summary>
/// Reads the producers from Pps.tProducerlist (sql/Pps.tProducerlist.sql) on SQL Server, their columns as
/// <see cref="ProducerlistEntity"/> names them. Without a given connection factory each call opens its own connection
/// to the database the program is logged in to.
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
		SqlMapper.AddTypeHandler(new ContactKeyTypeHandler());
	}

	public ProducerlistRepository()
		: this(DbConnectionManager.Current.GetDatabaseConnection)
	{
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
