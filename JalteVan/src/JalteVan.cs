/*
 * Holds HTML and PDF export settings as plain properties filled from optional constructor
 * arguments, and describes a type by reflection as a flat list of dotted property paths.
 * cylatroTypeDescriptor's constructor walks the public properties of the type and, recursively, of
 * each non-simple property type, recording a cylatroPropertyDescriptor for every simple or
 * enumerable property it meets. Each descriptor keeps two paths: Name, built from CLR property
 * names and used by Evaluate to read a value from an object, and DisplayName, built from display
 * names and used for GetProperty and the duplicate check.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using lanvaFen.Attributes;
using Type = System.Type;

namespace JalteVan
{
    public class cylatroHTMLEinstellungen
    {
        /// <summary>
        /// Html Einstellungen (von LL13 übernommen)
        /// </summary>
        public cylatroHTMLEinstellungen(bool bDynamischeSeitenhoehe = false, bool bTabelleAlsBild = false,
                                    bool bTextAlsBild = false, bool bLayoutZurSeitenbreite = false)
        {
            DynamischeSeitenhoehe = bDynamischeSeitenhoehe;
            TabelleAlsBild        = bTabelleAlsBild;
            TextAlsBild           = bTextAlsBild;
            LayoutZurSeitenbreite = bLayoutZurSeitenbreite;
        }

        public bool DynamischeSeitenhoehe { get; set; }
        public bool TabelleAlsBild { get; set; }
        public bool TextAlsBild { get; set; }
        public bool LayoutZurSeitenbreite { get; set; }
    }

    /// <summary>
    /// Without arguments both flags are false and Parameter and Programm are empty strings, not
    /// null.
    /// </summary>
    public class cylatroPDFEinstellungen
    {
        /// <summary>
        /// PDF Einstellungen
        /// </summary>
        public cylatroPDFEinstellungen(bool bPDFA = false, bool bPostProcessing = false, string cParameter = "",
                                   string cProgramm = "")
        {
            PDFA              = bPDFA;
            PostProcessing    = bPostProcessing;
            Parameter         = cParameter;
            Programm          = cProgramm;
        }

        /// <summary>
        /// PDF/A-1 Konformität verwenden
        /// </summary>
        public bool PDFA { get; set; }

        /// <summary>
        /// Post-Processing-Programm nach dem Erstellen des PDFs starten
        /// </summary>
        public bool PostProcessing { get; set; }

        /// <summary>
        /// Kommandozeilenparameter für Parameter programm_path Post-Processing-Programm
        /// </summary>
        public string Parameter { get; set; }

        /// <summary>
        /// Dateipfad der ausführbaren Datei des Post-Processing-Programms
        /// </summary>
        public string Programm { get; set; }
    }
}

namespace JalteVan.TypeDescriptor
{
    public class cylatroTypeDescriptor
    {
        public readonly ReadOnlyCollection<cylatroPropertyDescriptor> Properties;

        public readonly Type Type;
        public readonly bool IsEnumerable;

        /// <summary>
        /// Matched on the bare property name at every depth and for every declaring type, so a
        /// domain property named Count or Length on any class is skipped as well.
        /// </summary>
        readonly HashSet<string> cPropertyBlackList_hash = new HashSet<string>{
            "Count", 
            "Capacity",
            "Length", 
            "LongLength", 
            "IsFixedSize", 
            "IsReadOnly", 
            "IsSynchronized", 
            "Rank", 
            "SyncRoot"
        };

        /// <summary>
        /// Properties wraps this list, so the read-only view shows every entry added here; all
        /// additions happen during the constructor.
        /// </summary>
        readonly List<cylatroPropertyDescriptor> _oProperties_list = new List<cylatroPropertyDescriptor>();

        /// <summary>
        /// The display names of the properties found, so that the check for a repeated name does not walk the whole
        /// list for each field (a document's record graph gives tens of thousands of fields).
        /// </summary>
        readonly HashSet<string> _cDisplayNames_hash = new HashSet<string>();

        public cylatroTypeDescriptor(Type type)
        {
            Type          = type;
            // string and byte[] implement IEnumerable but are treated as single values.
            IsEnumerable  = typeof (IEnumerable).IsAssignableFrom(type) && type != typeof (string) && type != typeof(byte[]);
            Properties    = new ReadOnlyCollection<cylatroPropertyDescriptor>(_oProperties_list);
            // Empty prefixes keep top-level names free of a leading dot, and the fresh stack
            // starts the cycle check at this type.
            FindProperties(String.Empty, String.Empty, Type, new Stack<Type>());            
        }

        /// <summary>
        /// Matches on DisplayName, not Name, so an obsolete property must be asked for with its
        /// _Veraltet_. prefix; First throws InvalidOperationException when nothing matches.
        /// </summary>
        public cylatroPropertyDescriptor GetProperty(string propertyName)
        {
            return _oProperties_list.First(oProperty => 
                                           oProperty.DisplayName == propertyName);
        }

        static bool IsSimpleProperty(PropertyInfo oPropertyInfo)
        {
            return (oPropertyInfo.PropertyType.Namespace == "System") && 
                  (!typeof(IEnumerable).IsAssignableFrom(oPropertyInfo.PropertyType) || 
                   oPropertyInfo.PropertyType == typeof(string));
        }

        /// <summary>
        /// ("", "City") gives "City" and ("Address", "City") gives "Address.City"; a null first
        /// part is treated like an empty one.
        /// </summary>
        static string Concat(string cFirst, string cSecond)
        {
            if (!string.IsNullOrEmpty(cFirst))
            {
                return cFirst + "." + cSecond;
            }
            else
            {
                return cSecond;
            }
        }

        /// <summary>
        /// The stack holds the types on the current path from the root. A property whose type is
        /// already on it is left out entirely, so a Node with a Parent of type Node lists no Parent
        /// instead of recursing forever. The check compares exact types, and Pop at the end lets
        /// sibling branches use the same type again.
        /// </summary>
        void FindProperties(string cName, string cDisplayName, Type tPropertyType, Stack<Type> tTypes_stack)
        {
            tTypes_stack.Push(tPropertyType);

            // The filter runs lazily inside the foreach; nested calls push and pop before
            // returning, so every property of this type is tested against the same stack.
            var oAllowedProperties = GetProperties(tPropertyType).Where(oProperty => !tTypes_stack.Contains(oProperty.PropertyType));

            foreach (var oPropertyInfo in oAllowedProperties.Where(IsPropertyWhitelisted))
            {
                var cPropertyDisplayName = Concat(cDisplayName, oPropertyInfo.DisplayName() ?? oPropertyInfo.Name);
                var cPropertyDescription = oPropertyInfo.Description() ?? string.Empty;
                var cPropertyName        = Concat(cName, oPropertyInfo.Name); 
                var cObsolete            = oPropertyInfo.Obsolete();

                // The prefix goes in front of the full dotted display name, and children take this
                // DisplayName as their prefix, so everything below an obsolete property carries it
                // too; Name stays unprefixed so Evaluate still finds the value.
                if (cObsolete != null)
                {
                    cPropertyDisplayName = string.Format("_Veraltet_.{0}", cPropertyDisplayName);
                    cPropertyDescription = string.Format("Veraltet: {0}{1}{2}", cObsolete, Environment.NewLine, cPropertyDescription);
                }

                var cContentType = oPropertyInfo.ContentType() ?? string.Empty;

                var oCylatroPropertyDescriptor = new cylatroPropertyDescriptor(cPropertyName,
                                                                       cPropertyDisplayName,
                                                                       cPropertyDescription,
                                                                       oPropertyInfo.PropertyType,
                                                                       cContentType);

                AddProperty(oCylatroPropertyDescriptor, tTypes_stack, cName, cDisplayName);
            }

            tTypes_stack.Pop();
        }

        bool IsPropertyWhitelisted(PropertyInfo oPropertyInfo)
        {
            return !cPropertyBlackList_hash.Contains(oPropertyInfo.Name);
        }

        /// <summary>
        /// GetProperties() returns public properties only; indexers and write-only properties are
        /// dropped because a path can neither pass index arguments nor read them.
        /// </summary>
        IEnumerable<PropertyInfo> GetProperties(Type tType)
        {        
            return tType.GetProperties()
                .Where(oProperty => oProperty.CanRead && 
                                    !oProperty.GetIndexParameters().Any() && 
                                    oProperty.IsBrowsable());
        }

        /// <summary>
        /// Only simple and enumerable properties are recorded. Every property that is not simple is
        /// walked into by the two blocks below (IsSimple is false for all enumerables), so for
        /// Customer.Address of a class type, Address is not listed but Address.City is. An
        /// enumerable such as List&lt;Order&gt; is both recorded and walked, though the walk covers
        /// List&lt;Order&gt;'s own properties, not Order's; the registry in Helpers.cs gives
        /// element types their own descriptors.
        /// </summary>
        void AddProperty(cylatroPropertyDescriptor oCylatroPropertyDescriptor, Stack<Type> tTypes_stack, string cName, string cDisplayName)
        {
            var bIsEnumOrSimple = oCylatroPropertyDescriptor.IsEnumerable || oCylatroPropertyDescriptor.IsSimple;

            if (bIsEnumOrSimple)
            {
                if (ContainsProperty(oCylatroPropertyDescriptor))
                {
                    // Two recorded properties with the same DisplayName, for example equal display
                    // names at one depth, abort the whole constructor.
                    throw new Exception(string.Format("Doppelter Member: {0} ({1}) in {2} ({3}) : {4}", oCylatroPropertyDescriptor.Name, oCylatroPropertyDescriptor.DisplayName, cName, cDisplayName, oCylatroPropertyDescriptor.PropertyType.Name));
                }

                _oProperties_list.Add(oCylatroPropertyDescriptor);
                _cDisplayNames_hash.Add(oCylatroPropertyDescriptor.DisplayName);
            }

            if(oCylatroPropertyDescriptor.IsEnumerable && !oCylatroPropertyDescriptor.IsSimple)
            {
                FindProperties(oCylatroPropertyDescriptor.Name,
                               oCylatroPropertyDescriptor.DisplayName,
                               oCylatroPropertyDescriptor.PropertyType, 
                               tTypes_stack);
            }

            if(!oCylatroPropertyDescriptor.IsEnumerable && !oCylatroPropertyDescriptor.IsSimple)
            {
                FindProperties(oCylatroPropertyDescriptor.Name,
                               oCylatroPropertyDescriptor.DisplayName,
                               oCylatroPropertyDescriptor.PropertyType, 
                               tTypes_stack);
            }
        }

        /// <summary>
        /// Kept in step with the list by the two Add calls in AddProperty, so a hash lookup
        /// replaces a scan of the list.
        /// </summary>
        bool ContainsProperty(cylatroPropertyDescriptor oCylatroPropertyDescriptor)
        {
            return _cDisplayNames_hash.Contains(oCylatroPropertyDescriptor.DisplayName);
        }
    }

    public class cylatroPropertyDescriptor
    {
        public readonly string Description;
        public readonly string DisplayName;
        public readonly bool   IsEnumerable;
        public readonly string Name;
        public readonly Type   PropertyType;
        public readonly string ContentType;
        public readonly bool   IsSimple;

        public cylatroPropertyDescriptor(string name, string displayName, string description, Type propertyType, string contentType)
        {
            Name         = name;
            DisplayName  = displayName;
            Description  = description;
            PropertyType = propertyType;
            // Same rule as cylatroTypeDescriptor.IsEnumerable, so string and byte[] stay single
            // values.
            IsEnumerable = typeof(IEnumerable).IsAssignableFrom(propertyType) && propertyType != typeof(string) && propertyType != typeof(byte[]);
            // Only types whose namespace is exactly System count, such as int, DateTime, Guid,
            // string and int?; types from System.Collections.Generic or other namespaces are not
            // simple.
            IsSimple     = !IsEnumerable && (propertyType.Namespace == "System");
            ContentType  = contentType;
        }

        /// <summary>
        /// Walks Name one segment at a time from component, looking each property up on the runtime
        /// type of the current object. A null along the way, or a failing getter, is written to
        /// Trace and gives null; a segment missing on the runtime type leaves a null PropertyInfo,
        /// whose GetValue call the catch also turns into null.
        /// </summary>
        public T Evaluate<T>(object component) where T : class
        {
            var cNames = Name.Split('.');
            object oCurrent_obj = component;

            foreach(var cName in cNames)
            {
                if(oCurrent_obj == null)
                {
                    Trace.WriteLine(string.Format("[LL] NULL-Wert beim Ermitteln eines Eigenschafswertes: {0} in {1}", cName, Name));
                    return null;
                }    

                var oPropertyInfo = oCurrent_obj.GetType().GetProperty(cName);         

                try
                {
                    oCurrent_obj = oPropertyInfo.GetValue(oCurrent_obj, null);                    
                }
                catch(Exception ex)
                {
                    Trace.WriteLine(string.Format("[LL] Ausnahme beim Ermitteln eines Eigenschaftwertes: {0} in {1} - {2}", cName, Name, ex.Message));
                    return null;
                }
            }

            // A null final value passes through the cast; a non-null value not assignable to T
            // throws InvalidCastException here, outside the try.
            return (T)oCurrent_obj;
        }
    }
}
