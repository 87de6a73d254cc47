using CYLATRO.Ausgabe.Vorlagensets;
using CYLATRO.Database.Ausgabe.Interfaces;

namespace CYLATRO.Ausgabe.Elemente
{
    /// <summary>A business object of a type of template sets, by its key (0: none stored).</summary>
    public sealed class AusgabeVorgang : IOutputable
    {
        public AusgabeVorgang(int id, Vorlagensettyp vorlagensettyp)
        {
            Id = id;
            Vorlagensettyp = vorlagensettyp;
        }

        public int Id { get; }

        public Vorlagensettyp Vorlagensettyp { get; }
    }
}
