using CYLATRO.Statistik.Datenzugriffsschicht.Datentypen;

namespace CYLATRO.Statistik.Oeffentlich.Auswertungsergebnis
{
    /// <summary>
    /// What a column of an evaluation's result holds: its name and the kind of its values.
    /// </summary>
    public sealed class Spalteninfo
    {
        public Spalteninfo(string name, SpaltenDatenTyp datentyp)
        {
            Name = name;
            Datentyp = datentyp;
        }

        public string Name { get; }

        public SpaltenDatenTyp Datentyp { get; }
    }
}
