/*
 * Gebinde control exposing add, remove and unit-management actions, SetModel for an IGebindeModel,
 * a ModelChanged handler with the PropertyChanged signature, and DisplayError.
 */
using talteNor.Actions;
using System.Collections.Generic;
using System.ComponentModel;

namespace melveFen.Forms.ArtikelVerwaltung.Artikeldetails.UserControls.Sonstiges
{
    public interface IArtikelGebindeControl
    {
        SimpleAction AddAction { get; }
        /// <summary>
        /// Takes a collection of rows, so several can be removed in one action.
        /// </summary>
        ElementAction<IEnumerable<ArtikelGebindeColumnDefinitions>> RemoveAction { get; }
        SimpleAction OpenUnitManagementAction { get; }

        void ModelChanged(object sender, PropertyChangedEventArgs e);
        void SetModel(IGebindeModel model);
        void DisplayError();
    }
}
