/*
 * Presents one IArtikelGebinde as an editable list-view row. Name, Anzahl, Upc and Ean read from
 * and write to the wrapped object, while Save and Delete are passed straight to it. Name maps a
 * unit's display name to its primary key by searching the einheiten array, and BeforeEdit limits
 * editing of the Name cell to the names in that same array. SetEinheiten swaps that array, so
 * later lookups and edit lists use the new units.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Runtime.CompilerServices;
using melveFen.Forms.ArtikelVerwaltung.Artikeldetails.UserControls.Sonstiges.Resources;
using prireTec.classes.Interfaces;
using prireTec.classes.Models.Artikeldetails.Sonstiges;
using prireTec.classes.Models.Einheit;
using CYLATRO.Common.Forms.ListView.Common;
using CYLATRO.Framework.Core.Attributes.Helper.Forms;
using CYLATRO.Common.Forms.ListView.Common.EditModes;
using CYLATRO.Shared.Extensions;
using CYLATRO.Shared.Patterns.Observable;

namespace melveFen.Forms.ArtikelVerwaltung.Artikeldetails.UserControls.Sonstiges
{
  public class ArtikelGebindeColumnDefinitions : ObservableObject, IListViewCustomEditing, IPersistableObject, ICanSaveInDb, ICanDeleteInDb
  {
    public ArtikelGebindeColumnDefinitions(IArtikelGebinde artikelGebinde, IEinheit[] einheiten)
    {
      this.ArtikelGebinde = artikelGebinde;
      this.einheiten = einheiten;
    }

    /// <summary>
    /// The <see cref="IArtikelGebinde"/> from this object
    /// </summary>
    public IArtikelGebinde ArtikelGebinde { get; }

    /// <summary>
    /// Finds the unit whose Pk equals SelectedEinheitPK, or null when none matches, such as for PK
    /// 0 or a unit no longer in the array.
    /// </summary>
    private IEinheit Einheit
    {
      get { return this.einheiten.Where(einhiet => einhiet.Pk == ArtikelGebinde.SelectedEinheitPK).FirstOrDefault(); }
    }

    [Display(ResourceType = typeof(ArtikeldetailsTabSonstiges), Name = nameof(ArtikeldetailsTabSonstiges.Sonstiges_Gebinde_Tabelle_Name))]
    [ListViewColumn("Name", Width = 130)]
    public string Name
    {
      // Shows the resource default text whenever no unit matches the stored key.
      get { return Einheit != null ? Einheit.StandardSpracheName : ArtikeldetailsTabSonstiges.Sonstiges_Gebinde_Tabelle_Name_DefaultValue; }
      set
      {
        // SingleOrDefault throws if two units share the name. An unknown name yields null, which
        // stores PK 0, meaning no unit; a name matching a unit with Pk 7 stores 7.
        var einheit = this.einheiten.Where(einhiet => einhiet.StandardSpracheName != null && einhiet.StandardSpracheName.Equals(value)).SingleOrDefault();
        ArtikelGebinde.SelectedEinheitPK = einheit == null ? 0 : einheit.Pk;
        // Name is the only setter here that raises a change notification.
        RaisePropertyChanged(nameof(Name));
      }
    }

    [Display(ResourceType = typeof(ArtikeldetailsTabSonstiges), Name = nameof(ArtikeldetailsTabSonstiges.Sonstiges_Gebinde_Tabelle_Anzahl))]
    [ListViewColumn("Anzahl", FillsFreeSpace = false, Width = 80)]
    public double Anzahl
    {
      get { return ArtikelGebinde.Anzahl; }
      set
      {
        // Zero or negative input is ignored and the previous value stays, so entering -2 over 1.0
        // leaves 1.0.
        if (value <= 0)
          return;
        ArtikelGebinde.Anzahl = value;
      }
    }

    [Display(ResourceType = typeof(ArtikeldetailsTabSonstiges), Name = nameof(ArtikeldetailsTabSonstiges.Sonstiges_Gebinde_Tabelle_UPC))]
    [ListViewColumn("UPC", FillsFreeSpace = false, Width = 130)]
    public string Upc
    {
      get { return ArtikelGebinde.Upc; }
      set { ArtikelGebinde.Upc = value; }
    }

    [Display(ResourceType = typeof(ArtikeldetailsTabSonstiges), Name = nameof(ArtikeldetailsTabSonstiges.Sonstiges_Gebinde_Tabelle_EAN))]
    [ListViewColumn("EAN", FillsFreeSpace = false, Width = 130)]
    public string Ean
    {
      get { return ArtikelGebinde.Ean; }
      set { ArtikelGebinde.Ean = value; }
    }

    /// <inheritdoc/>
    
    [MethodImpl(MethodImplOptions.NoInlining)]
    public bool Delete()
    {
      return ArtikelGebinde.Delete();
    }

    /// <inheritdoc/>
    
    [MethodImpl(MethodImplOptions.NoInlining)]
    public void Save()
    {
      ArtikelGebinde.Save();
    }

    /// <inheritdoc/>
    
    [MethodImpl(MethodImplOptions.NoInlining)]
    public void BeforeEdit(ListViewBeforeEditArgs args)
    {
      if (args.ColumnName != nameof(Name))
        return;

      // Only the Name column gets a restricted choice list. It is built from the array current
      // when editing starts, so units set by SetEinheiten show up on the next edit.
      args.EditMode = new RestrictedValuesEditMode(einheiten.Select(a => a.StandardSpracheName));
    }

    /// <summary>
    /// Sets the selectable Einheiten
    /// </summary>
    
    [MethodImpl(MethodImplOptions.NoInlining)]
    public void SetEinheiten(IEinheit[] einheiten)
    {
      CodeGuard.ArgumentNotNull(einheiten, nameof(einheiten));
      this.einheiten = einheiten;
    }

    /// <summary>
    /// Assigned by the constructor without a check and by SetEinheiten with a null check.
    /// </summary>
    private IEinheit[] einheiten;
  }
}
