using static melveFen.Classes.License.Config;

namespace melveFen.Classes.License
{
    /// <summary>
    /// Answers licence questions of the program from the licence service.
    /// </summary>
    public static class Handler
    {
        /// <summary>
        /// Whether the licence server lists a licence of the application that has not expired.
        /// </summary>
        public static bool HasLicense(Applications application)
        {
            return License(application, out Template.License license) && license.dExpires > System.DateTime.Now;
        }

        /// <summary>
        /// The licence of the application that the licence server lists, where it lists one.
        /// </summary>
        public static bool License(Applications application, out Template.License license)
        {
            // Stands in: the licence server cannot be reached here, so it lists no licence.
            license = null;
            return false;
        }
    }
}
