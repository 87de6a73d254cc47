/*
 * Loads shopping-list rows from the repository using the current filter and wraps each one as a
 * LieferArtikelViewModel. It re-raises each row's change events through its own events, with the
 * row as sender, so a listener subscribes once on the source instead of on every row. The supplier
 * and warehouse choices for a row are fetched lazily, only when first read, through GetLieferanten
 * and GetWarenlager.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using melveFen.Classes.ListView;
using prireTec.BusinessLayer.Einkaufsverwaltung.Einkaufsliste;
using prireTec.classes.solsaTec;
using prireTec.DbaLayer.Einkaufsverwaltung.Repository;
using WarenlagerViewModel = melveFen.Forms.Beschaffungsverwaltung.Einkaufsliste.Models.WarenlagerViewModel;

namespace melveFen.Forms.Einkaufsverwaltung.Einkaufsliste.Models
{
    public class EinkaufslisteDataSource : CustomListViewDataSourceBase<LieferArtikelViewModel, EinkaufslisteFilter>
    {
        public EinkaufslisteDataSource() : base(new EinkaufslisteFilter())
        {
            _einkaufslisteRepository = new EinkaufslisteRepository();
        }

        private readonly EinkaufslisteRepository _einkaufslisteRepository;

        public event EventHandler BestellmengeChanged;
        public event EventHandler LieferantChanged;
        public event EventHandler WarenlagerChanged;
        public event EventHandler HinweisChanged;

        /// <summary>
        /// Each call queries the repository again and builds a new list, and nothing is cached
        /// here.
        /// </summary>
        public IList<LieferantViewModel> GetLieferanten(int kArtikel = 0)
        {
            return _einkaufslisteRepository.GetLieferanten(kArtikel).Select(item => new LieferantViewModel(item.kLieferant, item.DisplayValue)).ToList();
        }

        public IList<WarenlagerViewModel> GetWarenlager()
        {
            return _einkaufslisteRepository.GetWarenlager()
                      .Select(item => new WarenlagerViewModel(item.kWarenLager, item.DisplayValue))
                      .ToList();
        }

        protected override IEnumerable<LieferArtikelViewModel> GetDataInternal()
        {
            // Select is deferred, so rows are wrapped only when the result is enumerated, and each
            // enumeration creates new view models with new event subscriptions.
            return _einkaufslisteRepository.FindAll(Filter).Select(lieferArtikel =>
            {
                // Each row gets its own Lazy instances, so the article-specific supplier query and
                // the warehouse query run at most once per row, and only if the row's list is
                // read; the warehouse list is not shared between rows.
                LieferArtikelViewModel result = new LieferArtikelViewModel(lieferArtikel) { Lieferanten = new Lazy<IList<LieferantViewModel>>(() => GetLieferanten(lieferArtikel.ArtikelId)), WarenlagerList = new Lazy<IList<WarenlagerViewModel>>(() => this.GetWarenlager()) };
                // The handlers pass result rather than the original sender, so listeners on the
                // source receive the row view model itself.
                result.BestellmengeChanged += (sender, args) => BestellmengeChanged?.Invoke(result, EventArgs.Empty);
                result.LieferantChanged += (sender, args) => LieferantChanged?.Invoke(result, EventArgs.Empty);
                result.WarenlagerChanged += (sender, args) => RaiseWarenlagerChanged(result);
                result.HinweisChanged += (sender, args) => HinweisChanged?.Invoke(result, EventArgs.Empty);
                return result;
            });
        }

        private void RaiseWarenlagerChanged(LieferArtikelViewModel sender) => WarenlagerChanged?.Invoke(sender, EventArgs.Empty);
    }
}
