/*
 * Wraps one attribute record together with its per-language names and its shop assignments so they
 * can be edited and observed. Setters write straight into the wrapped record and raise a change
 * notification only when the value really differs, and name edits in any language are reported as
 * a change of the name list. Switching between language-neutral and per-language mode rebuilds the
 * whole name list. Speichern saves the record before reading its key for the name and shop rows;
 * Loeschen removes the dependent rows before the record.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using CYLATRO.Shared.Patterns.Observable;
using prireTec.classes.solsaTec;

namespace prireTec.classes.Models.Attribute
{
    /// <summary>
    /// Ein Attribut auf seinem Datensatz aus tAttribut, mit seinen Namen aus tAttributSprache und seinen Shops aus
    /// tAttributShop.
    /// </summary>
    public sealed class Attribut : ObservableObject, IAttribut
    {
        private readonly cylatroAttribut _oAttribut;
        private List<IAttributSprache> _lSprachen;

        internal Attribut(cylatroAttribut oAttribut, IEnumerable<IAttributSprache> lSprachen, IEnumerable<int> lShops)
        {
            _oAttribut = oAttribut;
            _lSprachen = lSprachen.ToList();
            // An attribute loaded without any name row still gets one empty name, so
            // StandardSprache finds a name right after construction.
            if (_lSprachen.Count == 0)
            {
                // The empty name is keyed to the standard language when the record is multilingual
                // and to 0 otherwise, matching the key StandardSprache looks for.
                _lSprachen.Add(new AttributSprache(oAttribut.nIstMehrsprachig != 0 ? cylatroSpracheusedList.Standard.kSprache : 0, ""));
            }

            // Every name is subscribed so SpracheOnPropertyChanged can forward edits; the
            // IsMehrsprachig setter unsubscribes the old list before replacing it, otherwise
            // discarded names would keep raising events on this attribute.
            _lSprachen.ForEach(s => s.PropertyChanged += SpracheOnPropertyChanged);
            // Each shop key becomes a new shop object carrying this attribute's key; Speichern
            // reads only ShopKey from these objects.
            AttributShops = new ObservableCollection<AttributShop>(lShops.Select(k => new AttributShop(new cylatroAttributshop { kAttribut = oAttribut.kAttribut, kShop = k })));
            // Adding or removing shops is reported as a change of AttributShops, so listeners on
            // this attribute's PropertyChanged also see shop edits.
            AttributShops.CollectionChanged += (sender, e) => RaisePropertyChanged(nameof(AttributShops));
        }

        /// <summary>Ein neues, noch nicht gespeichertes, einsprachiges Attribut der Gruppe.</summary>
        public static Attribut Neu(cylatroAttributBase.Bezugstyp eBezugstyp, string cGruppe, string cName, int kFeldTyp)
        {
            // A new record is not a free field, not standard, language-neutral and output through
            // a section; it has no stored key yet, so AttributList skips it when deleting.
            var oAttribut = new cylatroAttribut
            {
                nIstFreifeld = 0,
                nIstStandard = 0,
                nIstMehrsprachig = 0,
                nBezugstyp = eBezugstyp,
                nAusgabeweg = cylatroAttributBase.AttributAusgabeweg.Sektion,
                kFeldTyp = kFeldTyp,
                cGruppeName = cGruppe,
            };
            // Its only name uses language key 0, matching nIstMehrsprachig 0, and it starts with
            // no shops.
            return new Attribut(oAttribut, new[] { new AttributSprache(0, cName) }, Enumerable.Empty<int>());
        }

        public int AttributKey => _oAttribut.kAttribut;

        public cylatroAttributBase.Bezugstyp Bezugstyp => _oAttribut.nBezugstyp;

        public string Gruppe
        {
            get => _oAttribut.cGruppeName;
            set
            {
                // Equal values return early, so no change notification is raised for a no-op
                // assignment; the other setters follow the same rule.
                if (_oAttribut.cGruppeName == value) return;
                _oAttribut.cGruppeName = value;
                RaisePropertyChanged();
            }
        }

        public string Beschreibung
        {
            get => _oAttribut.cBeschreibung;
            set
            {
                if (_oAttribut.cBeschreibung == value) return;
                _oAttribut.cBeschreibung = value;
                RaisePropertyChanged();
            }
        }

        public int FeldTypKey
        {
            get => _oAttribut.kFeldTyp;
            set
            {
                if (_oAttribut.kFeldTyp == value) return;
                _oAttribut.kFeldTyp = value;
                RaisePropertyChanged();
            }
        }

        public int Sortierung
        {
            get => _oAttribut.nSortierung;
            set
            {
                if (_oAttribut.nSortierung == value) return;
                _oAttribut.nSortierung = value;
                RaisePropertyChanged();
            }
        }

        /// <summary>
        /// Wird das Attribut mehrsprachig, bekommt jede verwendete Sprache einen Namen (zunächst den bisherigen); wird es
        /// einsprachig, bleibt nur der Name der Standardsprache als sprachunabhängiger.
        /// </summary>
        public bool IsMehrsprachig
        {
            get => _oAttribut.nIstMehrsprachig != 0;
            set
            {
                if (IsMehrsprachig == value) return;
                // Read before the list is replaced, because StandardSpracheName looks at the
                // current list and current mode.
                string cName = StandardSpracheName;
                _lSprachen.ForEach(s => s.PropertyChanged -= SpracheOnPropertyChanged);
                // Example: switching to per-language with three used languages yields three names
                // all set to the previous name; switching back yields a single key-0 entry with
                // the standard language's name, and the other names are dropped.
                _lSprachen = value
                    ? cylatroSpracheusedList.FindAll().Select(s => (IAttributSprache)new AttributSprache(s.kSprache, cName)).ToList()
                    : new List<IAttributSprache> { new AttributSprache(0, cName) };
                _lSprachen.ForEach(s => s.PropertyChanged += SpracheOnPropertyChanged);
                _oAttribut.nIstMehrsprachig = value ? 1 : 0;
                RaisePropertyChanged();
                RaisePropertyChanged(nameof(AttributSpracheList));
            }
        }

        public List<IAttributSprache> AttributSpracheList => _lSprachen;

        public IAttributSprache StandardSprache
        {
            get
            {
                // Looks for key 0 in language-neutral mode and for the standard language's key
                // otherwise; if no name has that key it falls back to the first name, and to null
                // on an empty list.
                int kStandard = IsMehrsprachig ? cylatroSpracheusedList.Standard.kSprache : 0;
                return _lSprachen.FirstOrDefault(s => s.SpracheKey == kStandard) ?? _lSprachen.FirstOrDefault();
            }
        }

        public string StandardSpracheName
        {
            get => StandardSprache?.AttributName ?? "";
            // Setting edits the chosen name object in place, so the change reaches this attribute
            // through SpracheOnPropertyChanged rather than from here.
            set => StandardSprache.AttributName = value;
        }

        public ObservableCollection<AttributShop> AttributShops { get; }

        /// <summary>Schreibt das Attribut, seine Namen (die der anderen Art, sprachunabhängig oder je Sprache, gelöscht) und seine Shops.</summary>
        internal void Speichern()
        {
            // Saved first, so the key read on the next line belongs to the stored record.
            _oAttribut.Save();
            var kAttribut = new pelriTix("@kAttribut", _oAttribut.kAttribut);
            // Removes the names of the other mode: the key-0 row when per-language, all language
            // rows when language-neutral, so names from before a mode switch do not remain.
            DB.executeCommandSQL(IsMehrsprachig
                ? "DELETE FROM tAttributSprache WHERE kAttribut = @kAttribut AND kSprache = 0"
                : "DELETE FROM tAttributSprache WHERE kAttribut = @kAttribut AND kSprache <> 0", kAttribut);
            foreach (IAttributSprache oSprache in _lSprachen)
            {
                // Update first and insert only when no row matched, so existing and newly added
                // languages are both handled by one statement; a null name is written as an empty
                // string.
                DB.executeCommandSQL(@"UPDATE tAttributSprache SET cName = @cName WHERE kAttribut = @kAttribut AND kSprache = @kSprache;
IF @@ROWCOUNT = 0 INSERT INTO tAttributSprache (kAttribut, kSprache, cName) VALUES (@kAttribut, @kSprache, @cName);",
                    kAttribut, new pelriTix("@kSprache", oSprache.SpracheKey), new pelriTix("@cName", oSprache.AttributName ?? ""));
            }

            // Shop rows are replaced wholesale, so the stored shops end up equal to the
            // collection's current content.
            DB.executeCommandSQL("DELETE FROM tAttributShop WHERE kAttribut = @kAttribut", kAttribut);
            foreach (AttributShop oShop in AttributShops)
            {
                DB.executeCommandSQL("INSERT INTO tAttributShop (kAttribut, kShop) VALUES (@kAttribut, @kShop)", kAttribut, new pelriTix("@kShop", oShop.ShopKey));
            }
        }

        /// <summary>Löscht das Attribut mit seinen Namen und Shops.</summary>
        internal void Loeschen()
        {
            var kAttribut = new pelriTix("@kAttribut", _oAttribut.kAttribut);
            // Shop and name rows are deleted before the record itself.
            DB.executeCommandSQL("DELETE FROM tAttributShop WHERE kAttribut = @kAttribut", kAttribut);
            DB.executeCommandSQL("DELETE FROM tAttributSprache WHERE kAttribut = @kAttribut", kAttribut);
            _oAttribut.Delete();
        }

        private void SpracheOnPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            RaisePropertyChanged(nameof(AttributSpracheList));
            // StandardSpracheName is reported only when the edited name is the one StandardSprache
            // currently picks.
            if (ReferenceEquals(sender, StandardSprache))
            {
                RaisePropertyChanged(nameof(StandardSpracheName));
            }
        }

        public override string ToString() => StandardSpracheName;
    }
}
