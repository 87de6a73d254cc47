/*
 * Describes the settings for building variation combinations, notifying listeners through property
 * changes and the ModelDataSourceLoaded event; callers can only read Loaded, so implementations
 * decide when it becomes true.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace melveFen.Models.MVCModels.VariationsKombinationen;

internal interface IVariationsKombinationenErstellenOptions : INotifyPropertyChanged
{
    event EventHandler ModelDataSourceLoaded;
        
    ArtikelVariationComboBoxModel ChildPictureSelection { get; set; }

    IEnumerable<ArtikelVariationComboBoxModel> ComboBoxVariationen { get; }

    int AnzahlStellen { get; set; }

    /// <summary>
    /// This enum type is nested inside VariationsKombinationenBuilder.
    /// </summary>
    VariationsKombinationenBuilder.ArtikelNummerErstellungsTyp ArtNrErstellungsTyp { get; set; }

    bool BilderVomVaterVererben { get; set; }

    bool VariationsBildAlsHauptBild { get; set; }
        
    bool Loaded { get; }
}
