using System.Collections.Generic;
using CYLATRO.Ausgabe.Vorlagensets;

namespace CYLATRO.Ausgabe.Vorlagen.Standardvorlagen
{
    /// <summary>The templates that the program ships.</summary>
    public interface IStandardvorlagenRepository
    {
        IList<IStandardvorlage> GetStandardvorlagen(Vorlagensettyp vorlagensettyp, Vorlagentypen vorlagentyp);

        /// <summary>The template file (.vlg3) of the standard template.</summary>
        byte[] GetVorlageContent(IStandardvorlage vorlage);
    }
}
