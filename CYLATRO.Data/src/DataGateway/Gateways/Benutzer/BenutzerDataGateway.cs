using System;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using CYLATRO.Data.Contracts.Gateways.Benutzer;
using CYLATRO.Data.Contracts.TransferObjects.Authorization;
using CYLATRO.Database;

namespace CYLATRO.Data.DataGateway.Gateways.Benutzer
{
    /// <summary>
    /// The users of the program (eazybusiness.dbo.tBenutzer). The password is stored as its SHA-256 checksum in hex,
    /// as the program's login compares it.
    /// </summary>
    public class BenutzerDataGateway : DataGatewayBase, IBenutzerDataGateway
    {
        public BenutzerDataGateway(Func<IDatabaseConnection> connectionFactory)
            : base(connectionFactory)
        {
        }

        /// <summary>The user with the login and password, or null where none matches.</summary>
        public BenutzerDto GetBenutzerByNameAndPassword(string benutzerName, string passwort) =>
            Query<BenutzerDto>(
                "SELECT kBenutzer AS BenutzerKey, cLogin AS BenutzerName, cName AS BenutzerDisplayName FROM eazybusiness.dbo.tBenutzer WHERE cLogin = @cLogin AND cPasswort = @cPasswort",
                new { cLogin = benutzerName, cPasswort = Pruefsumme(passwort) }).FirstOrDefault();

        private static string Pruefsumme(string passwort)
        {
            using (var sha = SHA256.Create())
            {
                return string.Concat(sha.ComputeHash(Encoding.UTF8.GetBytes(passwort ?? string.Empty)).Select(b => b.ToString("x2")));
            }
        }
    }
}
