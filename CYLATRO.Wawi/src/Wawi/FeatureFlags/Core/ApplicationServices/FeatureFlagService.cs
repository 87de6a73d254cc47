using System;
using System.Collections.Generic;
using System.Configuration;
using System.Linq;
using CYLATRO.Shared.FeatureFlags;
using CYLATRO.Wawi.FeatureFlags.Core.Contracts.ApplicationsServices;

namespace CYLATRO.Wawi.FeatureFlags.Core.ApplicationServices
{
    /// <summary>
    /// A feature is switched on when the client's settings name it: the setting <c>FeatureFlags</c> of the program's
    /// configuration file (<c>appSettings</c> of <c>Wawi.exe.config</c>), the features' names separated by <c>;</c>.
    /// </summary>
    public class FeatureFlagService : IFeatureFlagService, IFeatureFlagRegistrator
    {
        private readonly HashSet<string> _switchedOn = new HashSet<string>(
            (ConfigurationManager.AppSettings["FeatureFlags"] ?? string.Empty)
                .Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries).Select(name => name.Trim()),
            StringComparer.OrdinalIgnoreCase);

        /// <summary>
        /// A module makes its feature known; whether it is on is for the settings to say.
        /// </summary>
        public void Register(FeatureFlag featureFlag)
        {
        }

        public bool IsFeatureActivated(FeatureFlag featureFlag)
        {
            return _switchedOn.Contains(featureFlag.Name);
        }
    }
}
