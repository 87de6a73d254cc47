/*
 * Loads the purchase orders of the supplier in LieferantKey from a BestellungenLieferantRepository
 * and wraps each in a BestellungViewModel for a list view. Changing the key or calling Refresh
 * raises DataChanged, which tells the consumer to call GetData again. The view model exposes three
 * attributed columns and colours each row by the order's status.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using JetBrains.Annotations;
using melveFen.Classes.ListView;
using prireTec.classes.solsaTec;
using prireTec.DbaLayer.Einkaufsverwaltung.Repository;

namespace melveFen.Forms.Einkaufsverwaltung.Lieferantenliste.Models
{
    public class BestellungslisteDataSource : IListViewDataSource<BestellungViewModel>
    {
        public void Refresh()
        {
            this.OnRefresh();
        }
        private void OnChanged([NotNull] EventArgs args)
        {
            EventHandler<EventArgs> handler = DataChanged;
            handler?.Invoke(this, args);
        }
        private void OnRefresh()
        {
            this.OnChanged(EventArgs.Empty);
        }

        private int _LieferantKey;
        public int LieferantKey
        {
            get
            {
                return this._LieferantKey;
            }
            set
            {
                // Unchanged keys return early, so DataChanged fires only on a real change.
                if (this._LieferantKey == value)
                {
                    return;
                }

                this._LieferantKey = value;
                OnRefresh();
            }
        }
        /// <summary>
        /// Created once in the constructor and reused by every GetData call.
        /// </summary>
        private readonly BestellungenLieferantRepository _repository;

        public IEnumerable<BestellungViewModel> GetData()
        {
            // A key of zero or below stands for no supplier and skips the repository query
            // entirely.
            if (this.LieferantKey <= 0) return Enumerable.Empty<BestellungViewModel>();

            IEnumerable<cylatroLieferantenbestellung> bestellungen = this._repository.FindAll(this.LieferantKey);
            // The projection is lazy: view models are built as the consumer enumerates, one per
            // order.
            return bestellungen.Select(bestellung => new BestellungViewModel(bestellung));
        }

        public int GetCount()
        {
            return -1;
        }

        public event EventHandler<EventArgs> DataChanged;

        public BestellungslisteDataSource()
        {
            this._repository = new BestellungenLieferantRepository();
        }
    }

    /// <summary>
    /// Read-only wrapper over one cylatroLieferantenbestellung; its column properties read the
    /// wrapped order on every access, so they reflect later changes to it.
    /// </summary>
    public class BestellungViewModel : CYLATRO.Framework.Core.Attributes.Helper.Forms.IListViewCustomRendering
    {
        private readonly cylatroLieferantenbestellung _lieferantenbestellung;
        public BestellungViewModel(cylatroLieferantenbestellung lieferantenbestellung)
        {
            this._lieferantenbestellung = lieferantenbestellung;
        }

        public int LieferantenbestellungKey => this._lieferantenbestellung.Id;

        [System.ComponentModel.DataAnnotations.Display(ResourceType = typeof(melveFen.Forms.Einkaufsverwaltung.Resources.EinkaufResources), Name = "ListViewColumn_Erstellt_Am")]
        [CYLATRO.Framework.Core.Attributes.Helper.Forms.ListViewColumn("Erstellt")]
        public DateTime Erstellt => this._lieferantenbestellung.dErstellt;
        /// <summary>
        /// Status codes missing from StatusList show as an empty string instead of throwing.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(ResourceType = typeof(melveFen.Forms.Einkaufsverwaltung.Resources.EinkaufResources), Name = "ListViewColumn_Status")]
        [CYLATRO.Framework.Core.Attributes.Helper.Forms.ListViewColumn("Status")]
        public string Status => cylatroLieferantenbestellung.StatusList.TryGetValue(this._lieferantenbestellung.nStatus, out string status) ? status : string.Empty;
        [System.ComponentModel.DataAnnotations.Display(ResourceType = typeof(melveFen.Forms.Einkaufsverwaltung.Resources.EinkaufResources), Name = "ListViewColumn_Eigene_Bestellnummer")]
        [CYLATRO.Framework.Core.Attributes.Helper.Forms.ListViewColumn("Eigene Bestellnummer")]
        public string EigeneBestellnummer => this._lieferantenbestellung.cEigeneBestellnummer;

        /// <summary>
        /// Sets the row's background colour by looking up nStatus in StatusColorListEmpty; a status
        /// without an entry falls back to Color.Empty.
        /// </summary>
        public void BeforeRender(CYLATRO.Framework.Core.Attributes.Helper.Forms.ListViewRenderArgs args)
        {
            args.BackgroundColor = cylatroLieferantenbestellung.StatusColorListEmpty.TryGetValue(this._lieferantenbestellung.nStatus, out System.Drawing.Color backgroundColor) ? backgroundColor : System.Drawing.Color.Empty;
        }
    }
}
