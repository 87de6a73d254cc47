/*
 * Reads the B2B customer group stored for an Amazon user on one platform and returns it as a key.
 * Where no group is stored, it returns an empty KundenGruppeKey.
 */
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Wawi.Marktplatz.Amazon.Core.Contracts.Domain.Services.Orders;
using prireTec;

namespace melveFen.Classes.Amazon.AmazonBusiness
{
    /// <summary>
    /// Die Kundengruppe der Geschäftskunden (B2B) eines Amazon-Kontos auf einem Marktplatz (Amazon.tB2BKundengruppe; keine
    /// Datei nennt die Tabelle: gewählt, prireTec/sql/Marktplatzverwaltung.Amazon.sql).
    /// </summary>
    public class AmazonKundengruppenService : IAmazonKundengruppenService
    {
        public KundenGruppeKey GetB2BKundengruppe(PlattformKey plattform, AmazonUserKey amazonUser)
        {
            var rows = DB.getDataRows("SELECT kKundenGruppe FROM Amazon.tB2BKundengruppe WHERE kUser = @kUser AND kPlattform = @kPlattform",
                new pelriTix("@kUser", amazonUser.kUser), new pelriTix("@kPlattform", plattform.kPlattform));
            // No row and a NULL kKundenGruppe both give the default key. If several rows match,
            // only the first is read.
            return rows.Rows.Count == 0 || rows.Rows[0]["kKundenGruppe"] is System.DBNull
                ? new KundenGruppeKey()
                : new KundenGruppeKey(System.Convert.ToInt32(rows.Rows[0]["kKundenGruppe"]));
        }
    }
}
