/*
 * Wraps a tMerkmalGruppe record and the set of its Merkmal keys, tracking edits in one flag that
 * new groups start with set. Name and SetMerkmal change only the in-memory state and raise change
 * notifications. Speichern and Loeschen write to the database and are called by the repository's
 * list on sync.
 */
using System.Collections.Generic;
using CYLATRO.Shared.Patterns.Observable;
using prireTec.classes.solsaTec;

namespace prireTec.classes.Models.MerkmalGruppen
{
    /// <summary>
    /// Eine Merkmalgruppe auf ihrem Datensatz aus tMerkmalGruppe, mit ihren Merkmalen aus tMerkmalGruppeMerkmal.
    /// </summary>
    public sealed class MerkmalGruppe : ObservableObject, IMerkmalGruppeModel
    {
        private readonly cylatroMerkmalGruppe _oGruppe;
        private readonly HashSet<int> _lMerkmale;
        private bool _bGeaendert;

        internal MerkmalGruppe(cylatroMerkmalGruppe oGruppe, IEnumerable<int> lMerkmale)
        {
            _oGruppe = oGruppe;
            _lMerkmale = new HashSet<int>(lMerkmale);
            // A group without a positive key has no row yet, so it starts as changed and is
            // written on the next sync even if never edited.
            _bGeaendert = oGruppe.kMerkmalGruppe <= 0;
        }

        public int Pk => _oGruppe.kMerkmalGruppe;

        public string Name
        {
            get => _oGruppe.cName;
            set
            {
                if (_oGruppe.cName == value) return;
                _oGruppe.cName = value ?? "";
                _bGeaendert = true;
                RaisePropertyChanged();
            }
        }

        public bool HasChanged => _bGeaendert;

        public IReadOnlyCollection<int> MerkmalPks => _lMerkmale;

        public void SetMerkmal(int kMerkmal, bool bInGruppe)
        {
            // Add and Remove return false when the key was already in or already absent, so a
            // no-op neither sets the flag nor notifies.
            if (!(bInGruppe ? _lMerkmale.Add(kMerkmal) : _lMerkmale.Remove(kMerkmal))) return;
            _bGeaendert = true;
            RaisePropertyChanged(nameof(MerkmalPks));
        }

        /// <summary>Schreibt die Gruppe und ihre Merkmale neu.</summary>
        internal void Speichern()
        {
            // The group row is saved first and its key read only afterwards, so the assignment
            // rows use the key as it stands after the save.
            _oGruppe.Save();
            var kMerkmalGruppe = new pelriTix("@kMerkmalGruppe", _oGruppe.kMerkmalGruppe);
            // The assignments are replaced wholesale: all rows of the group are deleted and the
            // current set is reinserted, one command per Merkmal.
            DB.executeCommandSQL("DELETE FROM dbo.tMerkmalGruppeMerkmal WHERE kMerkmalGruppe = @kMerkmalGruppe", kMerkmalGruppe);
            foreach (int kMerkmal in _lMerkmale)
            {
                DB.executeCommandSQL("INSERT INTO dbo.tMerkmalGruppeMerkmal (kMerkmalGruppe, kMerkmal) VALUES (@kMerkmalGruppe, @kMerkmal)",
                    kMerkmalGruppe, new pelriTix("@kMerkmal", kMerkmal));
            }

            _bGeaendert = false;
        }

        /// <summary>Löscht die Gruppe mit ihren Zuordnungen; die Merkmale bleiben.</summary>
        internal void Loeschen()
        {
            // The assignment rows go first, before the group row itself is deleted.
            DB.executeCommandSQL("DELETE FROM dbo.tMerkmalGruppeMerkmal WHERE kMerkmalGruppe = @kMerkmalGruppe", new pelriTix("@kMerkmalGruppe", _oGruppe.kMerkmalGruppe));
            _oGruppe.Delete();
        }

        public override string ToString() => Name;
    }
}
