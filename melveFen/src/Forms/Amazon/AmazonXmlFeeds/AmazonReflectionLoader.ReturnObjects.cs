/*
 * Keeps shared loader state: one static list of entries, each pairing a PropertyInfo array with a
 * name.
 */
using System.Collections.Generic;


namespace melveFen.Forms.Amazon.AmazonXmlFeeds
{
    public static partial class AmazonReflectionLoader
    {
        /// <summary>
        /// Static, so every use of the loader shares this one list, which starts empty.
        /// </summary>
        private static List<ReflectionLoaderReturnObject> returnObjects = new List<ReflectionLoaderReturnObject>();
        public static string cSubKateogrie = null;
    }

    public class ReflectionLoaderReturnObject
    {
        private System.Reflection.PropertyInfo[] propertyInfos;
        private string cName;
        /// <summary>
        /// The array is stored by reference, not copied, so later changes to it show through
        /// PropertyInfoArray.
        /// </summary>
        public ReflectionLoaderReturnObject(System.Reflection.PropertyInfo[] pInfo, string cName)
        {
            propertyInfos = pInfo;
            this.cName = cName;
        }
        public System.Reflection.PropertyInfo[] PropertyInfoArray
        {
            get
            {
                return propertyInfos;
            }
        }
        public string Name
        {
            get
            {
                return cName;
            }
        }
    }
}
