using melveFen.Classes.ListView;
using prireTec.DbaLayer.Beschaffungsverwaltung.Repository;
using System;
using System.Collections.Generic;
using System.Linq;

namespace melveFen.Forms.Beschaffungsverwaltung.Einkaufsliste.Models;

/// <summary>
/// Represents a data source for managing the entire shopping list, combining lieferant, warehouse and article.
/// </summary>
/// <remarks>
/// Provides methods and events for accessing and modifying the shopping list, including retrieving suppliers and
/// warehouses, and handling changes to order quantities, supplier assignments, or warehouse assignments. Intended for
/// use in scenarios where the unified view of shopping list data is required, such as refreshing or updating the list
/// display.
/// </remarks>
public class EinkaufslisteDataSource : CustomListViewDataSourceBase<LieferArtikelViewModel, prireTec.BusinessLayer.Beschaffungsverwaltung.Einkaufsliste.EinkaufslisteFilter>
{
    /// <summary>
    /// One repository per data source, used for rows, suppliers and warehouses alike.
    /// </summary>
    private readonly EinkaufslisteRepository _repository = new();

    #region Events

    public event EventHandler? BestellmengeChanged;

    public event EventHandler? LieferantChanged;

    public event EventHandler? WarenlagerChanged;

    public event EventHandler? HinweisChanged;

    #endregion
    public EinkaufslisteDataSource() : base(new prireTec.BusinessLayer.Beschaffungsverwaltung.Einkaufsliste.EinkaufslisteFilter()) { }

    /// <summary>
    /// Marked new, so this hides any base member of the same name; calls through the base type do
    /// not reach it.
    /// </summary>
    public new IList<LieferantViewModel> GetLieferanten(int kArtikel = 0)
    {
        // A kArtikel of 0 is passed straight to the repository; what it returns for 0 is decided
        // there.
        return _repository.GetLieferanten(kArtikel)
                  .Select(item => new LieferantViewModel(item.kLieferant, item.DisplayValue))
                  .ToList();
    }

    public new IList<WarenlagerViewModel> GetWarenlager()
    {
        return _repository.GetWarenlager()
                  .Select(item => new WarenlagerViewModel(item.kWarenLager, item.DisplayValue))
                  .ToList();
    }
    protected override IEnumerable<LieferArtikelViewModel> GetDataInternal()
    {
        // Select is deferred: rows and their event hookups are made each time the result is
        // enumerated, so enumerating twice gives distinct row objects.
        return _repository.FindAll(Filter)
                  .Select(lieferArtikel =>
                  {
                      // Supplier and warehouse lists are loaded only when a row first asks for
                      // them, so listing many rows costs no lookups until a dropdown is opened.
                      LieferArtikelViewModel result = new(lieferArtikel)
                      {
                          Lieferanten = new Lazy<IList<LieferantViewModel>>(() => this.GetLieferanten(lieferArtikel.ArtikelId)),
                          WarenlagerList = new Lazy<IList<WarenlagerViewModel>>(() => this.GetWarenlager())
                      };

                      // The row's own event is re-raised with the row as sender, so one handler on
                      // the data source learns which row changed without subscribing to each row.
                      result.BestellmengeChanged += (sender, args) => RaiseBestellmengeChanged(result);
                      result.LieferantChanged += (sender, args) => RaiseLieferantChanged(result);
                      result.WarenlagerChanged += (sender, args) => RaiseWarenlagerChanged(result);
                      result.HinweisChanged += (sender, args) => RaiseHinweisChanged(result);

                      return result;
                  });
    }

    private void RaiseBestellmengeChanged(LieferArtikelViewModel sender) => BestellmengeChanged?.Invoke(sender, EventArgs.Empty);

    private void RaiseLieferantChanged(LieferArtikelViewModel sender) => LieferantChanged?.Invoke(sender, EventArgs.Empty);

    private void RaiseWarenlagerChanged(LieferArtikelViewModel sender) => WarenlagerChanged?.Invoke(sender, EventArgs.Empty);

    private void RaiseHinweisChanged(LieferArtikelViewModel sender) => HinweisChanged?.Invoke(sender, EventArgs.Empty);
}
