/*
 * Declares shared static state as public PropertyInfo arrays, one per named attribute, plus a
 * private list of ReflectionLoaderReturnObject entries.
 */
using System.Collections.Generic;
using System.Reflection;

#pragma warning disable CS0168

namespace melveFen.Forms.Amazon.AmazonXmlFeeds
{
    public static partial class AmazonReflectionLoader
	{

		/// <summary>
		/// Each array field starts out null, because none is given a value where it is declared.
		/// </summary>
		public static PropertyInfo[] pSoftwarePlatform;
		public static PropertyInfo[] pStoneType;
		public static PropertyInfo[] pPitchCircleDiameter;
		public static PropertyInfo[] pComputerPlatform;
		public static PropertyInfo[] pGraphicsCard;
	    /// <summary>
	    /// This list also starts out null, so code must create it before adding to or reading from
	    /// it.
	    /// </summary>
	    private static List<ReflectionLoaderReturnObject> loadedReturnObjects;
		public static PropertyInfo[] pMemorySizeDimension;
	}

#pragma warning restore
}
