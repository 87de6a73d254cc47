/*
 * Turns one storage-bin DTO into a list row. Platz, Platztyp, Modus, Berechnung and Preis read the
 * wrapped DTO on every access. ArtikelKey and Artikelnummer are copied at construction and then
 * kept on the row. Only an actual change of ArtikelKey raises notifications, for itself and for
 * the Abrechnungsposition column, so the article cell redraws. Artikelnummer changes without any
 * notification, which is why callers set it before the key. The Abrechnungsposition column holds
 * an action object built with this row and the given callback.
 */
using System;
using CYLATRO.Common.Forms.ListView.Common;
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Framework.Core.Attributes.Helper.Forms;
using CYLATRO.Framework.Core.Tools;
using CYLATRO.Shared.Patterns.Observable;
using CYLATRO.Web.B2BNetzwerk.DataContracts.Fulfillment.Einstellungen;
using lanvaFen;
using melveFen.Classes.TorveTo;
using prireTec.classes.solsaTec.FulfillmentNetwork;

namespace melveFen.Forms.Einkauf.Lieferantenverwaltung.TorveTo.Models
{
    /// <summary>
    /// One bin of the storage cost overview (in no file; written from the overview's controller and mapper): the bin, the rule
    /// that the preview gives it and its billing article and price. Choosing another billing article gives the bin its own
    /// price (<see cref="cylatroAbrechnunglagerplatzBase.AbrechnungLagerplatzModus.Einlagerungspreise"/>); while
    /// <see cref="MultiUpdate"/> is set, the overview's controller hands the changes on itself.
    /// </summary>
    public class LagerkostenUebersichtItem : ObservableObject, IAbrechnungsposition
    {
        private readonly LagerkostenRegelnDto _entity;
        private ArtikelKey _artikelKey;

        public LagerkostenUebersichtItem(LagerkostenRegelnDto entity, Action<LagerkostenUebersichtItem> selectArtikelAction)
        {
            _entity = entity;
            // From here on the key lives only on the row, because the setter below never writes it
            // back into _entity.
            _artikelKey = entity.ArtikelKey;
            Artikelnummer = entity.Artikelnummer;
            Abrechnungsposition = new AbrechnungspositionListViewAction<LagerkostenUebersichtItem>(this, selectArtikelAction);
        }

        /// <summary>
        /// This flag raises no notification; while it is true, the overview datasource skips the
        /// preview update for this row.
        /// </summary>
        public bool MultiUpdate { get; set; }

        [ListViewColumn("Platz", IsEditable = false, Width = -2, DisplayIndex = 0)]
        public string Platz => _entity.Platz;

        [ListViewColumn("Platztyp", IsEditable = false, Width = -2, DisplayIndex = 1)]
        public string Platztyp => _entity.Platztyp;

        [ListViewColumn("Modus", IsEditable = false, Width = -2, DisplayIndex = 2)]
        public string Modus => AbrechnungLagerplatzModus.GetEnumDisplayname();

        /// <summary>
        /// Looks up the name whose Value equals the DTO's LagerkostenBerechnung, for example 4; a
        /// value with no entry shows an empty string instead of null.
        /// </summary>
        [ListViewColumn("Berechnung", IsEditable = false, Width = -2, DisplayIndex = 3)]
        public string Berechnung => Array.Find(Lagerkostenregeln.BerechnungTypes, typ => typ.Value == _entity.LagerkostenBerechnung)?.Name ?? string.Empty;

        [ListViewColumn("Abrechnungsposition", IsEditable = true, Width = -2, DisplayIndex = 4)]
        public IListViewAction Abrechnungsposition { get; }

        [ListViewColumn("Preis", IsEditable = false, Width = -2, DisplayIndex = 5, FillsFreeSpace = true)]
        public decimal? Preis => _entity.VkPreis;

        public string Artikelnummer { get; set; }

        public ArtikelKey ArtikelKey
        {
            get => _artikelKey;
            set
            {
                // An equal key raises nothing, so picking the same article again triggers no
                // preview update.
                if (Equals(value, _artikelKey))
                {
                    return;
                }

                _artikelKey = value;
                RaisePropertiesChanged(nameof(ArtikelKey), nameof(Abrechnungsposition));
            }
        }

        /// <summary>
        /// The DTO's integer Modus is cast straight to the enum, and the Modus column shows that
        /// enum's display name.
        /// </summary>
        public cylatroAbrechnunglagerplatzBase.AbrechnungLagerplatzModus AbrechnungLagerplatzModus => (cylatroAbrechnunglagerplatzBase.AbrechnungLagerplatzModus)_entity.Modus;

        public LieferantKey LieferantKey => _entity.LieferantKey;

        public WarenLagerPlatzKey WarenLagerPlatzKey => _entity.WarenLagerPlatzKey;

        public WarenlagerKey WarenlagerKey => _entity.WarenlagerKey;

        public int LagerkostenBerechnung => _entity.LagerkostenBerechnung;
    }
}
