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

        /// <summary>Die Formulare der Art nach ihrem Namen.</summary>
        public static List<cylatroFormular> FindByTyp(cylatroFormular.Typen nTyp)
        {
            var lFormulare = new cylatroFormularList();
            lFormulare.fillListFromDB("SELECT * FROM tFormular WHERE nTyp = @nTyp ORDER BY cName", true, new pelriTix("@nTyp", (int)nTyp));
            return (List<cylatroFormular>)lFormulare;
        }
    }
}
