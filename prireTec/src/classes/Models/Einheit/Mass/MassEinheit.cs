/*
 * Wraps a cylatroMasseinheit record together with its names per language. AlleLaden builds every
 * unit, links each one to the unit it converts into, and flags the units that others convert into.
 * Edits change the record and the _namen dictionary, and they are judged against the snapshot
 * _gespeichert and the code flag. Save writes the record and then only the names that differ from
 * the snapshot, after which it takes a new snapshot. Delete refuses any unit that takes part in a
 * conversion link.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using prireTec.classes.solsaTec;

namespace prireTec.classes.Models.Einheit.Mass
{
    /// <summary>
    /// A measuring unit on its record (tMassEinheit) and its names per language (tMassEinheitSprache).
    /// </summary>
    public class MassEinheit : IMassEinheit
    {
        private readonly cylatroMasseinheit _einheit;
        private readonly int _kStandardSprache;
        private readonly Dictionary<int, string> _namen;
        private Dictionary<int, string> _gespeichert;
        private bool _bCodeGeaendert;
        private bool _bIstBezugsEinheit;

        public MassEinheit(cylatroMasseinheit einheit, int kStandardSprache, IDictionary<int, string> namen)
        {
            _einheit = einheit;
            _kStandardSprache = kStandardSprache;
            // _namen and _gespeichert are separate copies of the loaded names, so edits to _namen
            // leave the snapshot untouched and HasChanged can compare the two.
            _namen = new Dictionary<int, string>(namen);
            _gespeichert = new Dictionary<int, string>(namen);
        }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>All measuring units with their names and reference units, as the database holds them.</summary>
        public static List<IMassEinheit> AlleLaden()
        {
            int kStandard = cylatroSpracheusedList.Standard.kSprache;
            var sprachen = new cylatroObjectList<cylatroMasseinheitSprache>();
            sprachen.fillListFromDB("SELECT * FROM tMassEinheitSprache", true);
            // Groups the name rows by unit into a map of kSprache to cName; ToDictionary throws if
            // the same unit has two rows for one language.
            var namen = sprachen.GroupBy(s => s.kMassEinheit)
                .ToDictionary(g => g.Key, g => (IDictionary<int, string>)g.ToDictionary(s => s.kSprache, s => s.cName));
            // A unit without any name rows gets an empty map, so GetName returns "" for it.
            List<MassEinheit> einheiten = cylatroMasseinheitList.FindAll().Select(e => new MassEinheit(e, kStandard,
                namen.TryGetValue(e.kMassEinheit, out IDictionary<int, string> n) ? n : new Dictionary<int, string>())).ToList();
            // Links are resolved only after every unit exists, so a unit can point to one that
            // appears later in the list.
            foreach (MassEinheit einheit in einheiten)
            {
                // Example: if g has kBezugsMassEinheit set to kg's key, g.BezugsEinheit becomes kg
                // and kg is flagged as a reference unit. A key of 0 matches no unit.
                einheit.BezugsEinheit = einheiten.FirstOrDefault(b => b.MassEinheitId == einheit._einheit.kBezugsMassEinheit && b.MassEinheitId != 0);
                if (einheit.BezugsEinheit is MassEinheit bezug)
                    bezug._bIstBezugsEinheit = true;
            }

            return einheiten.Cast<IMassEinheit>().ToList();
        }

        public int MassEinheitId => _einheit.kMassEinheit;

        public string Code
        {
            get { return _einheit.cCode; }
            set
            {
                // Setting Code flags a change even when the value is the same as before.
                _einheit.cCode = value;
                _bCodeGeaendert = true;
                OnPropertyChanged(nameof(Code));
            }
        }

        public string DisplayCode
        {
            get { return _einheit.cDisplayCode; }
            set
            {
                _einheit.cDisplayCode = value;
                _bCodeGeaendert = true;
                OnPropertyChanged(nameof(DisplayCode));
            }
        }

        public IMassEinheit BezugsEinheit { get; private set; }

        public double BezugsMassEinheitFaktor => _einheit.fBezugsMassEinheitFaktor;

        public string StandardSpracheName => GetName(_kStandardSprache);

        /// <summary>A unit given with the database (one that converts into another, or that another converts into): it cannot be deleted.</summary>
        public bool IstVorgegeben => BezugsEinheit != null || _bIstBezugsEinheit;

        /// <summary>The name in the language (kSprache); empty where it has none.</summary>
        public string GetName(int kSprache)
        {
            return _namen.TryGetValue(kSprache, out string cName) ? cName : "";
        }

        public void SetName(int kSprache, string cName)
        {
            _namen[kSprache] = cName ?? "";
            // Only the standard language has its own property, so changes to other languages are
            // reported under the name "Namen".
            OnPropertyChanged(kSprache == _kStandardSprache ? nameof(StandardSpracheName) : "Namen");
        }

        /// <summary>
        /// A language missing from the snapshot compares as "", so SetName(2, "") on such a
        /// language does not count as a change.
        /// </summary>
        public bool HasChanged => MassEinheitId == 0 || _bCodeGeaendert || _namen.Any(n => GetGespeichert(n.Key) != n.Value);

        public void Save()
        {
            // The record is written before the names, and the names use MassEinheitId as it stands
            // after this save.
            _einheit.saveInDB();
            foreach (KeyValuePair<int, string> name in _namen.Where(n => GetGespeichert(n.Key) != n.Value))
            {
                var sprache = new cylatroMasseinheitSprache { kMassEinheit = MassEinheitId, kSprache = name.Key, cName = name.Value };
                // A name cleared to "" deletes its language row instead of saving an empty name.
                if (string.IsNullOrEmpty(name.Value))
                    sprache.deleteInDB();
                else
                    sprache.saveInDB();
            }

            // After the snapshot is renewed and the flag reset, HasChanged is false until the next
            // edit, unless the key is still 0.
            _gespeichert = new Dictionary<int, string>(_namen);
            _bCodeGeaendert = false;
        }

        public bool Delete()
        {
            // The link check comes first, so a linked unit is refused even when it has never been
            // saved; an unsaved, unlinked unit returns true without touching the database.
            if (IstVorgegeben)
                return false;
            if (MassEinheitId == 0)
                return true;
            // The language rows are removed before the unit record.
            DB.executeCommandSQL("DELETE FROM tMassEinheitSprache WHERE kMassEinheit = @kMassEinheit", new pelriTix("@kMassEinheit", MassEinheitId));
            _einheit.deleteInDB();
            return true;
        }

        public bool HasEqualEinheitStamm(IMassEinheit andereEinheit)
        {
            // Both sides are reduced to their reference unit, or to themselves if they have none.
            // Example: g (reference kg) against kg compares kg with kg and is true, while g
            // against ml compares kg with l and is false.
            return andereEinheit != null && (BezugsEinheit ?? this).Equals(andereEinheit.BezugsEinheit ?? andereEinheit);
        }

        /// <summary>The same unit: the same key, or for units not yet saved the same object.</summary>
        public bool Equals(IMassEinheit other)
        {
            // Unsaved units all have key 0, so two of them are equal only when they are the same
            // object.
            return other != null && (ReferenceEquals(this, other) || (MassEinheitId != 0 && MassEinheitId == other.MassEinheitId));
        }

        public override bool Equals(object obj) => Equals(obj as IMassEinheit);

        /// <summary>
        /// Equal units share a key, so the key is a consistent hash; all unsaved units hash to 0.
        /// </summary>
        public override int GetHashCode() => MassEinheitId;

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
