using System.Collections.Generic;

namespace CYLATRO.Ausgabe.Vorlagen.Repositories
{
    /// <summary>The building blocks of the templates.</summary>
    public interface IVorlageBausteinRepository
    {
        IList<IVorlageBaustein> GetAllBausteine();

        /// <summary>Writes the building block, its project taken from <paramref name="quelle"/>.</summary>
        void CreateOrUpdateBaustein(IVorlageBaustein baustein, IVorlageBausteinRepository quelle);

        void DeleteBaustein(IVorlageBaustein baustein);
    }
}
