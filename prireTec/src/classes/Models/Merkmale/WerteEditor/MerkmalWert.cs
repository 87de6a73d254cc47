/*
 * Wraps one tMerkmalWert record with a nested dictionary of texts: language key, then column name
 * from Spalten, then text. Every text property reads and writes the language chosen in SprachePK
 * through Text and Setzen. A missing language or column reads as "". Any text or Sort change sets
 * a single changed flag, and records without a key start out changed. Speichern receives the key
 * of the owning feature during its sync, saves the record and writes one row per language held.
 * Loeschen removes the text rows before the record.
 */
using System.Collections.Generic;
using System.Linq;
using CYLATRO.Shared.Patterns.Observable;
using prireTec.classes.solsaTec;

namespace prireTec.classes.Models.Merkmale.WerteEditor
{
    /// <summary>
    /// Ein Merkmalwert auf seinem Datensatz aus tMerkmalWert, mit Wert, Beschreibung und Metadaten je Sprache aus
    /// tMerkmalWertSprache.
    /// </summary>
    public sealed class MerkmalWert : ObservableObject, IWerteEditorModel
    {
        /// <summary>Die Spalten von tMerkmalWertSprache, die der Wert je Sprache führt.</summary>
        internal static readonly string[] Spalten = { "cWert", "cBeschreibung", "cMetaTitle", "cMetaKeywords", "cMetaDescription" };

        private readonly cylatroMerkmalwert _oWert;
        private readonly int _kStandardSprache;
        private readonly Dictionary<int, Dictionary<string, string>> _dTexte;
        private bool _bGeaendert;
        private int _kSprache;

        /// <param name="dTexte">Je Sprache die Texte nach ihrer Spalte (<see cref="Spalten"/>).</param>
        internal MerkmalWert(cylatroMerkmalwert oWert, int kStandardSprache, Dictionary<int, Dictionary<string, string>> dTexte)
        {
            _oWert = oWert;
            _kStandardSprache = kStandardSprache;
            _kSprache = kStandardSprache;
            _dTexte = dTexte;
            // Unsaved records (key 0 or below) start as changed, so Speichern writes them.
            _bGeaendert = oWert.kMerkmalWert <= 0;
        }

        public int Pk => _oWert.kMerkmalWert;

        /// <summary>
        /// The name used in the tree is always cWert in the standard language, whichever language
        /// is selected.
        /// </summary>
        public string StandardSpracheName => Text(_kStandardSprache, "cWert");

        public bool HasChanged => _bGeaendert;

        public int SprachePK
        {
            get => _kSprache;
            set
            {
                // Switching language changes what every text property returns, so all of them are
                // raised.
                if (_kSprache == value) return;
                _kSprache = value;
                RaisePropertyChanged();
                RaisePropertyChanged(nameof(Wert));
                RaisePropertyChanged(nameof(Beschreibung));
                RaisePropertyChanged(nameof(MetaTitle));
                RaisePropertyChanged(nameof(MetaKeywords));
                RaisePropertyChanged(nameof(MetaDescription));
            }
        }

        public string Wert
        {
            get => Text(_kSprache, "cWert");
            set => Setzen("cWert", value);
        }

        public string Beschreibung
        {
            get => Text(_kSprache, "cBeschreibung");
            set => Setzen("cBeschreibung", value);
        }

        public string MetaTitle
        {
            get => Text(_kSprache, "cMetaTitle");
            set => Setzen("cMetaTitle", value);
        }

        public string MetaKeywords
        {
            get => Text(_kSprache, "cMetaKeywords");
            set => Setzen("cMetaKeywords", value);
        }

        public string MetaDescription
        {
            get => Text(_kSprache, "cMetaDescription");
            set => Setzen("cMetaDescription", value);
        }

        public int Sort
        {
            get => _oWert.nSort;
            set
            {
                if (_oWert.nSort == value) return;
                _oWert.nSort = value;
                _bGeaendert = true;
                RaisePropertyChanged();
            }
        }

        /// <summary>Schreibt den Wert zum Merkmal und seine Texte je Sprache.</summary>
        internal void Speichern(int kMerkmal)
        {
            // Skips only when nothing changed and the value already belongs to this feature. For
            // example, a value created under a new feature holds kMerkmal 0; once the feature is
            // saved with key 12, the mismatch forces a save.
            if (!_bGeaendert && _oWert.kMerkmal == kMerkmal) return;
            _oWert.kMerkmal = kMerkmal;
            _oWert.Save();
            var kMerkmalWert = new pelriTix("@kMerkmalWert", _oWert.kMerkmalWert);
            // One update-or-insert per language in the dictionary, each writing all five columns.
            // A column missing for that language is written as "".
            foreach (int kSprache in _dTexte.Keys)
            {
                DB.executeCommandSQL(@"UPDATE dbo.tMerkmalWertSprache SET cWert = @cWert, cBeschreibung = @cBeschreibung, cMetaTitle = @cMetaTitle, cMetaKeywords = @cMetaKeywords, cMetaDescription = @cMetaDescription WHERE kMerkmalWert = @kMerkmalWert AND kSprache = @kSprache;
IF @@ROWCOUNT = 0 INSERT INTO dbo.tMerkmalWertSprache (kMerkmalWert, kSprache, cWert, cBeschreibung, cMetaTitle, cMetaKeywords, cMetaDescription) VALUES (@kMerkmalWert, @kSprache, @cWert, @cBeschreibung, @cMetaTitle, @cMetaKeywords, @cMetaDescription);",
                    new[] { kMerkmalWert, new pelriTix("@kSprache", kSprache) }.Concat(Spalten.Select(c => new pelriTix("@" + c, Text(kSprache, c)))).ToArray());
            }

            _bGeaendert = false;
        }

        /// <summary>Löscht den Wert mit seinen Texten.</summary>
        internal void Loeschen()
        {
            // Text rows go first, then the record.
            DB.executeCommandSQL("DELETE FROM dbo.tMerkmalWertSprache WHERE kMerkmalWert = @kMerkmalWert", new pelriTix("@kMerkmalWert", _oWert.kMerkmalWert));
            _oWert.Delete();
        }

        private string Text(int kSprache, string cSpalte) =>
            _dTexte.TryGetValue(kSprache, out Dictionary<string, string> dSprache) && dSprache.TryGetValue(cSpalte, out string cText) ? cText ?? "" : "";

        private void Setzen(string cSpalte, string cText, [System.Runtime.CompilerServices.CallerMemberName] string cName = null)
        {
            cText ??= "";
            // For a language with no entry yet, the dictionary is created and the text is stored
            // even if it is "". Otherwise an equal existing text returns without marking a change.
            if (!_dTexte.TryGetValue(_kSprache, out Dictionary<string, string> dSprache))
                _dTexte[_kSprache] = dSprache = new Dictionary<string, string>();
            else if (dSprache.TryGetValue(cSpalte, out string cAlt) && cAlt == cText)
                return;
            dSprache[cSpalte] = cText;
            _bGeaendert = true;
            // cName is the calling property's name, supplied by CallerMemberName, so the Wert
            // setter raises "Wert".
            RaisePropertyChanged(cName);
            // StandardSpracheName reflects only cWert in the standard language.
            if (_kSprache == _kStandardSprache && cSpalte == "cWert")
                RaisePropertyChanged(nameof(StandardSpracheName));
        }

        public override string ToString() => StandardSpracheName;
    }
}
