/*
 * Wraps one tMerkmal record with its names per language and a change-tracked list of its values,
 * for editing and saving. Name reads and writes the entry for the language chosen in SprachePK,
 * which starts at the standard language. Each setter sets a changed flag and raises change
 * notifications. SyncToDatabase works in a fixed order: it saves the record and its names if they
 * changed, deletes removed values that had keys, renumbers and saves the remaining values under
 * this feature's key, and then syncs the list itself. Loeschen removes the child rows before the
 * record.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using CYLATRO.Shared.Patterns.Observable;
using prireTec.classes.Models.Merkmale.WerteEditor;
using prireTec.classes.solsaTec;
using prireTec.Collections;

namespace prireTec.classes.Models.Merkmale.MerkmalEditor
{
    /// <summary>
    /// Ein Merkmal auf seinem Datensatz aus tMerkmal, mit seinen Namen je Sprache aus tMerkmalSprache und seinen Werten.
    /// Der Name in der Standardsprache steht auch in tMerkmal.cName.
    /// </summary>
    public sealed class Merkmal : ObservableObject, IMerkmalEditorModel, ICanSaveToDatabase
    {
        private readonly cylatroMerkmal _oMerkmal;
        private readonly int _kStandardSprache;
        private readonly Dictionary<int, string> _dNamen;
        private readonly SimpleDeltaBindingList<IWerteEditorModel> _lWerte;
        private bool _bGeaendert;
        private int _kSprache;

        internal Merkmal(cylatroMerkmal oMerkmal, int kStandardSprache, Dictionary<int, string> dNamen, IList<IWerteEditorModel> lWerte)
        {
            _oMerkmal = oMerkmal;
            _kStandardSprache = kStandardSprache;
            _kSprache = kStandardSprache;
            _dNamen = dNamen;
            // A record without a key yet (0 or below) counts as changed from the start, so the
            // first sync saves it even if nothing was edited.
            _bGeaendert = oMerkmal.kMerkmal <= 0;
            _lWerte = new SimpleDeltaBindingList<IWerteEditorModel>(lWerte);
            // Every list change, whether an add, a remove or an item change, is passed on as a
            // change of Werte so that bindings refresh.
            _lWerte.ListChanged += (sender, e) => RaisePropertyChanged(nameof(Werte));
        }

        public int Pk => _oMerkmal.kMerkmal;

        /// <summary>
        /// Returns "" when the standard language has no name entry.
        /// </summary>
        public string StandardSpracheName => _dNamen.TryGetValue(_kStandardSprache, out string cName) ? cName : "";

        /// <summary>
        /// Also reports a change when only a value was edited, because each value's own flag is
        /// checked.
        /// </summary>
        public bool HasChanged => _bGeaendert || _lWerte.HasChanged || _lWerte.Any(w => w.HasChanged);

        public int SprachePK
        {
            get => _kSprache;
            set
            {
                if (_kSprache == value) return;
                _kSprache = value;
                RaisePropertyChanged();
                RaisePropertyChanged(nameof(Name));
            }
        }

        public string Name
        {
            get => _dNamen.TryGetValue(_kSprache, out string cName) ? cName : "";
            set
            {
                value ??= "";
                // The ContainsKey check means that setting "" for a language with no entry still
                // creates the entry and marks the feature changed, even though Name already read
                // "".
                if (Name == value && _dNamen.ContainsKey(_kSprache)) return;
                _dNamen[_kSprache] = value;
                _bGeaendert = true;
                RaisePropertyChanged();
                // StandardSpracheName depends only on the standard language's entry, so it is
                // raised only when that entry was edited.
                if (_kSprache == _kStandardSprache)
                    RaisePropertyChanged(nameof(StandardSpracheName));
            }
        }

        public bool Mehrfachauswahl
        {
            // Any nonzero stored value reads as true; the setter writes only 1 or 0.
            get => _oMerkmal.nMehrfachauswahl != 0;
            set
            {
                if (Mehrfachauswahl == value) return;
                _oMerkmal.nMehrfachauswahl = value ? 1 : 0;
                _bGeaendert = true;
                RaisePropertyChanged();
            }
        }

        public int Sort
        {
            get => _oMerkmal.nSort;
            set
            {
                if (_oMerkmal.nSort == value) return;
                _oMerkmal.nSort = value;
                _bGeaendert = true;
                RaisePropertyChanged();
            }
        }

        public BindingList<IWerteEditorModel> Werte => _lWerte;

        public IWerteEditorModel NeuerWert(string cWert)
        {
            // The key comes from Pk, which is 0 while the feature is unsaved; Speichern sets the
            // real key later. The sort number is only provisional: with 3 values the new one gets
            // 4, and the sync renumbers all values anyway. Text exists only in the standard
            // language.
            var oWert = new MerkmalWert(new cylatroMerkmalwert { kMerkmal = Pk, nSort = _lWerte.Count + 1 }, _kStandardSprache,
                new Dictionary<int, Dictionary<string, string>> { [_kStandardSprache] = new Dictionary<string, string> { ["cWert"] = cWert ?? "" } });
            _lWerte.Add(oWert);
            return oWert;
        }

        /// <summary>
        /// Schreibt das Merkmal, seine Namen je Sprache und seine Werte (die entfernten gelöscht, die anderen nach der
        /// Reihenfolge der Liste sortiert).
        /// </summary>
        public void SyncToDatabase()
        {
            if (_bGeaendert)
            {
                // Copies the standard-language name into cName before Save, so the record matches
                // its tMerkmalSprache row.
                _oMerkmal.cName = StandardSpracheName;
                _oMerkmal.Save();
                // Built after Save, so it carries the key the record holds once it has been saved.
                var kMerkmal = new pelriTix("@kMerkmal", _oMerkmal.kMerkmal);
                foreach (KeyValuePair<int, string> oName in _dNamen)
                {
                    // Updates the row and inserts it if none matched, which keeps one row per
                    // feature and language. Every language in the dictionary is written, including
                    // unchanged ones.
                    DB.executeCommandSQL(@"UPDATE dbo.tMerkmalSprache SET cName = @cName WHERE kMerkmal = @kMerkmal AND kSprache = @kSprache;
IF @@ROWCOUNT = 0 INSERT INTO dbo.tMerkmalSprache (kMerkmal, kSprache, cName) VALUES (@kMerkmal, @kSprache, @cName);",
                        kMerkmal, new pelriTix("@kSprache", oName.Key), new pelriTix("@cName", oName.Value));
                }
            }

            // Only values removed from the list that have a key are deleted; unsaved ones (Pk 0)
            // never reached the database.
            foreach (MerkmalWert oWert in _lWerte.GetChangeSet().DeletedItems.OfType<MerkmalWert>().Where(w => w.Pk > 0))
            {
                oWert.Loeschen();
            }

            // Positions become sort numbers 1..n. For example, moving the third value to the top
            // gives it Sort 1. Speichern also saves a value whose kMerkmal differs, which covers
            // values created before this feature had a key.
            for (int i = 0; i < _lWerte.Count; i++)
            {
                _lWerte[i].Sort = i + 1;
                ((MerkmalWert)_lWerte[i]).Speichern(_oMerkmal.kMerkmal);
            }

            // Runs after the deletes and saves above, which read the list's change set first.
            _lWerte.SyncToDatabase();
            _bGeaendert = false;
        }

        /// <summary>Löscht das Merkmal mit seinen Werten und Namen.</summary>
        internal void Loeschen()
        {
            var kMerkmal = new pelriTix("@kMerkmal", _oMerkmal.kMerkmal);
            // Deletes children before parents: value texts, then values, then names, then the
            // record itself.
            DB.executeCommandSQL("DELETE FROM dbo.tMerkmalWertSprache WHERE kMerkmalWert IN (SELECT kMerkmalWert FROM dbo.tMerkmalWert WHERE kMerkmal = @kMerkmal)", kMerkmal);
            DB.executeCommandSQL("DELETE FROM dbo.tMerkmalWert WHERE kMerkmal = @kMerkmal", kMerkmal);
            DB.executeCommandSQL("DELETE FROM dbo.tMerkmalSprache WHERE kMerkmal = @kMerkmal", kMerkmal);
            _oMerkmal.Delete();
        }

        public override string ToString() => StandardSpracheName;
    }
}
