/*
 * View contract for a Lieferant assignment screen. The controller sets DataSource and calls
 * SetTeilbarkeitDisplaySettings. The view exposes ElementAction members for selecting, adding and
 * removing a Lieferant, marking one as standard or as standard for dropshipping, and adding or
 * removing Staffel prices.
 */
using talteNor.Actions;
using melveFen.Models.MVCModels.ArtikelDetails.ViewModels.Lieferantenzuordnung;
using prireTec.classes.Models.Artikeldetails.Lieferantenzuordnung;

namespace melveFen.ControllerClasses.ArtikelDetails.Lieferantenzuordnung
{
    public interface IArtikelLieferantenzuordnungView
    {
        void SetTeilbarkeitDisplaySettings(bool istTeilbar);

        LieferantenzuordnungViewModel DataSource { get; set; }

        ElementAction<ArtikelLieferantenzuordnungColumnDefinition> LieferantRowSelected { get; }

        /// <summary>
        /// Adding takes an ILieferant, while selecting, removing and the standard actions take an
        /// ArtikelLieferantenzuordnungColumnDefinition row.
        /// </summary>
        ElementAction<ILieferant> AddLieferantToArtikel { get; }

        ElementAction<ArtikelLieferantenzuordnungColumnDefinition> RemoveLieferantFromArtikel { get; }

        ElementAction<ArtikelLieferantenzuordnungColumnDefinition> SetLieferantAsStandard { get; }

        ElementAction<ArtikelLieferantenzuordnungColumnDefinition> SetLieferantAsStandardDropshipping { get; }

        /// <summary>
        /// The Staffel price actions work on LiefArtikelPreisColumnDefinition rows, not on
        /// Lieferant rows.
        /// </summary>
        ElementAction<LiefArtikelPreisColumnDefinition> AddLieferantStaffelPreis { get; }

        ElementAction<LiefArtikelPreisColumnDefinition> RemoveLieferantStaffelPreis { get; }
    }
}
