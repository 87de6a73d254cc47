using System.Collections;
using System.Collections.Generic;
using Galvira.FinTS;

namespace melveFen.Forms.Zahlungsabgleich.Modules.Sepa.FinTS
{
    /// <summary>
    /// Diese Klasse dient nur dazu, eine Instanz der Klasse <see cref="FinContact"/> zu erzeugen, für die aber kein
    /// Verzeichnis für die Verwaltung der Sicherheitsparameter besteht. Die Implementierung der Klasse ist nur anhand
    /// der Beispiele der SDK von Galvira zu erklären/verstehen und bisher noch nicht endgültig durchschaut.
    /// </summary>
    internal class DummyFinContactFolder : IFinContactFolder, IEnumerable
    {
        /// <summary>
        /// Always enumerates an empty list, so the folder never reports any stored contacts.
        /// </summary>
        public IEnumerator GetEnumerator()
        {
            return new List<FinContact>().GetEnumerator();
        }

        /// <summary>
        /// Add, Update and Remove do nothing, so contact changes are never stored anywhere.
        /// </summary>
        public void Add(FinContact aContact)
        {
        }

        public void Update(FinContact aContact)
        {
        }

        public void Remove(FinContact aContact)
        {
        }
    }
}
