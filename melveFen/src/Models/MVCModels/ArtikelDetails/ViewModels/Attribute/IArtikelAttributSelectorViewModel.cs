/*
 * Attribute-picker contract that adds a settable list of checked attributes and an
 * attribute-selection method to IAttributContainer.
 */
namespace melveFen.Models.MVCModels.ArtikelDetails.ViewModels.Attribute
{
    using System.Collections.Generic;
    using melveFen.Forms.Einstellungen.Attribute;
    using prireTec.classes.Models.Attribute;

    public interface IArtikelAttributSelectorViewModel : IAttributContainer
    {
        List<IAttribut> CheckedAttributes { get; set; }

        void SelectAttribut(IAttribut current);
    }
}
