/*
 * Keeps the manufacturers in a list of its own, copied from the given sequence, so AddHersteller
 * leaves the caller's collection alone. Moving a manufacturer only sets its sort number; list
 * order and other numbers stay, and SaveHersteller writes the change.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Wawi.ContactManagement.Core.Contracts.Hersteller;

namespace CYLATRO.Wawi.ContactManagement.Core.ApplicationServices
{
    /// <summary>
    /// The manufacturers in their order.
    /// </summary>
    public class HerstellerContainer : IHerstellerContainer
    {
        private readonly List<IHersteller> _hersteller;

        public HerstellerContainer(IEnumerable<IHersteller> hersteller)
        {
            _hersteller = hersteller.ToList();
        }

        /// <summary>No file keeps a chosen order of the manufacturers: they are ordered by name.</summary>
        public HerstellerSortMode HerstellerSortMode => HerstellerSortMode.Name;

        public void AddHersteller(IHersteller hersteller)
        {
            _hersteller.Add(hersteller);
        }

        public void MoveHerstellerToNewPosition(HerstellerKey herstellerKey, int position)
        {
            // Matches Hersteller instances by kHersteller, not by reference; an unknown key does
            // nothing. Moving key 7 to 3 gives it Sortiernummer 3 while the one already at 3 keeps
            // it.
            foreach (Hersteller oHersteller in _hersteller.OfType<Hersteller>().Where(h => h.HerstellerKey.kHersteller == herstellerKey.kHersteller))
            {
                oHersteller.Sortiernummer = position;
            }
        }

        public IEnumerator<IHersteller> GetEnumerator() => _hersteller.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }
}
