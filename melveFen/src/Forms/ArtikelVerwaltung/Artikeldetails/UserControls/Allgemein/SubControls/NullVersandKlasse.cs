/*
 * Provides an IVersandKlasse that holds no real data: its Name is an empty string and its
 * VersandklasseKey is default-constructed, and neither can change after construction.
 */
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Shared.Patterns.Observable;
using CYLATRO.Wawi.ArtikelVerwaltung.Core.Contracts.ArtikelDetails.SelectionData;

namespace melveFen.Forms.ArtikelVerwaltung.Artikeldetails.UserControls.Allgemein.SubControls
{
	public sealed class NullVersandKlasse : ObservableObject, IVersandKlasse
    {
        public NullVersandKlasse()
        {
            this.Name = string.Empty;
            this.VersandklasseKey = new VersandklasseKey();
        }

        public string Name { get; }

        public VersandklasseKey VersandklasseKey { get; }

        /// <summary>
        /// Equality depends only on the runtime type, so any two NullVersandKlasse instances are
        /// equal, while null or any other IVersandKlasse gives false.
        /// </summary>
        public bool Equals(IVersandKlasse other)
        {
            if (other is NullVersandKlasse)
            {
                return true;
            }

            return false;
        }
    }
}
