using System.Windows.Forms;

namespace talteNor
{
    /// <summary>
    /// Die Klasse cylatroTagObject beschreibt ein Tag mit Namen und dem Header seiner Anzeige
    /// </summary>
    public class cylatroTagObject
    {
        private string cName;
        private cylatroListViewHeader oHeader;

        /// <summary>
        /// Erstellt ein neues cylatroTagObject
        /// </summary>
        public cylatroTagObject()
        {            
        }

        /// <summary>
        /// Gibt den Namen des Tags zurück / setzt diesen
        /// </summary>
        public string Name
        {
            get { return cName; }
            set { cName = value; }
        }

        /// <summary>
        /// Gibt den Header der Tag-Anzeige zurück / setzt diesen
        /// </summary>
        public cylatroListViewHeader Header
        {
            get { return oHeader; }
            set { oHeader = value; }
        }   
    }
}
