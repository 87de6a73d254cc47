using System;
using System.Collections.Generic;
using System.Linq;

namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Die Klassen der Datensätze, deren Eigenschaften Vorlagen lesen dürfen.
    /// </summary>
    public static class ClassList
    {
        private static readonly Lazy<List<Type>> _models = new Lazy<List<Type>>(() => typeof(cylatroObject).Assembly.GetTypes()
            .Where(t => t.IsClass && !t.IsAbstract && typeof(cylatroObject).IsAssignableFrom(t) && !t.ContainsGenericParameters)
            .ToList());

        /// <summary>Jede Datensatzklasse der Datenschicht.</summary>
        public static IEnumerable<Type> Models => _models.Value;
    }
}
