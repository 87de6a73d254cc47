/*
 * Declares static fields of a partial class, so every part shares one copy of each value.
 */
using System.Windows.Forms;

namespace melveFen.Forms.Amazon.AmazonXmlFeeds
{
    public static partial class AmazonControlGenerator
    {
        public static object mySave = null;
        public static string mySubCategory;
        public static string mySubSubCategory;
        /// <summary>
        /// Private to this partial class, starting false.
        /// </summary>
        static bool isInitialized = false;
        public static string cFehlt;
    }
}
