using System.Configuration;

namespace CYLATRO.SettingsProviders
{
    public static class ApplicationSettingsBaseExtensions
    {
        /// <summary>
        /// Lets every setting of <paramref name="settings" /> be kept by the <see cref="DatabaseSettingsProvider" />,
        /// also those not marked for it.
        /// </summary>
        public static void Register(this ApplicationSettingsBase settings)
        {
            if (!(settings.Providers[nameof(DatabaseSettingsProvider)] is DatabaseSettingsProvider provider))
            {
                provider = new DatabaseSettingsProvider();
                provider.Initialize(null, null);
                settings.Providers.Add(provider);
            }

            foreach (SettingsProperty property in settings.Properties)
            {
                property.Provider = provider;
            }
        }
    }
}
