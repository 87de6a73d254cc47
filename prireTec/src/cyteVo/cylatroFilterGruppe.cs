using System.Collections.Generic;

namespace cyteVo
{
    /// <summary>
    /// Eine benannte Gruppe von Filtern einer Suchliste (etwa die Konten, nach denen sich Umsätze suchen lassen): ihre
    /// Filter sind ihre <see cref="FilterList"/>.
    /// </summary>
    public class cylatroFilterGruppe : IBrowsableObject
    {
        public cylatroFilterGruppe(string cName, IEnumerable<IBrowsableObject> filter)
        {
            DisplayValue = cName;
            FilterList = filter;
        }

        /// <summary>Eine Gruppe ist kein Datensatz: ihr Schlüssel ist 0.</summary>
        public int BrowsePK => 0;

        /// <summary>Der Name der Gruppe.</summary>
        public string DisplayValue { get; }

        /// <summary>Die Filter der Gruppe.</summary>
        public IEnumerable<IBrowsableObject> FilterList { get; }

        /// <summary>Eine Gruppe lädt nichts.</summary>
        public void fillByBrowsePK(int browsePK)
        {
        }
    }
}
