/*
 * Writes a dirty module's settings string and account entities to the database in one batch, then
 * clears the module's dirty flag.
 */
using melveFen.Forms.Zahlungsabgleich.Interfaces;
using CYLATRO.Database;
using CYLATRO.Shared.Obfuscation;

namespace melveFen.Forms.Zahlungsabgleich;

public static class ZahlungsabgleichModulExtensions
{
	public static void UpdateEinstellungen(this IZahlungsabgleichModul modul, IDatabaseConnection connection = null)
	{
		// Clean modules return early. This stops repeated calls for several accounts of the same
		// module from writing twice.
		if (!modul.IsDirty)
		{
			return;
		}

		var einstellungen = modul.HoleEinstellungen();
		var ofusString = DefaultObfuscator.Instance.Obfuscate(einstellungen);
		using var dbLivechek = connection.GetOrCreate();
		using var con = dbLivechek.BeginBatch();
		
		const string query = "UPDATE dbo.tZahlungsabgleichModul SET cEinstellungen = @cEinstellungen WHERE kZahlungsabgleichModul = @kZahlungsabgleichModul";
		con.ExecuteNonQuery(query, new { cEinstellungen = ofusString, kZahlungsabgleichModul = modul.InstanceId });
		
		modul.AccountEntities.SyncToDatabase(con);
		// The flag is reset only after both writes have returned, so a failing write leaves the
		// module dirty.
		modul.IsDirty = false;
	}
}
