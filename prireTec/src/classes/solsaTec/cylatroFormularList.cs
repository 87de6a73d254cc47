using System.Collections.Generic;

namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Eine Liste von Datensätzen aus tFormular.
    /// </summary>
    public class cylatroFormularList : cylatroObjectList<cylatroFormular>
    {
        /// <summary>Alle Formulare nach ihrem Namen.</summary>
        public static List<cylatroFormular> FindAll()
        {
            var lFormulare = new cylatroFormularList();
            lFormulare.fillListFromDB("SELECT * FROM tFormular ORDER BY cName", true);
            return (List<cylatroFormular>)lFormulare;
        }
    }
}
