/*
 * Wraps a cylatroEinheit record and its names per language, and AlleLaden builds every sales unit
 * from tEinheit and tEinheitSprache. Edits are tracked against a snapshot of the saved names and a
 * flag for the code. Save copies the standard-language name into the record's cName, writes the
 * record, and then writes only the changed names, deleting any that were cleared. Delete has no
 * protection for any unit.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using prireTec.classes.solsaTec;

namespace prireTec.classes.Models.Einheit
{
    /// <summary>
    /// A sales unit on its record (tEinheit, where cName holds the name in the standard language) and its names per
    /// language (tEinheitSprache).
    /// </summary>
    public class VerkaufsEinheit : IEinheit
    {
        private readonly cylatroEinheit _einheit;
        private readonly int _kStandardSprache;
        private readonly Dictionary<int, string> _namen;
        private Dictionary<int, string> _gespeichert;
        private bool _bCodeGeaendert;

        public VerkaufsEinheit(cylatroEinheit einheit, int kStandardSprache, IDictionary<int, string> namen)
        {
            _einheit = einheit;
            _kStandardSprache = kStandardSprache;
            _namen = new Dictionary<int, string>(namen);
            _gespeichert = new Dictionary<int, string>(namen);
        }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>All sales units with their names, as the database holds them.</summary>
        public static List<IEinheit> AlleLaden()
        {
            int kStandard = cylatroSpracheusedList.Standard.kSprache;
            // Builds a map from unit to language to name; ToDictionary throws if a unit has two
            // rows for the same language.
            var namen = cylatroEinheitspracheList.FindAll().GroupBy(s => s.kEinheit)
                .ToDictionary(g => g.Key, g => (IDictionary<int, string>)g.ToDictionary(s => s.kSprache, s => s.cName));
            var einheiten = new cylatroEinheitList();
            einheiten.fillListFromDB("SELECT * FROM tEinheit ORDER BY kEinheit", true);
            // A unit without any name rows gets an empty map.
            return einheiten.Select(e => (IEinheit)new VerkaufsEinheit(e, kStandard,
                namen.TryGetValue(e.kEinheit, out IDictionary<int, string> n) ? n : new Dictionary<int, string>())).ToList();
        }

        public int Pk => _einheit.kEinheit;

        public string Code
        {
            get { return _einheit.GetStringOrDefault("cCode"); }
            set
            {
                // The code is read and written through the column name "cCode", and setting it
                // flags a change even when the value is unchanged.
                _einheit.set("cCode", value);
                _bCodeGeaendert = true;
                OnPropertyChanged(nameof(Code));
            }
        }

        public string StandardSpracheName => GetName(_kStandardSprache);

        public string GetName(int kSprache)
        {
            return _namen.TryGetValue(kSprache, out string cName) ? cName : "";
        }

        public void SetName(int kSprache, string cName)
        {
            _namen[kSprache] = cName ?? "";
            OnPropertyChanged(kSprache == _kStandardSprache ? nameof(StandardSpracheName) : "Namen");
        }

        /// <summary>
        /// A unit counts as changed while unsaved (key 0), after a code set, or when any name
        /// differs from the snapshot, where a missing snapshot entry counts as "".
        /// </summary>
        public bool HasChanged => Pk == 0 || _bCodeGeaendert || _namen.Any(n => GetGespeichert(n.Key) != n.Value);

        public void Save()
        {
            // tEinheit.cName mirrors the standard-language name, so it is refreshed before every
            // save, including when the standard name was cleared to "".
            _einheit.cName = StandardSpracheName;
            _einheit.saveInDB();
            foreach (KeyValuePair<int, string> name in _namen.Where(n => GetGespeichert(n.Key) != n.Value))
            {
                var sprache = new cylatroEinheitsprache { kEinheit = Pk, kSprache = name.Key, cName = name.Value };
                // Clearing a name to "" deletes its language row.
                if (string.IsNullOrEmpty(name.Value))
                    sprache.deleteInDB();
                else
                    sprache.saveInDB();
            }

            // The snapshot is renewed only after all the writes above have run.
            _gespeichert = new Dictionary<int, string>(_namen);
            _bCodeGeaendert = false;
        }

        public bool Delete()
        {
            // Every path of this method returns true; an unsaved unit needs no database work.
            if (Pk == 0)
                return true;
            // The language rows are removed before the unit record.
            DB.executeCommandSQL("DELETE FROM tEinheitSprache WHERE kEinheit = @kEinheit", new pelriTix("@kEinheit", Pk));
            _einheit.deleteInDB();
            return true;
        }

        private string GetGespeichert(int kSprache)
        {
            return _gespeichert.TryGetValue(kSprache, out string cName) ? cName : "";
        }

        private void OnPropertyChanged(string cName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(cName));
        }
    }
}
