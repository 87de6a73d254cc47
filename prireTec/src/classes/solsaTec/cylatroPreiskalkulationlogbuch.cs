using System;

namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Ein Datensatz aus tPreiskalkulationLogbuch: ein Lauf der Preiskalkulation (Plattform, Kategorie, Betreff, Zeit);
    /// seine Preisänderungen stehen in tPreiskalkulationLogbuchDetails.
    /// </summary>
    public class cylatroPreiskalkulationlogbuch : cylatroObject
    {
        /// <summary>Ein neuer Eintrag mit der jetzigen Zeit (dZeit).</summary>
        public cylatroPreiskalkulationlogbuch()
            : base("tPreiskalkulationLogbuch", "kLogbuch")
        {
            set("dZeit", DateTime.Now);
        }
    }
}
