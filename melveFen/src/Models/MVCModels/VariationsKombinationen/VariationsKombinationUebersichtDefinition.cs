/*
 * Wraps one IVariationsKombinationPreview as a row of a list view. Properties marked with
 * ListViewColumn become columns ordered by DisplayIndex, and editable setters write straight
 * through to the preview, set its IsDirty flag and raise property-change notifications so the view
 * redraws. The internal HasExistingArtNr flag is set by callers and read in BeforeRender to paint
 * the ArtNr cell red; editing ArtNr clears it again. GetValueForVariation finds the display text
 * of the preview's value for a given variation, and RaiseChanged lets callers force a batch of
 * notifications after the preview changed elsewhere.
 */
using System;
using System.Linq;
using JetBrains.Annotations;
using prireTec.classes.Models.Artikeldetails.Variationen;
using CYLATRO.Common.Forms.ListView;
using CYLATRO.Common.Forms.ListView.Common;
using CYLATRO.Framework.Core.Attributes.Helper.Forms;
using System.Drawing;
using CYLATRO.Shared.Patterns.Observable;
using System.Windows.Forms;

namespace melveFen.Models.MVCModels.VariationsKombinationen
{
    [UsedImplicitly]
    public class VariationsKombinationUebersichtDefinition : ObservableObject, IListViewCustomRendering
    {
        /// <summary>
        /// One above the highest DisplayIndex used by the columns below (9), so a column added with
        /// this index sorts after all of them.
        /// </summary>
        internal const int NextDisplayIndex = 10;
        /// <summary>
        /// Set once in the constructor; every column property reads and writes this object rather
        /// than keeping its own copy.
        /// </summary>
        private readonly IVariationsKombinationPreview _preview;
        private bool _hasExistingArtNr;

        /// <summary>
        /// Ctor.
        /// </summary>
        public VariationsKombinationUebersichtDefinition(IVariationsKombinationPreview preview)
        {
            _preview = preview;
        }

        internal IVariationsKombinationPreview Preview
        {
            get
            {
                return _preview; 
            }
        }

        [UsedImplicitly]
        [ListViewColumn("Status", IsEditable = false, Width = 120, DisplayIndex = 1)]
        public string Status
        {
            get
            {
                // Chooses between two translated texts from IsNew, so the column is read-only and
                // follows the preview's state.
                return Preview.IsNew ? Translations.Variations_Overview_Preview_Status_New : Translations.Variations_Overview_Preview_Status_Existing;
            }
        }

        [ListViewColumn("ArtNr", IsEditable = true, DisplayIndex = 2, SortOrder = SortOrder.Ascending)]
        [UsedImplicitly]
        public string ArtNr
        {
            get
            {
                return Preview.Artikelnummer; 
            }
            set
            {
                // The new number may no longer clash, so the duplicate marker is reset before the
                // full redraw is requested.
                Preview.Artikelnummer = value;
                Preview.IsDirty = true;
                HasExistingArtNr = false;
                RaisePropertyChanged(Translations.ListView_SelectiveRedraw_All);
            }
        }

        [ListViewColumn("VK Netto", IsEditable = true, MaximumWidth = 80, DisplayIndex = 6)]
        [UsedImplicitly]
        public double Netto
        {
            get
            {
                return Preview.VkNetto; 
            }
            set
            {
                Preview.VkNetto = value;
                Preview.IsDirty = true;
                RaisePropertyChanged(Translations.Variations_Overview_Preview_Price);
            }
        }

        [UsedImplicitly]
        [ListViewColumn("Bruttopreis", IsEditable = true, MaximumWidth = 80, DisplayIndex = 5)]
        public double VkPreis
        {
            get
            {
                return Preview.VkPreis; 
            }
            set
            {
                Preview.VkPreis = value;
                Preview.IsDirty = true;
                RaisePropertyChanged(Translations.Variations_Overview_Preview_Price_Netto);
            }
        }

