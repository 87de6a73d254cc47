using System.Collections;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Galvira.FinTS;

namespace melveFen.Forms.Zahlungsabgleich.Modules.FinTS.Models
{
    /// <summary>
    /// Stub Implementierung. Für uns gibt es die Adrssbuch Funktionalität nicht. Für FinTS brauchen wir aber die Member.
    /// </summary>
    internal class FinTSContactFolder : IFinContactFolder
    {
        /// <summary>
        /// Always yields an empty list, so the FinTS layer never sees any stored contacts.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public IEnumerator GetEnumerator()
        {
            return new List<FinContact>().GetEnumerator();
        }

        /// <summary>
        /// Add, Update and Remove do nothing on purpose; the interface requires them, but nothing
        /// is kept.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Add(FinContact aContact)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Update(FinContact aContact)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Remove(FinContact aContact)
        {
        }
    }
}
