using System;

namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Ein Datensatz aus tWarenlagereinganghistorie: eine Buchung an einem Wareneingang (kWarenLagerEingang), etwa eine
    /// Umlagerung von einem Platz (und einer Box) auf einen anderen, mit Menge, Buchungsart, Benutzer und Zeitpunkt.
    /// </summary>
    public class cylatroWarenlagereinganghistorie : cylatroObject
    {
        public cylatroWarenlagereinganghistorie()
            : base("tWarenlagereinganghistorie", "kWarenlagereinganghistorie")
        {
        }

        public DateTime dZeitstempel
        {
            get { return getDate("dZeitstempel"); }
            set { set("dZeitstempel", value); }
        }
    }
}
