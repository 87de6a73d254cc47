#region

using System;
using System.Collections.Generic;
using System.Linq;
using CYLATRO.Data.Contracts.TransferObjects.Authorization;

#endregion

namespace melveFen.Classes.Startup.Hooks
{
    internal partial class AbonnementenCheck
    {
        /// <summary>
        /// The rights that concern subscriptions (Abonnement): whoever holds one of them is warned of users without an
        /// unlock code.
        /// </summary>
        private static IEnumerable<BenutzerRecht> GetAbonnementRechte()
        {
            return Enum.GetValues(typeof(BenutzerRecht)).Cast<BenutzerRecht>()
                .Where(recht => recht.ToString().Contains("Abonnement"));
        }
    }
}
