/*
 * Contract for a modal, disposable dialog that creates an article attribute; it holds a settable
 * view model and two actions typed on AttributSelectionPosition.
 */
using System;
using System.Windows.Forms;
using melveFen.Forms.Shared.AttributAssignment;
using melveFen.Models.MVCModels.ArtikelDetails.ViewModels.Attribute;
using talteNor.Actions;

namespace melveFen.Forms.ArtikelVerwaltung.Artikeldetails.UserControls.Attribute
{
    public interface IArtikelAttributCreateView : IDisposable
    {
        /// <summary>
        /// Returns the WinForms DialogResult, so the caller can tell how the dialog was closed, for
        /// example OK or Cancel.
        /// </summary>
        DialogResult ShowDialog();
        IArtikelAttributCreateViewModel ViewModel { get; set; }
        ElementAction<AttributSelectionPosition> ActionSelectedItemsChanged { get; }
        ElementAction<AttributSelectionPosition> ActionSelectionCommit { get; }
    }
}
