using System.Reflection;

namespace cynoFen
{
    /// <summary>
    /// Die Assembly mit den Klassen der Datenbanktabellen (den Ableitungen von <see cref="prireTec.DBObjekt"/> unter
    /// prireTec.classes).
    /// </summary>
    public static class DBAssemblys
    {
        public static Assembly GetAssembly()
        {
            return typeof(prireTec.DBObjekt).Assembly;
        }
    }
}
