/*
 * Provides an IWarengruppe marking an invalid entry, with a localized resource text as its Name
 * and a key built from -1, both fixed at construction.
 */
using System;
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Shared.Patterns.Observable;
using CYLATRO.Wawi.ArtikelVerwaltung.Core.Contracts.ArtikelDetails.SelectionData;

namespace melveFen.Forms.ArtikelVerwaltung.Artikeldetails.UserControls.Allgemein.SubControls
{
	public class UngueltigeWarengruppe : ObservableObject, IWarengruppe, IEquatable<IWarengruppe>
    {
        public UngueltigeWarengruppe()
        {
            this.Name = melveFen.Forms.ArtikelVerwaltung.Resources.Artikeldetails.ArtikelDetails_Allgemein_Warengruppe_WARENGRUPPE_UNGUELTIG;
            this.WarengruppeKey = new WarengruppeKey(-1);
        }

        public string Name { get; }

        public WarengruppeKey WarengruppeKey { get; }

        /// <summary>
        /// Matches by runtime type alone, so every UngueltigeWarengruppe equals every other,
        /// including derived instances because the class is not sealed. Null or any other
        /// IWarengruppe gives false, whatever its key.
        /// </summary>
        public bool Equals(IWarengruppe other)
        {
            if (other is UngueltigeWarengruppe)
            {
                return true;
            }

            return false;
        }
    }
}
