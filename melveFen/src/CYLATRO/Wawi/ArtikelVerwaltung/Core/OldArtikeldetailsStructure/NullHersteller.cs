/*
 * Implements IHersteller as an observable object whose name is empty and whose key is a
 * default-constructed HerstellerKey.
 */
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Shared.Patterns.Observable;
using CYLATRO.Wawi.ArtikelVerwaltung.Core.Contracts.ArtikelDetails.SelectionData;

namespace CYLATRO.Wawi.ArtikelVerwaltung.Core.OldArtikeldetailsStructure
{
    public sealed class NullHersteller : ObservableObject, IHersteller
    {
        public NullHersteller()
        {
            Name = string.Empty;
            HerstellerKey = new HerstellerKey();
        }

        public string Name { get; }
        public HerstellerKey HerstellerKey { get; }


        public bool Equals(IHersteller? other)
        {
            // Equality is by type only: any NullHersteller equals any other, and every other
            // IHersteller, including null, compares unequal.
            if (other is NullHersteller)
            {
                return true;
            }

            return false;
        }
    }
}
