using System.Collections.Generic;
using CYLATRO.Shared.Patterns.Observable;
using prireTec.classes.solsaTec;

namespace prireTec.classes.Models.Merkmale.WerteEditor
{
    /// <summary>
    /// Ein Merkmalwert auf seinem Datensatz aus tMerkmalWert, mit Wert und Beschreibung je Sprache aus
    /// tMerkmalWertSprache.
    /// </summary>
    public sealed class MerkmalWert : ObservableObject, IWerteEditorModel
    {
        private readonly cylatroMerkmalWert _oWert;
        private readonly int _kStandardSprache;
        private readonly Dictionary<int, string> _dWerte;
        private readonly Dictionary<int, string> _dBeschreibungen;
        private bool _bGeaendert;
        private int _kSprache;

        internal MerkmalWert(cylatroMerkmalWert oWert, int kStandardSprache, Dictionary<int, string> dWerte, Dictionary<int, string> dBeschreibungen)
        {
            _oWert = oWert;
            _kStandardSprache = kStandardSprache;
            _kSprache = kStandardSprache;
            _dWerte = dWerte;
            _dBeschreibungen = dBeschreibungen;
            _bGeaendert = oWert.kMerkmalWert <= 0;
        }

        public int Pk => _oWert.kMerkmalWert;

        public string StandardSpracheName => _dWerte.TryGetValue(_kStandardSprache, out string cWert) ? cWert : "";

        public bool HasChanged => _bGeaendert;

        public int SprachePK
        {
            get => _kSprache;
            set
            {
                if (_kSprache == value) return;
                _kSprache = value;
                RaisePropertyChanged();
                RaisePropertyChanged(nameof(Wert));
                RaisePropertyChanged(nameof(Beschreibung));
            }
        }

        public string Wert
        {
            get => _dWerte.TryGetValue(_kSprache, out string cWert) ? cWert : "";
            set => Setzen(_dWerte, value);
        }

        public string Beschreibung
        {
            get => _dBeschreibungen.TryGetValue(_kSprache, out string cBeschreibung) ? cBeschreibung : "";
            set => Setzen(_dBeschreibungen, value);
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
            if (!_bGeaendert && _oWert.kMerkmal == kMerkmal) return;
            _oWert.kMerkmal = kMerkmal;
            _oWert.Save();
            var kMerkmalWert = new pelriTix("@kMerkmalWert", _oWert.kMerkmalWert);
            var lSprachen = new HashSet<int>(_dWerte.Keys);
            lSprachen.UnionWith(_dBeschreibungen.Keys);
            foreach (int kSprache in lSprachen)
            {
                DB.executeCommandSQL(@"UPDATE dbo.tMerkmalWertSprache SET cWert = @cWert, cBeschreibung = @cBeschreibung WHERE kMerkmalWert = @kMerkmalWert AND kSprache = @kSprache;
IF @@ROWCOUNT = 0 INSERT INTO dbo.tMerkmalWertSprache (kMerkmalWert, kSprache, cWert, cBeschreibung) VALUES (@kMerkmalWert, @kSprache, @cWert, @cBeschreibung);",
                    kMerkmalWert, new pelriTix("@kSprache", kSprache),
                    new pelriTix("@cWert", _dWerte.TryGetValue(kSprache, out string cWert) ? cWert : ""),
                    new pelriTix("@cBeschreibung", _dBeschreibungen.TryGetValue(kSprache, out string cBeschreibung) ? cBeschreibung : ""));
            }

            _bGeaendert = false;
        }

        /// <summary>Löscht den Wert mit seinen Texten.</summary>
        internal void Loeschen()
        {
            DB.executeCommandSQL("DELETE FROM dbo.tMerkmalWertSprache WHERE kMerkmalWert = @kMerkmalWert", new pelriTix("@kMerkmalWert", _oWert.kMerkmalWert));
            _oWert.Delete();
        }

        private void Setzen(Dictionary<int, string> dTexte, string cText, [System.Runtime.CompilerServices.CallerMemberName] string cName = null)
        {
            cText ??= "";
            if (dTexte.TryGetValue(_kSprache, out string cAlt) && cAlt == cText) return;
            dTexte[_kSprache] = cText;
            _bGeaendert = true;
            RaisePropertyChanged(cName);
            if (_kSprache == _kStandardSprache)
                RaisePropertyChanged(nameof(StandardSpracheName));
        }

        public override string ToString() => StandardSpracheName;
    }
}
