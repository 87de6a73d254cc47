/*
 * Cross-selling view that holds two delta lists: the assigned XSell groups and ArtikelXSellItems.
 * It raises events when the tab changes, a group is added, selected or removed, or an article is
 * added or removed. The controller can enable the article list, set the shown group name and
 * switch between the cross-selling and Gutschein tab pages.
 */
using melveFen.Models.MVCModels.ArtikelDetails.ViewModels.Sonstiges;
using prireTec.Collections;
using System;

namespace melveFen.ControllerClasses.ArtikelDetails.Sonstiges
{
    public interface IArtikelXsellView
    {
        IDeltaList<XSellGruppeColumnDefinitions> ZugewieseneXSellingGruppen { get; set; }
        IDeltaList<ArtikelXSellColumnDefinition> ArtikelXSellItems { get; set; }
        void EnableDisableArtikelXSellArtikel(bool enabled);
        void SetSelectedGroupname(string name);

        event EventHandler<CrossSellingTabChangedEventArgs> SelectedTabChanged;
        event Action AddXSellingGroups;
        event Action AddArtikel;
        event Action<XSellGruppeColumnDefinitions> XSellingGroupSelected;
        event Action<ArtikelXSellColumnDefinition> RemoveArtikelXSell;
        event Action<XSellGruppeColumnDefinitions> RemoveXSellingGroup;
        
        void SelectCrossSellingTabPage();
        void SelectGutscheinTabPage();
    }
}
