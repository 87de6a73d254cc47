/*
 * View for creating variation combinations. It binds a view model and a BindingList overview. Its
 * actions create selected or all combinations, delete, preview pictures, track the selected row,
 * apply Vererben to a list of rows and rename child articles with UpdateOptions. The controller
 * steers the busy cursor and whether creating all combinations fires at startup, and
 * ViewVisibleChanged reports visibility.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using melveFen.Models.MVCModels.VariationsKombinationen;
using talteNor.Actions;

namespace melveFen.ControllerClasses.VariationsKombinationen
{
    public interface IVariationsKombinationenErstellenView
    {
        VariationsKombinationenErstellenViewModel DataSource { get; set; }
        BindingList<VariationsKombinationUebersichtDefinition> VariationsKombinationenUebersicht { get; set; }

        cylatroAction<VariationsKombinationAuswahlColumnDefinition> CreateVariationsCombinationen { get; }
        cylatroAction<VariationsKombinationUebersichtDefinition> DeleteSelectedVariationsKombinationen { get; }
        cylatroAction<VariationsKombinationUebersichtDefinition> PicturePreview { get; }
        ElementAction<VariationsKombinationUebersichtDefinition> SelectedItemChanged { get; }
        bool UseWaitCursor { get; set; }
        SimpleAction CreateAllVariations { get; }
        /// <summary>
        /// Takes a whole list of overview rows, while the other row actions take a single row.
        /// </summary>
        ElementAction<IList<VariationsKombinationUebersichtDefinition>> Vererben { get; }
        ElementAction<UpdateOptions> RenameChildArtikel { get; }

        bool FireCreateAllVariationsOnStartup { get; set; }
        event Action<bool> ViewVisibleChanged;
    }
}
