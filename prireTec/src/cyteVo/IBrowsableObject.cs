using System.Collections.Generic;

namespace cyteVo
{
    /// <summary>
    /// Ein Objekt, das in Suchlisten über seinen Schlüssel angezeigt und wieder geladen werden kann.
    /// </summary>
    public interface IBrowsableObject
    {
        /// <summary>Der Schlüssel, unter dem das Objekt in Listen geführt wird.</summary>
        int BrowsePK { get; }

        /// <summary>Der Text, mit dem das Objekt in Listen angezeigt wird.</summary>
        string DisplayValue { get; }

        /// <summary>Die Filter, die die Suche nach dem Objekt einschränken.</summary>
        IEnumerable<IBrowsableObject> FilterList { get; }

        /// <summary>Lädt das Objekt mit dem gegebenen Schlüssel.</summary>
        void fillByBrowsePK(int browsePK);
    }
}