        [UsedImplicitly]
        [ListViewColumn("Gewicht", IsEditable = false, MaximumWidth = 80, DisplayIndex = 7)]
        public double Gewicht
        {
            get
            {
                return Preview.ArtikelGewicht;
            }
        }

        [UsedImplicitly]
        [ListViewColumn("Bestand", IsEditable = false, MaximumWidth = 80, DisplayIndex = 9)]
        public double Bestand
        {
            get
            {
                return Preview.Lagerbestand;
            }
        }

        [ListViewColumn("Artikelname", IsEditable = true, DisplayIndex = 3)]
        [UsedImplicitly]
        public string Name
        {
            get
            {
                return Preview.Name; 
            }
            set
            {
                Preview.Name = value;
                Preview.IsDirty = true;
                RaisePropertyChanged(Translations.ListView_SelectiveRedraw_All);
            }
        }

        [ListViewColumn("EAN", IsEditable = true, Sortable = false, DisplayIndex = 4)]
        [UsedImplicitly]
        public string EAN
        {
            get
            {
                return Preview.EAN; 
            }
            set
            {
                // Assigning an unchanged EAN returns early, so the preview is not marked dirty and
                // no notification fires.
                if (Preview.EAN == value)
                {
                    return;
                }
                Preview.EAN = value;
                Preview.IsDirty = true;
                RaisePropertyChanged("EAN");
            }
        }

        internal bool HasExistingArtNr
        {
            get
            {
                return _hasExistingArtNr;
            }
            set
            {
                // Notifies only when the value actually changes, which avoids redundant column
                // refreshes.
                if (value.Equals(_hasExistingArtNr))
                {
                    return;
                }
                _hasExistingArtNr = value;
                RaisePropertyChanged(Translations.CanvasDataGridPlugin_ColumnsChanged);
            }
        }

        /// <summary>
        /// Before the returned <see cref="ListViewRenderArgs"/> is used.
        /// </summary>
        /// <param name="args">The <see cref="ListViewRenderArgs"/> that were returned.</param>
        public void BeforeRender(ListViewRenderArgs args)
        {
            // Only the ArtNr cell is coloured; all other cells keep the render arguments they were
            // given.
            if (HasExistingArtNr && args.ColumnName == "ArtNr")
            {
                args.BackgroundColor = Color.Red;
            }
        }

        /// <summary>
        /// Versucht den Wert für die Variation dieser Kombination zu finden.
        /// </summary>
        internal string GetValueForVariation(IArtikelVariation variation)
        {
            // With no preview or no values, the empty string is returned instead of failing.
            if (Preview == null || Preview.Werte == null)
            {
                return string.Empty;
            }
            foreach (var wert in Preview.Werte)
            {
                // First tries an equality match on the parent variation; values without any
                // Bezeichnungen are skipped even when they match.
                if ((wert.Parent).Equals(variation) && wert.Bezeichnungen.Any())
                {
                    return wert.Bezeichnungen.FirstOrDefault().Bezeichnung;
                }

                // Falls back to comparing primary keys, but only when the key is positive, so two
                // variations with key 0 are not treated as the same.
                if (wert.Parent.Pk > 0 && wert.Parent.Pk == variation.Pk &&
                    wert.Bezeichnungen.Any())
                {
                    return wert.Bezeichnungen.FirstOrDefault().Bezeichnung;
                }
            }
            // Reached when no value belongs to the variation, for example when Werte is empty.
            return string.Empty;
        }

        internal void RaiseChanged()
        {
            // Raises five notifications in a fixed order, so listeners keyed to any of these names
            // refresh after an external change to the preview.
            RaisePropertyChanged(Translations.ListView_SelectiveRedraw_All);
            RaisePropertyChanged(Translations.CartController_CreateOrder_Submenge);
            RaisePropertyChanged(Translations.Variations_Overview_Preview_Price);
            RaisePropertyChanged(Translations.Dependencies_Items_All);
            RaisePropertyChanged(Translations.Variations_Overview_Preview_Stock_Warning);
        }

        internal bool IsDraderioArtikel
        {
            get
            {
                return _preview.IsDraderioArtikel;
            }
        }
    }
}
