using System.Collections.Generic;
using System.ComponentModel;

namespace prireTec.Collections
{
    /// <summary>
    /// Bindbare Liste der Datensätze eines Dialogs. Entfernte Einträge werden in <see cref="DeletedItems"/> gemerkt, damit
    /// <see cref="SyncToDatabase"/> sie löschen kann.
    /// </summary>
    public class brireRix<T> : BindingList<T>, ICanSaveToDatabase
    {
        private readonly List<T> _lDeletedItems = new List<T>();

        public brireRix()
        {
        }

        /// <summary>Bindet die Liste an <paramref name="lListe"/>; Änderungen gehen in diese Liste.</summary>
        public brireRix(IList<T> lListe)
            : base(lListe)
        {
        }

        /// <summary>Die seit dem Laden entfernten Einträge.</summary>
        public IEnumerable<T> DeletedItems => _lDeletedItems;

        public void RemoveAll(IEnumerable<T> lEintraege)
        {
            foreach (T oEintrag in new List<T>(lEintraege))
            {
                Remove(oEintrag);
            }
        }

        /// <summary>Entfernt die Einträge, auf die <paramref name="fBedingung"/> zutrifft.</summary>
        public void RemoveAll(System.Predicate<T> fBedingung)
        {
            RemoveAll(new List<T>(this).FindAll(fBedingung));
        }

        /// <summary>Tauscht die Plätze von <paramref name="oErster"/> und <paramref name="oZweiter"/>; nichts wird entfernt.</summary>
        public void Swap(T oErster, T oZweiter)
        {
            int nErster = IndexOf(oErster);
            int nZweiter = IndexOf(oZweiter);
            this[nErster] = oZweiter;
            this[nZweiter] = oErster;
        }

        protected override void RemoveItem(int nIndex)
        {
            _lDeletedItems.Add(this[nIndex]);
            base.RemoveItem(nIndex);
        }

        /// <summary>
        /// Speichert jeden Datensatz der Liste und löscht die entfernten.
        /// </summary>
        public virtual void SyncToDatabase()
        {
            foreach (T oEintrag in this)
            {
                (oEintrag as cylatroObject)?.saveInDB();
                // Ein Datensatz mit eigenen Unterdatensätzen speichert diese selbst.
                (oEintrag as ICanSaveToDatabase)?.SyncToDatabase();
            }

            foreach (T oEintrag in _lDeletedItems)
            {
                (oEintrag as cylatroObject)?.deleteInDB();
            }
            _lDeletedItems.Clear();
        }
    }
}
