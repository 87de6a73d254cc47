/*
 * Serves the producers overview's texts from this assembly's embedded resources, in Culture where
 * one is set.
 */
using System.Globalization;
using System.Resources;

namespace CYLATRO.PPS.Facilities.Properties
{
    /// <summary>
    /// The texts of the producers overview.
    /// </summary>
    public class PpsFacilitiesResource
    {
        private static ResourceManager _resourceManager;

        /// <summary>
        /// Built at the first read and reused; its base name must equal the embedded resource's
        /// full name.
        /// </summary>
        public static ResourceManager ResourceManager =>
            _resourceManager ?? (_resourceManager = new ResourceManager("CYLATRO.PPS.Facilities.Properties.PpsFacilitiesResource", typeof(PpsFacilitiesResource).Assembly));

        /// <summary>
        /// Null means the calling thread's current UI culture.
        /// </summary>
        public static CultureInfo Culture { get; set; }

        public static string Pps_MainArea_ManufactorNode_Title => ResourceManager.GetString("Pps_MainArea_ManufactorNode_Title", Culture);

        public static string Pps_MainArea_ManufactorNode_Tooltip => ResourceManager.GetString("Pps_MainArea_ManufactorNode_Tooltip", Culture);
    }
}
