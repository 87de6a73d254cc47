/*
 * Session manager whose context key is built from the given integer, e.g. key 42 yields
 * "Ausgangszahlung 42", giving one key per value.
 */
namespace melveFen.Classes.UniqueSessionManager
{
    public sealed class UniqueAusgangsZahlungSessionManager : UniqueSessionManager
    {
        private readonly int _ausgangKey;

        public UniqueAusgangsZahlungSessionManager(int key)
        {
            _ausgangKey = key;
        }

        public int AusgangKey => _ausgangKey;

        protected override string Context => $"Ausgangszahlung {_ausgangKey}";
    }
}
