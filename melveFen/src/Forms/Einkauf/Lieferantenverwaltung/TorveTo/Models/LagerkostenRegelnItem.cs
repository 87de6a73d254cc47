/*
 * Wraps one storage-cost rule DTO as an editable list-view row. The constructor matches the DTO's
 * numeric bereich, platz-type and calculation values against option lists that are fetched lazily
 * from the settings service, and falls back to empty entries when nothing matches. Edits replace
 * these option objects, and the outgoing values WarenLagerPlatzTyp, LagerkostenBerechnung and
 * WarenLagerBereichKey are read back from them rather than from the DTO. BeforeEdit limits the
 * three editable columns to the same lists, and the mode is recomputed from the current selections
 * on every read. Rule number, price and the lager, lieferant and platz keys come straight from the
 * wrapped DTO, which this class never writes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using JetBrains.Annotations;
using CYLATRO.Common.Forms.ListView.Common;
using CYLATRO.Framework.Core.Attributes.Helper.Forms;
using CYLATRO.Framework.Core.Tools;
using CYLATRO.Common.Forms.ListView.Common.EditModes;
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Shared.Patterns.Observable;
using CYLATRO.Web.B2BNetzwerk.DataContracts.Fulfillment.Einstellungen;
using CYLATRO.Wawi.Contracts.FulfillmentNetwork;
using lanvaFen;

namespace melveFen.Forms.Einkauf.Lieferantenverwaltung.TorveTo.Models
{
    public class LagerkostenRegelnItem : ObservableObject, IListViewCustomEditing, IListViewCustomRendering, ILagerkostenRegelnItem, IAbrechnungsposition
    {
        #region private fields

        private readonly LagerkostenRegelnDto _entity;
        /// <summary>
        /// Source of the three option lists; each list is fetched on first use per row and then
        /// cached in the arrays above.
        /// </summary>
        private readonly IDraderioFulfillerSettingsService _draderioFulfillerSettingsService;
        private BerechnungType _berechnung;
        private BerechnungType[] _berechnungTypes;
        private Lagerbereich _lagerbereich;
        private Lagerbereich[] _lagerbereiche;
        private Platztyp _platztyp;
        private Platztyp[] _platztyps;
        private IListViewAction _abrechnungsposition;
        /// <summary>
        /// Starts from the DTO's key but is replaced when an article is picked; the DTO's own
        /// ArtikelKey is left as loaded.
        /// </summary>
        private ArtikelKey _artikelKey;

        #endregion

        public LagerkostenRegelnItem(
            LagerkostenRegelnDto entity,
            IDraderioFulfillerSettingsService draderioFulfillerSettingsService,
            [NotNull]Action<LagerkostenRegelnItem> selectArtikelAction)
        {
            _entity = entity;
            _artikelKey = entity.ArtikelKey;
            Artikelnummer = entity.Artikelnummer;

            _draderioFulfillerSettingsService = draderioFulfillerSettingsService;

            // Both a missing bereich key and a kLagerBereich that matches no option end up as the
            // empty entry; this first read of Lagerbereiche triggers the service call.
            if (entity.WarenLagerBereichKey != null)
            {
                var lagerbereich = Lagerbereiche.FirstOrDefault(a => a.Value == entity.WarenLagerBereichKey.kLagerBereich);
                _lagerbereich = lagerbereich ?? Lagerbereich.EmptyLagerbereich;
            }
            else
            {
                _lagerbereich = Lagerbereich.EmptyLagerbereich;
            }

            // Receives this row and the selection callback passed in by the datasource, so the
            // Abrechnungsposition cell is tied to this particular row.
            _abrechnungsposition = new AbrechnungspositionListViewAction<LagerkostenRegelnItem>(this, selectArtikelAction);

            // Matched by Value; a platz type that no option carries falls back to the empty entry.
            var platztyp = Platztyps.FirstOrDefault(a => a.Value == entity.WarenLagerPlatzTyp);
            _platztyp = platztyp ?? Platztyp.EmptyPlatztyp;

            var berechnungType = BerechnungTypes.FirstOrDefault(a => a.Value == entity.LagerkostenBerechnung);
            // Same fallback for the calculation; a new rule created with LagerkostenBerechnung 4
            // keeps that value only if an option with Value 4 exists.
            _berechnung = berechnungType ?? BerechnungType.EmptyLagerbereich;
        }

        public string Artikelnummer { get; set; }

        [ListViewColumn("Nr.", IsEditable =false, Width = -2, DisplayIndex = 0)]
        public int RegelNr => (int)(_entity.RegelNr ?? 0);

        [ListViewColumn("Modus", IsEditable = false, Width = -2, DisplayIndex = 1)]
        public string Modus => AbrechnungLagerplatzModus.GetEnumDisplayname();

        [ListViewColumn("Lagerbereich", IsEditable = true, Width = -2, DisplayIndex = 2)]
        public Lagerbereich Lagerbereich
        {
            get => _lagerbereich;
            set
            {
                // Compared by the numeric Value, so choosing a different option object with the
                // same Value raises nothing.
                if (Equals(value.Value, _lagerbereich.Value))
                {
                    return;
                }

                _lagerbereich = value;
                RaisePropertiesChanged();
            }
        }

        [ListViewColumn("Platztyp", IsEditable = true, Width = -2, DisplayIndex = 3)]
        public Platztyp Platztyp
        {
            get => _platztyp;
            set
            {
                // Compared by reference, unlike Lagerbereich, so another Platztyp object with the
                // same Value still counts as a change.
                if (ReferenceEquals(value, _platztyp))
                {
                    return;
                }

                _platztyp = value;
                RaisePropertiesChanged();
            }
        }

        [ListViewColumn("Berechnung", Width = -2, IsEditable = true, DisplayIndex = 4)]
        public BerechnungType Berechnung
        {
            get => _berechnung;
            set
            {
                if (Equals(value, _berechnung))
                {
                    return;
                }

                _berechnung = value;
                RaisePropertiesChanged();
            }
        }

        public ArtikelKey ArtikelKey
        {
            get => _artikelKey;
            set
            {
                if (value == _artikelKey)
                {
                    return;
                }

                _artikelKey = value;
                RaisePropertiesChanged();
                // The two dependent cells are notified as well so they redraw after an article is
                // picked; Preis still reads the DTO's VkPreis, so its value does not change here.
                RaisePropertiesChanged(nameof(Abrechnungsposition));
                RaisePropertiesChanged(nameof(Preis));
            }
        }

        [ListViewColumn("Abrechnungsposition", Width = -2, IsEditable = true, DisplayIndex = 5)]
        public IListViewAction Abrechnungsposition
        {
            get => _abrechnungsposition;
            set
            {
                if (ReferenceEquals(value, _abrechnungsposition))
                {
                    return;
                }

                _abrechnungsposition = value;
                RaisePropertiesChanged();
            }
        }

        [ListViewColumn("Preis", Width = -2, IsEditable = false, DisplayIndex = 5, FillsFreeSpace = true)]
        public decimal? Preis => _entity.VkPreis;

        public prireTec.classes.solsaTec.FulfillmentNetwork.cylatroAbrechnunglagerplatzBase
            .AbrechnungLagerplatzModus AbrechnungLagerplatzModus
        {
            // Checked in priority order: a stored platz key above 0 wins, then bereich and platz
            // type together, then each one alone, else the whole lager. For example, with no platz
            // key, Lagerbereich.Value 3 and Platztyp.Value 0 give Lagerbereich, while 3 and 2 give
            // LagerBereichUndPlatztyp. The platz key comes from the DTO and the others from the
            // current selections, so editing those two columns changes the mode.
            get
            {
                if (_entity.WarenLagerPlatzKey != null && _entity.WarenLagerPlatzKey.kWarenLagerPlatz > 0)
                {
                    return prireTec.classes.solsaTec.FulfillmentNetwork.cylatroAbrechnunglagerplatzBase
                        .AbrechnungLagerplatzModus.LagerPlatz;
                }
                else if (Lagerbereich.Value > 0 && Platztyp.Value > 0)
                {
                    return prireTec.classes.solsaTec.FulfillmentNetwork.cylatroAbrechnunglagerplatzBase
                        .AbrechnungLagerplatzModus.LagerBereichUndPlatztyp;
                }
                else if (Platztyp.Value > 0)
                {
                    return prireTec.classes.solsaTec.FulfillmentNetwork.cylatroAbrechnunglagerplatzBase
                        .AbrechnungLagerplatzModus.Platztyp;
                }
                else if (Lagerbereich.Value > 0)
                {
                    return prireTec.classes.solsaTec.FulfillmentNetwork.cylatroAbrechnunglagerplatzBase
                        .AbrechnungLagerplatzModus.Lagerbereich;
                }
                else
                {
                    return prireTec.classes.solsaTec.FulfillmentNetwork.cylatroAbrechnunglagerplatzBase
                        .AbrechnungLagerplatzModus.Lager;
                }
            }
        }

        public LieferantKey LieferantKey => _entity.LieferantKey;

        public WarenLagerPlatzKey WarenLagerPlatzKey => _entity.WarenLagerPlatzKey;

        public WarenlagerKey WarenlagerKey => _entity.WarenlagerKey;

        public int WarenLagerPlatzTyp => Platztyp.Value;

        public int LagerkostenBerechnung => Berechnung.Value;

        /// <summary>
        /// A new key is built on each read from the selected bereich's Value, so the result is
        /// never null, even when the DTO held a null bereich key.
        /// </summary>
        public WarenLagerBereichKey WarenLagerBereichKey => new WarenLagerBereichKey(Lagerbereich.Value);

        /// <summary>
        /// Lazy cache: the first read stores the service result; if the service returns null, the
        /// next read fetches again.
        /// </summary>
        private IEnumerable<Lagerbereich> Lagerbereiche =>
            _lagerbereiche ?? (_lagerbereiche = _draderioFulfillerSettingsService.GetLagerbereiche());

        private IEnumerable<BerechnungType> BerechnungTypes => _berechnungTypes
                                                               ?? (_berechnungTypes =
                                                                   _draderioFulfillerSettingsService
                                                                       .GetBerechnungTypes());

        private IEnumerable<Platztyp> Platztyps => _platztyps
                                                   ?? (_platztyps =
                                                       _draderioFulfillerSettingsService
                                                           .GetPlatztyps());

        /// <summary>
        /// Column names are matched against the captions in the ListViewColumn attributes, so
        /// renaming a caption also means changing these strings; any other column keeps whatever
        /// EditMode args already holds.
        /// </summary>
        public void BeforeEdit(ListViewBeforeEditArgs args)
        {
            if (args.ColumnName == "Lagerbereich")
            {
                args.EditMode = new RestrictedValuesEditMode(Lagerbereiche);
            }

            if (args.ColumnName == "Platztyp")
            {
                args.EditMode = new RestrictedValuesEditMode(Platztyps);
            }

            if (args.ColumnName == "Berechnung")
            {
                args.EditMode = new RestrictedValuesEditMode(BerechnungTypes);
            }
        }

        /// <summary>
        /// Rendering keeps the list view's default; the interface member is left empty.
        /// </summary>
        public void BeforeRender(ListViewRenderArgs args)
        {
        }
    }
}
