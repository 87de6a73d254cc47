/*
 * Pairs a display name with a predicate over ixdaZa values. ToString returns the name, so a list
 * that shows objects by their text shows the name.
 */
using prireTec.classes.solsaTec;
using System;

namespace melveFen.Forms.Einstellungen.VersandZahlung.Filter
{
    public class ZahlungsartenFilter
    {
        public ZahlungsartenFilter(string name, Func<ixdaZa, bool> filter)
        {
            Name = name;
            Filter = filter;
        }


        public Func<ixdaZa, bool> Filter { get; set; }

        public string Name { get; set; }

        /// <summary>
        /// Returns Name unchanged, which is null if the filter was built with a null name.
        /// </summary>
        public override string ToString()
        {
            return Name;
        }
    }
}
