/*
 * Connects the Gebinde list view to a GebindeModel built from the article context's units and the
 * article's Gebinde collection. The constructor hands the model to the view and then subscribes to
 * the view's add, remove and unit-management actions. SaveData copies the model's deleted and
 * added rows back into the article's collection. ValidateViewModel checks the article's collection
 * rather than the model's rows.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using melveFen.ControllerClasses.ArtikelDetails;
using melveFen.ControllerClasses.MVCController.Interfaces;
using melveFen.Forms.Einstellungen.Einheiten;
using melveFen.Models.MVCModels.ArtikelDetails.Context;
using CYLATRO.Shared.Extensions;
using JetBrains.Annotations;
using talteNor.Actions;

namespace melveFen.Forms.ArtikelVerwaltung.Artikeldetails.UserControls.Sonstiges
{
  public class ArtikelGebindeController : IHasViewModelValidation, ICanDisplayError
  {
    public ArtikelGebindeController([NotNull] ArtikelDetailsContext artikelContext, [NotNull] IArtikelGebindeControl view)
    {
      this.view = view;
      this.artikelDetails = artikelContext;
      this.model = new GebindeModel(artikelDetails.Einheiten, artikelDetails.Artikel.ArtikelGebinde);
      this.view.SetModel(this.model);
      this.AddHandlers();
    }

    
    
    [MethodImpl(MethodImplOptions.NoInlining)]
    public void SaveData()
    {
      // Removals are applied before additions, and both use each row's wrapped ArtikelGebinde
      // object.
      foreach (var deletedColumn in this.model.ArtikelGebindeItems.DeletedItems)
        artikelDetails.Artikel.ArtikelGebinde.Remove(deletedColumn.ArtikelGebinde);
      foreach (var addedColumn in this.model.ArtikelGebindeItems.AddedItems)
        artikelDetails.Artikel.ArtikelGebinde.Add(addedColumn.ArtikelGebinde);
    }

    
    
    [MethodImpl(MethodImplOptions.NoInlining)]
    public void ClearAll()
    {
      // Takes a snapshot of all rows before passing them to RemoveItem.
      var tempArtikelSprachevariationItems = this.model.ArtikelGebindeItems.ToList();

      this.model.RemoveItem(tempArtikelSprachevariationItems);
    }

    
    
    [MethodImpl(MethodImplOptions.NoInlining)]
    public void AddGebinde(double anzahl, string ean, string upc, int kEinheit)
    {
      this.model.AddItem(anzahl, ean, upc, kEinheit);
    }

    
    
    [MethodImpl(MethodImplOptions.NoInlining)]
    private void AddHandlers()
    {
      view.AddAction.Run += GetSchlagwort;
      view.RemoveAction.Run += RemoveItem;
      view.OpenUnitManagementAction.Run += OpenUnitManagement;
    }

    
    
    [MethodImpl(MethodImplOptions.NoInlining)]
    private void OpenUnitManagement(object sender, EventArgs e)
    {
      EinheitenVerwaltungController.Run();
      // The units are invalidated and then read again, so the model gets the list as it stands
      // after the dialog closes.
      this.artikelDetails.InvalidateEinheiten();
      this.model.Einheiten = artikelDetails.Einheiten.ToArray();
    }

    
    
    [MethodImpl(MethodImplOptions.NoInlining)]
    private void GetSchlagwort(object sender, EventArgs e)
    {
      // A new row starts with quantity 1, empty codes and unit PK 0, which ValidateViewModel
      // rejects until a unit and at least one code are set.
      this.AddGebinde(1.0, string.Empty, string.Empty, 0);
    }

    
    
    [MethodImpl(MethodImplOptions.NoInlining)]
    private void RemoveItem(object sender, ActionRunEventArgs<IEnumerable<ArtikelGebindeColumnDefinitions>> e)
    {
      this.model.RemoveItem(e.Element);
    }

    
    
    [MethodImpl(MethodImplOptions.NoInlining)]
    public bool ValidateViewModel()
    {
      foreach (var item in artikelDetails.Artikel.ArtikelGebinde)
      {
        // Because && binds tighter than ||, an entry fails when both codes are empty or when it
        // has no unit. For example, EAN set, UPC empty and PK 5 passes, while PK 0 fails whatever
        // the codes are.
        if (string.IsNullOrEmpty(item.Ean) && string.IsNullOrEmpty(item.Upc) || item.SelectedEinheitPK == 0)
        {
          return false;
        }
      }
      return true;
    }

    /// <inheritdoc/>
    
    [MethodImpl(MethodImplOptions.NoInlining)]
    public void DisplayError()
    {
      view.DisplayError();
    }

    [NotNull]
    private readonly ArtikelDetailsContext artikelDetails;
    private readonly IGebindeModel model;
    private readonly IArtikelGebindeControl view;
  }
}
