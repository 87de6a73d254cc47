/*
 * Translates FileTypes values into export targets in two forms, a string code and an
 * LlExportTarget value, each through its own switch that throws NotImplementedException for any
 * value it does not list. The rest keeps one shared registry of cylatroTypeDescriptor objects
 * keyed by Type. Types enter through Add, AddRange or the indexer, which adds a type it does not
 * hold yet. After each addition FillRecursive keeps scanning every registered descriptor until
 * each enumerable property type and each IEnumerable<T> element type has a descriptor of its own.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using evrilix.ListLabel19;
using Type = System.Type;

namespace JalteVan {
    public static class FileTypesHelper
    {
        /// <summary>
        /// Gets the LLExportTarget corresponding to FileTypes
        /// </summary>
        /// <param name="type">FileTypes</param>
        /// <returns></returns>
        public static string GetExportTargetAsString(FileTypes type)
        {
            // The string codes do not always follow the member names: Bitmap, Jpeg, MultiTiff, Png
            // and Tiff get a PICTURE_ prefix, MetaFile gives EMF and Text gives TXT.
            switch (type)
            {
                case FileTypes.Bitmap:
                    return "PICTURE_BMP";

                case FileTypes.Docx:
                    return "DOCX";

                case FileTypes.Html:
                    return "HTML";

                case FileTypes.Jpeg:
                    return "PICTURE_JPEG";

                case FileTypes.Jqm:
                    return "JQM";

                case FileTypes.MetaFile:
                    return "EMF";

                case FileTypes.Mhtml:
                    return "MHTML";

                case FileTypes.MultiTiff:
                    return "PICTURE_MULTITIFF";

                case FileTypes.Pdf:
                    return "PDF";

                case FileTypes.Png:
                    return "PICTURE_PNG";

                case FileTypes.Rtf:
                    return "RTF";

                case FileTypes.Text:
                    return "TXT";

                case FileTypes.Tiff:
                    return "PICTURE_TIFF";

                case FileTypes.Xhtml:
                    return "XHTML";

                case FileTypes.Xls:
                    return "XLS";

                case FileTypes.Xml:
                    return "XML";

                case FileTypes.Xps:
                    return "XPS";

                // Reached by any FileTypes member not listed above and by cast values outside the
                // enum, such as (FileTypes)99; a member added to FileTypes needs a case here and
                // in GetExportTarget.
                default:
                    throw new NotImplementedException();
            }
        }

        /// <summary>
        /// Gets the LLExportTarget corresponding to FileTypes
        /// </summary>
        /// <param name="type">FileTypes</param>
        /// <returns></returns>
        public static LlExportTarget GetExportTarget(FileTypes type)
        {
            // Lists the same seventeen FileTypes members as the string version, but several names
            // differ: Bitmap gives Bmp, Jqm gives JQuery, MetaFile gives Emf.
            switch (type)
            {
                case FileTypes.Bitmap:
                    return LlExportTarget.Bmp;

                case FileTypes.Docx:
                    return LlExportTarget.DocX;

                case FileTypes.Html:
                    return LlExportTarget.Html;

                case FileTypes.Jpeg:
                    return LlExportTarget.Jpeg;

                case FileTypes.Jqm:
                    return LlExportTarget.JQuery;

                case FileTypes.MetaFile:
                    return LlExportTarget.Emf;

                case FileTypes.Mhtml:
                    return LlExportTarget.Mhtml;

                case FileTypes.MultiTiff:
                    return LlExportTarget.MultiTiff;

                case FileTypes.Pdf:
                    return LlExportTarget.Pdf;

                case FileTypes.Png:
                    return LlExportTarget.Png;

                case FileTypes.Rtf:
                    return LlExportTarget.Rtf;

                case FileTypes.Text:
                    return LlExportTarget.Text;

                case FileTypes.Tiff:
                    return LlExportTarget.Tiff;

                case FileTypes.Xhtml:
                    return LlExportTarget.Xhtml;

                case FileTypes.Xls:
                    return LlExportTarget.Xls;

                case FileTypes.Xml:
                    return LlExportTarget.Xml;

                case FileTypes.Xps:
                    return LlExportTarget.Xps;

                default:
                    throw new NotImplementedException();
            }
        }
    }
}

namespace JalteVan.TypeDescriptor
{
    /// <summary>
    /// Enumerating yields every registered descriptor, including those FillRecursive added for
    /// property and element types, not only the types passed in.
    /// </summary>
    internal class cylatroTypeDescriptors : IEnumerable<KeyValuePair<Type, cylatroTypeDescriptor>>
    {
        public static readonly cylatroTypeDescriptors Instance = new cylatroTypeDescriptors();

        readonly Dictionary<Type, cylatroTypeDescriptor> Descriptors = new Dictionary<Type,cylatroTypeDescriptor>();

        /// <summary>
        /// Private, so Instance is the only registry and every caller shares its descriptors.
        /// </summary>
        cylatroTypeDescriptors()
        {
        }

        /// <summary>
        /// A read can change the registry: an unknown type is added and FillRecursive runs before
        /// the lookup, so reading a new type while enumerating the registry makes the Dictionary
        /// enumerator throw InvalidOperationException.
        /// </summary>
        public cylatroTypeDescriptor this[Type tType]
        {
            get
            {
                if (!Descriptors.ContainsKey(tType))
                {                    
                    Add(tType);                    
                }

                return Descriptors[tType];
            }
        }

        public IEnumerator<KeyValuePair<Type, cylatroTypeDescriptor>> GetEnumerator()
        {
            return Descriptors.GetEnumerator();
        }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        public void Add(Type tType)
        {
            if (Descriptors.ContainsKey(tType))
            {                
                return;
            }

            Descriptors.Add(tType, new cylatroTypeDescriptor(tType));
            FillRecursive();
        }

        /// <summary>
        /// All new types are added before FillRecursive runs once, so one scan covers the whole
        /// batch; repeats in the sequence are skipped by ContainsKey.
        /// </summary>
        public void AddRange(IEnumerable<Type> tTypes_enum)
        {
            foreach (var tType in tTypes_enum)
            {
                if (Descriptors.ContainsKey(tType))
                {
                    continue;
                }

                Descriptors.Add(tType, new cylatroTypeDescriptor(tType));
            }

            FillRecursive();
        }

        /// <summary>
        /// The type itself is checked too, because GetInterfaces on an interface such as
        /// IEnumerable&lt;Order&gt; does not include that interface. List&lt;Order&gt; gives Order,
        /// string gives char, a type without IEnumerable&lt;T&gt; gives null.
        /// </summary>
        static Type GetTOfIEnumerableOfT(Type type)
        {
            return new[] { type }.Concat(type.GetInterfaces()).Where(t => t.IsGenericType && t.GetGenericTypeDefinition() == typeof(IEnumerable<>))
                                       .Select(t => t.GetGenericArguments().First())
                                       .FirstOrDefault();
        }

        /// <summary>
        /// Repeats full passes until one adds nothing. Example: Add(Customer) with Orders of type
        /// List&lt;Order&gt;; pass one adds List&lt;Order&gt;, pass two adds Order as its element
        /// type, pass three scans Order.
        /// </summary>
        void FillRecursive()
        {
            //Postcondition: Jede aufzählbare Eigenschaft und jeder Elementtyp hat einen eigenen Deskriptor
            
            bool bFinished = false;
            while (!bFinished)
            {
                bFinished = true;
                // ToArray snapshots the values because this loop adds to Descriptors, and changing
                // a Dictionary while enumerating it throws; entries added now are scanned next
                // pass.
                foreach (var oPair in Descriptors.Values.ToArray())
                {
                    var oProperties = oPair.Properties;
                    // Properties holds the flattened list at every depth, so nested enumerables
                    // count too. Distinct stops two properties of one type from adding the same
                    // key twice, which Dictionary.Add rejects.
                    foreach (var propertyType in oProperties.Where(oPropertyDescriptor => oPropertyDescriptor.IsEnumerable && 
                                                                                          !Descriptors.ContainsKey(oPropertyDescriptor.PropertyType))
                                                            .Select(oPropertyDescriptor => oPropertyDescriptor.PropertyType)
                                                            .Distinct()
                                                            .ToArray())
                    {
                        Descriptors.Add(propertyType, new cylatroTypeDescriptor(propertyType));
                        bFinished = false;
                    }

                    var tIEnumType = GetTOfIEnumerableOfT(oPair.Type);
                    if (tIEnumType != null && !Descriptors.ContainsKey(tIEnumType))
                    {
                        Descriptors.Add(tIEnumType, new cylatroTypeDescriptor(tIEnumType));
                        bFinished = false;
                    }
                }
            }
        }
    }
}
