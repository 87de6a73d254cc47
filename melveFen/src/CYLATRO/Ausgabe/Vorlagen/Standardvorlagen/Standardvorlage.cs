/*
 * Describes one shipped template: its name, its type of template sets, its kind, and the path of
 * its .vlg3 file, which StandardvorlagenRepository reads. A null path marks the empty template,
 * which the repository builds in memory instead of reading it from a file.
 */
using CYLATRO.Ausgabe.Vorlagensets;

namespace CYLATRO.Ausgabe.Vorlagen.Standardvorlagen
{
    public sealed class Standardvorlage : IStandardvorlage
    {
        public Standardvorlage(string name, Vorlagensettyp vorlagensettyp, Vorlagentypen vorlagentyp, string datei)
        {
            Name = name;
            Vorlagensettyp = vorlagensettyp;
            Vorlagentyp = vorlagentyp;
            Datei = datei;
        }

        public string Name { get; }

        public Vorlagensettyp Vorlagensettyp { get; }

        public Vorlagentypen Vorlagentyp { get; }

        /// <summary>The template file shipped; null for the empty template.</summary>
        public string Datei { get; }
    }
}
