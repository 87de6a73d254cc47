/*
 * Guards a caller-supplied list so that only records whose required properties all have a value
 * get in. Add, Insert and the indexer setter each pass the record through Pruefe, which checks it
 * with IstGueltig. A rejected record is dropped without an exception, and the ConstraintViolation
 * event is raised instead. Every other member hands straight through to the wrapped list, and
 * records already in that list are never checked.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Globalization;
using System.Linq;

namespace prireTec.Collections
{
    /// <summary>
    /// Eine Liste von Datensätzen, die nur Datensätze mit allen Pflichtwerten übernimmt (die Eigenschaften mit
    /// <see cref="RequiredAttribute"/>, etwa die Seriennummer): ein Datensatz, dem einer fehlt, wird nicht übernommen, und
    /// <see cref="ConstraintViolation"/> meldet ihn.
    /// </summary>
    public class cylatroObjectConstraintList<T> : IList<T> where T : cylatroObject
    {
        /// <summary>
        /// Changes are made on the list passed to the constructor itself, so its owner sees every
        /// addition and removal.
        /// </summary>
        private readonly IList<T> _lListe;

        public cylatroObjectConstraintList(IList<T> lListe)
        {
            _lListe = lListe;
        }

        public event EventHandler<ConstraintViolationEventArgs> ConstraintViolation;

        /// <summary>Wahr, wenn jede Pflichteigenschaft des Datensatzes einen Wert hat.</summary>
        private static bool IstGueltig(T oEintrag)
        {
            // Every public property of T marked with RequiredAttribute, including an inherited
            // mark, is read and turned into text. Null gives an empty string and fails. A value of
            // 0 gives "0" and passes, as does a single space.
            return typeof(T).GetProperties()
                .Where(oEigenschaft => oEigenschaft.IsDefined(typeof(RequiredAttribute), true))
                .All(oEigenschaft => !string.IsNullOrEmpty(Convert.ToString(oEigenschaft.GetValue(oEintrag), CultureInfo.CurrentCulture)));
        }

        private bool Pruefe(T oEintrag)
        {
            if (IstGueltig(oEintrag))
                return true;
            // With no subscriber, a rejected record disappears silently.
            ConstraintViolation?.Invoke(this, new ConstraintViolationEventArgs(oEintrag));
            return false;
        }

        public T this[int nIndex]
        {
            get { return _lListe[nIndex]; }
            set
            {
                // On rejection the slot keeps its previous record.
                if (Pruefe(value))
                    _lListe[nIndex] = value;
            }
        }

        public int Count => _lListe.Count;

        public bool IsReadOnly => false;

        public void Add(T oEintrag)
        {
            if (Pruefe(oEintrag))
                _lListe.Add(oEintrag);
        }

        public void Insert(int nIndex, T oEintrag)
        {
            if (Pruefe(oEintrag))
                _lListe.Insert(nIndex, oEintrag);
        }

        /// <summary>
        /// Removing and clearing are never checked.
        /// </summary>
        public void Clear() => _lListe.Clear();

        public bool Contains(T oEintrag) => _lListe.Contains(oEintrag);

        public void CopyTo(T[] aZiel, int nIndex) => _lListe.CopyTo(aZiel, nIndex);

        public IEnumerator<T> GetEnumerator() => _lListe.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();

        public int IndexOf(T oEintrag) => _lListe.IndexOf(oEintrag);

        public bool Remove(T oEintrag) => _lListe.Remove(oEintrag);

        public void RemoveAt(int nIndex) => _lListe.RemoveAt(nIndex);
    }
}
