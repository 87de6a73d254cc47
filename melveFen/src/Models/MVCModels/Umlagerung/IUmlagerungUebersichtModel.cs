/*
 * Shared overview model for transfer lists. A parent list and a child list each get an SQL frame
 * string together with a matching pelriTix parameter array. Filter state (month, Zeitraum and
 * article search text), the selected parent item and the mode sit alongside these frames. Change
 * is signalled through INotifyPropertyChanged and through simple actions for selection and filter
 * changes, while notifications go out as string actions.
 */
using System.ComponentModel;
using talteNor.Actions;
using prireTec;
using prireTec.BusinessLayer.Versandverwaltung;
using System;
using System.Windows.Controls;

namespace melveFen.Models.MVCModels.Umlagerung;

internal interface IUmlagerungUebersichtModel : INotifyPropertyChanged
{
    cylatroAction<string> ActionRequestShowNotification { get; }
    SimpleAction ActionCurrentSelectedParentItemChanged { get; }
    SimpleAction ActionFilterSettingsChanged { get; }
    string GetCurrentParentUmlagerungenSqlFrame();
    string GetCurrentChildUmlagerungPositionenSqlFrame();
    /// <summary>
    /// The values of the frames' @names, which the list view hands to its lists with the frames.
    /// </summary>
    pelriTix[] GetCurrentParentParameter();
    /// <summary>
    /// Child counterpart of the parent parameters, paired with
    /// GetCurrentChildUmlagerungPositionenSqlFrame.
    /// </summary>
    pelriTix[] GetCurrentChildParameter();
    cylatroObject CurrentSelectedParentItem { get; set; }
    DateTime CurrentFilterMonth { get; set; }
    VersandZeitraum Zeitraum { get; set; }
    string CurrentFilterArtikelSearchString { get; set; }
    UmlagerungUebersichtMode UmlagerungUebersichtMode { get; }
    ContentControl CustomSqlControl { get; }
    void RefreshCustomSql(cylatroObject selectedItem);
}
