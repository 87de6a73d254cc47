/*
 * Wraps one free-field record with a single language-neutral name, an ordered list of selectable
 * values and the product groups it is visible for. Most setters write into the wrapped record and
 * raise a change notification only when the value differs. Speichern saves the record, then writes
 * the name under language 0 and rewrites the value list in its current order; Loeschen removes
 * value and name rows before the record.
 */
using System.Collections.Generic;
using System.Data;
using System.Linq;
using CYLATRO.Shared.Patterns.Observable;
using prireTec.classes.Models.Warengruppe;
using prireTec.classes.solsaTec;

namespace prireTec.classes.Models.Attribute
{
    /// <summary>
    /// Ein eigenes Feld auf seinem Datensatz aus tAttribut; sein Name steht einsprachig (kSprache 0) in tAttributSprache,
    /// seine Auswahlwerte in tAttributWertliste.
    /// </summary>
    public sealed class Freifeld : ObservableObject, IFreifeld
    {
        private readonly cylatroAttribut _oAttribut;
        private string _cName;
        private IList<string> _lWerte;

        internal Freifeld(cylatroAttribut oAttribut, string cName, IList<string> lWerte, IEnumerable<IWarengruppe> lWarengruppen)
        {
            _oAttribut = oAttribut;
            _cName = cName;
            _lWerte = lWerte;
            WarengruppenSichtbarkeiten = new List<IWarengruppe>(lWarengruppen);
            // When the record's flag for items without a product group is set, a
            // DefaultWarengruppe entry is appended to the visibility list; this happens only here,
            // at construction.
            if (oAttribut.nAktivFuerArtikelOhneWarengruppe)
            {
                WarengruppenSichtbarkeiten.Add(new DefaultWarengruppe());
            }
        }

        /// <summary>Ein neues, noch nicht gespeichertes eigenes Feld.</summary>
        public static Freifeld Neu(cylatroAttributBase.Bezugstyp eBezugstyp, string cName, int kFeldTyp, cylatroAttributBase.AttributAusgabeweg eAusgabeweg)
        {
            // A new field is language-neutral, has no group name and no stored key yet, so
            // FreifeldList skips it when deleting until it has been saved.
            var oAttribut = new cylatroAttribut
            {
                nIstFreifeld = 1,
                nIstStandard = 0,
                nIstMehrsprachig = 0,
                nBezugstyp = eBezugstyp,
                nAusgabeweg = eAusgabeweg,
                kFeldTyp = kFeldTyp,
                cGruppeName = "",
                nAktivFuerArtikelOhneWarengruppe = false,
            };
            // Starts with an empty value list, because the Werte setter compares against the
            // current list and needs it to be non-null.
            return new Freifeld(oAttribut, cName, new List<string>(), Enumerable.Empty<IWarengruppe>());
        }

        public int FreifeldKey => _oAttribut.kAttribut;

        public cylatroAttributBase.Bezugstyp Bezugstyp => _oAttribut.nBezugstyp;

        public string FreifeldName
        {
            get => _cName;
            set
            {
                if (_cName == value) return;
                _cName = value;
                RaisePropertyChanged(nameof(FreifeldName));
            }
        }

        public string Gruppe
        {
            get => _oAttribut.cGruppeName;
            set
            {
                if (_oAttribut.cGruppeName == value) return;
                _oAttribut.cGruppeName = value;
                RaisePropertyChanged(nameof(Gruppe));
            }
        }

        public int FeldTypKey
        {
            get => _oAttribut.kFeldTyp;
            set
            {
                if (_oAttribut.kFeldTyp == value) return;
                _oAttribut.kFeldTyp = value;
                RaisePropertyChanged(nameof(FeldTypKey));
            }
        }

        public cylatroAttributBase.AttributAusgabeweg Ausgabeweg
        {
            get => _oAttribut.nAusgabeweg;
            set
            {
                if (_oAttribut.nAusgabeweg == value) return;
                _oAttribut.nAusgabeweg = value;
                RaisePropertyChanged(nameof(Ausgabeweg));
            }
        }

        public int Sortierung
        {
            get => _oAttribut.nSortierung;
            set
            {
                if (_oAttribut.nSortierung == value) return;
                _oAttribut.nSortierung = value;
                RaisePropertyChanged(nameof(Sortierung));
            }
        }

        public IList<string> Werte
        {
            get => _lWerte;
            set
            {
                // Element-wise comparison: assigning a list with the same strings in the same
                // order raises no change, while a reordering does; the new list is stored by
                // reference.
                if (_lWerte.SequenceEqual(value)) return;
                _lWerte = value;
                RaisePropertyChanged(nameof(Werte));
            }
        }

        public ICollection<IWarengruppe> WarengruppenSichtbarkeiten { get; }

        public bool AktivFuerArtikelOhneWarengruppe
        {
            get => _oAttribut.nAktivFuerArtikelOhneWarengruppe;
            set
            {
                if (_oAttribut.nAktivFuerArtikelOhneWarengruppe == value) return;
                _oAttribut.nAktivFuerArtikelOhneWarengruppe = value;
                RaisePropertyChanged(nameof(AktivFuerArtikelOhneWarengruppe));
            }
        }

        /// <summary>Schreibt das Feld, seinen Namen und seine Werteliste.</summary>
        internal void Speichern()
        {
            // Saved first, so the key read on the next line belongs to the stored record.
            _oAttribut.Save();
            var kAttribut = new pelriTix("@kAttribut", _oAttribut.kAttribut);
            // Updates the language-0 name row if one exists and inserts it otherwise; a null name
            // is written as an empty string.
            DB.executeCommandSQL(@"UPDATE tAttributSprache SET cName = @cName WHERE kAttribut = @kAttribut AND kSprache = 0;
IF @@ROWCOUNT = 0 INSERT INTO tAttributSprache (kAttribut, kSprache, cName) VALUES (@kAttribut, 0, @cName);",
                kAttribut, new pelriTix("@cName", _cName ?? ""));
            // The value list is deleted and reinserted in full, so removed values disappear.
            DB.executeCommandSQL("DELETE FROM tAttributWertliste WHERE kAttribut = @kAttribut", kAttribut);
            for (int i = 0; i < _lWerte.Count; i++)
            {
                // nSortierung is the 1-based list position, e.g. values A, B, C are stored as 1,
                // 2, 3.
                DB.executeCommandSQL("INSERT INTO tAttributWertliste (kAttribut, nSortierung, cWert) VALUES (@kAttribut, @nSortierung, @cWert)",
                    kAttribut, new pelriTix("@nSortierung", i + 1), new pelriTix("@cWert", _lWerte[i]));
            }
        }

        /// <summary>Löscht das Feld mit seinen Namen und seiner Werteliste.</summary>
        internal void Loeschen()
        {
            var kAttribut = new pelriTix("@kAttribut", _oAttribut.kAttribut);
            // Value and name rows are deleted before the record itself.
            DB.executeCommandSQL("DELETE FROM tAttributWertliste WHERE kAttribut = @kAttribut", kAttribut);
            DB.executeCommandSQL("DELETE FROM tAttributSprache WHERE kAttribut = @kAttribut", kAttribut);
            _oAttribut.Delete();
        }

        public override string ToString() => FreifeldName;
    }
}
