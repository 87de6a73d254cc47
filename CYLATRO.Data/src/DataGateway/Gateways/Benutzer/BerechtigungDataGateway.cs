/*
 * Reads the rights, which of them a user holds through rights groups, and the list of
 * administrators from the user table.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CYLATRO.Data.Contracts.Gateways.Benutzer;
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Data.Contracts.TransferObjects.Authorization;
using CYLATRO.Database;

namespace CYLATRO.Data.DataGateway.Gateways.Benutzer
{
    /// <summary>
    /// The rights (tRecht) and who has them (the users of the rights groups that hold them active in tRechte); administrators are the users marked nAdmin.
    /// </summary>
    public class BerechtigungDataGateway : DataGatewayBase, IBerechtigungDataGateway
    {
        /// <summary>
        /// The string has no trailing space, so every suffix that callers append starts with one.
        /// </summary>
        private const string RechtSql = "SELECT r.kRecht AS BerechtigungKey, r.cAnzeigeName AS Name, r.cBeschreibung AS Beschreibung FROM dbo.tRecht r";

        public BerechtigungDataGateway(Func<IDatabaseConnection> connectionFactory)
            : base(connectionFactory)
        {
        }

        /// <summary>
        /// Reads tBenutzer with its database named explicitly; only nAdmin = 1 counts as an
        /// administrator.
        /// </summary>
        public List<BenutzerKey> GetAllAdmins() =>
            Query<int>("SELECT kBenutzer FROM eazybusiness.dbo.tBenutzer WHERE nAdmin = 1").Select(k => new BenutzerKey(k)).ToList();

        public IEnumerable<BerechtigungDto> GetAllBerechtigungen() => Query<BerechtigungDto>(RechtSql + " ORDER BY r.nSort");

        /// <summary>
        /// A right counts where any group the user is assigned to holds it with nAktiv = 1. The IN
        /// subquery yields each right once, even when several groups hold it. Administrators get no
        /// extra rights from this query.
        /// </summary>
        public IEnumerable<BerechtigungDto> GetBenutzerBerechtigungen(BenutzerKey benutzerKey) =>
            Query<BerechtigungDto>(RechtSql + " WHERE r.kRecht IN (SELECT g.kRecht FROM dbo.tRechte g JOIN dbo.tRechtBenutzerGruppenZuordnung z "
                + "ON z.kRechtBenutzerGruppe = g.kRechtBenutzerGruppe WHERE z.kBenutzer = @kBenutzer AND g.nAktiv = 1) ORDER BY r.nSort", new { benutzerKey.kBenutzer });
    }
}
