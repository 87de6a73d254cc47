using System.Collections.Generic;

namespace CYLATRO.Ausgabe.Vorlagen.Repositories.Vlg3
{
    /// <summary>The duplicates of a template file against a target repository, and what the import does with each.</summary>
    public sealed class Vlg3Duplicates
    {
        public Vlg3Duplicates(IVorlageRepository ziel, IList<Vlg3Duplicate> duplicates)
        {
            Ziel = ziel;
            Duplicates = duplicates;
        }

        public IVorlageRepository Ziel { get; }

        public IList<Vlg3Duplicate> Duplicates { get; }
    }
}
