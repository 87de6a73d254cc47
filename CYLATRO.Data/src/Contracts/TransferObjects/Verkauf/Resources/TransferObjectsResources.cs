/*
 * Serves four display names of the tax special treatments as static properties. Each property
 * reads its own key from one resource set that is embedded in this assembly, through a single
 * shared ResourceManager. The Culture property decides which language those lookups return.
 */
using System.Globalization;
using System.Resources;

namespace CYLATRO.Data.Contracts.TransferObjects.Verkauf.Resources
{
    /// <summary>
    /// The texts of the sales transfer objects (in no file; written with the keys its caller, the tax workflow action, reads).
    /// </summary>
    public class TransferObjectsResources
    {
        /// <summary>
        /// Stays null until ResourceManager is first read; it is then reused for every lookup.
        /// </summary>
        private static ResourceManager _resourceManager;

        public static ResourceManager ResourceManager =>
            _resourceManager ?? (_resourceManager = new ResourceManager("CYLATRO.Data.Contracts.TransferObjects.Verkauf.Resources.TransferObjectsResources", typeof(TransferObjectsResources).Assembly));

        /// <summary>
        /// While null, GetString falls back to the current thread's UI culture.
        /// </summary>
        public static CultureInfo Culture { get; set; }

        /// <summary>
        /// Each of these returns null when its key is absent from the resources.
        /// </summary>
        public static string Steuersonderbehandlung_Enum_Keine_DisplayName => ResourceManager.GetString("Steuersonderbehandlung_Enum_Keine_DisplayName", Culture);

        public static string Steuersonderbehandlung_Enum_ReverseCharge_DisplayName => ResourceManager.GetString("Steuersonderbehandlung_Enum_ReverseCharge_DisplayName", Culture);

        public static string Steuersonderbehandlung_Enum_Umsatzsteuerbefreit_DisplayName => ResourceManager.GetString("Steuersonderbehandlung_Enum_Umsatzsteuerbefreit_DisplayName", Culture);

        public static string Steuersonderbehandlung_Enum_Umsatzsteuerpflichtig_DisplayName => ResourceManager.GetString("Steuersonderbehandlung_Enum_Umsatzsteuerpflichtig_DisplayName", Culture);
    }
}
