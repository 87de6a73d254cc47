using System.Reflection;
using CYLATRO.Database;
using prireTec;

namespace melveFen.Tests
{
    /// <summary>
    /// The process-wide login state that DB.SetupConnection and DbConnectionManager.Current.Setup change: taken when
    /// made, put back by <see cref="Zuruecksetzen"/>, so that a fixture leaves the next one what it found.
    /// </summary>
    internal sealed class Verbindungsstand
    {
        private static readonly FieldInfo Parameter = typeof(DbConnectionManager).GetField("_parameters", BindingFlags.NonPublic | BindingFlags.Instance);
        private readonly string _conString = DB.conString;
        private readonly int _kAngemeldeterBenutzer = DB.kAngemeldeterBenutzer;
        private readonly object _parameter = Parameter.GetValue(DbConnectionManager.Current);

        public void Zuruecksetzen()
        {
            DB.conString = _conString;
            DB.kAngemeldeterBenutzer = _kAngemeldeterBenutzer;
            Parameter.SetValue(DbConnectionManager.Current, _parameter);
        }
    }
}
