/*
 * Loads the custom query overviews for one or more areas. It keeps only those the logged-in user
 * may see, then drops any whose SQL text contains blocked keywords. All constructors are private
 * and open their connection at once; the public entry points are the static
 * GetCustomQueryOverviewsByBereich overloads.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Linq.Expressions;
using System.Text.RegularExpressions;
using CYLATRO.Database;
using CYLATRO.Database.Repositories;
using CYLATRO.Framework.Core.Tools.Linq;
using CYLATRO.Shared.Extensions;
using prireTec;
using prireTec.classes.solsaTec;

namespace melveFen.Classes.CustomQueryOverview
{
    class CustomQueryOverviewRepository : RepositoryBase
    {
        private CustomQueryOverviewRepository(DbConnectionFactory factory) : base(factory) 
        {
            GetConnection().Open();
        }

        private CustomQueryOverviewRepository(IDbConnection connection, bool disposeConnection = true) : base(connection, disposeConnection)
        {
            GetConnection().Open();
        }

        private CustomQueryOverviewRepository(IDatabaseConnection connection, bool disposeConnection = false) : base(connection, disposeConnection)
        {
            GetConnection().Open();
        }

        public static IList<ICustomQueryOverview> GetCustomQueryOverviewsByBereich(CustomQueryOverviewBereich bereich) => GetCustomQueryOverviewsByBereich(bereich.Yield());

        public static IList<ICustomQueryOverview> GetCustomQueryOverviewsByBereich(
            IEnumerable<CustomQueryOverviewBereich> bereiche)
        {
            // Restricts to rows with a positive key in the requested areas; the area enum values
            // are passed as ints.
            var filterExpression = cylatroCustomerqueryoverviewList.FindByBereich("[tCustomerQueryOverview].kCustomerQueryOverview > 0", bereiche.Cast<int>());
            // Rights group ids of the logged-in user, used for the visibility check below.
            int[] currentUserGroups = cylatroRechtbenutzergruppenzuordnungList.FindByBenutzer(BenutzerManager.Current.AngemeldeterBenutzer).Select(zuordnung => zuordnung.kRechtBenutzerGruppe).ToArray();
            IEnumerable<int> availableOverviews = filterExpression.Select(overview => overview.kCustomerQueryOverview).Distinct();
            var overviewAuthorizations = cylatroCustomerqueryoverviewrechtList.FindByCustomerQueryOverview(availableOverviews);
            Expression<Func<cylatroCustomerqueryoverviewrecht, int>> groupbyExpression = recht => recht.kCustomerQueryOverview;
            // An overview without any rights rows does not appear in any group and stays visible
            // to everyone. One with rights rows is removed unless a row's group is among the
            // user's groups. For example, overview 7 granted to groups 2 and 5 stays for a user in
            // group 5 and is removed for a user only in group 3.
            foreach (var queryAuthorizedGroups in overviewAuthorizations.GroupBy(groupbyExpression.Compile()))
            {
                if (!queryAuthorizedGroups.Any(requestedGroup => currentUserGroups.Contains(requestedGroup.kRechtBenutzerGruppe)))
                {
                    filterExpression.RemoveAll(overview => overview.kCustomerQueryOverview == queryAuthorizedGroups.Key);
                }
            }

            var result = filterExpression.Select(entity => new CustomQueryOverview(entity)).AsIList<ICustomQueryOverview>();
            // Filtering happens after mapping, so an overview the user may see is still dropped if
            // its SqlText matches.
            result.RemoveAll(IsMaliciousSql);
            return result;
        }

        private static bool IsMaliciousSql(string sql)
        {
            if (string.IsNullOrWhiteSpace(sql))
            {
                return false;
            }
            
            // Whole words, any case. A query that uses "result" as an alias or "table" inside a
            // string literal is also dropped; null or blank SQL passes.
            string pattern = @"\b(EXECUTE|EXEC|DELETE|ALTER|DROP|TRUNCATE|TABLE|COLUMN|CREATE|Result)\b";
            return Regex.IsMatch(sql, pattern, RegexOptions.IgnoreCase | RegexOptions.CultureInvariant);
        }
        
        private static bool IsMaliciousSql(ICustomQueryOverview customListView)
        {
            return IsMaliciousSql(customListView?.SqlText);
        }
    }
}
