/*
 * Holds the state for a dialog that applies one stock number to a list of Scx article shop DTOs as
 * either a minimum or a maximum. A caller first picks the mode and the header texts with InitMin
 * or InitMax, which also copy the DTOs. The user then edits Bestand. On save, the mode decides
 * which argument of IScxOfferService.SetMinMaxStock gets Bestand, and SetStock is set.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using CYLATRO.Wawi.Marketplace.Scx.Core.Contracts.Domain.Models.Offers;
using CYLATRO.Wawi.Marketplace.Scx.Core.Contracts.Domain.Services.Offer;
using CYLATRO.Mvvm.ViewModels;

// ReSharper disable once CheckNamespace
namespace CYLATRO.Wawi.Marketplace.Scx.UI.ViewModels.Offers;

internal class SetMinMaxStockViewModel(IScxOfferService offerService) : ViewModelBase
{
    private readonly IScxOfferService _offerService = offerService;

    private int _bestand;
    private List<ScxArtikelShopDto> _dtos;
    /// <summary>
    /// Stays None until InitMin or InitMax runs. In that state a save calls no service method but
    /// still sets SetStock to true.
    /// </summary>
    private Modus _modus = Modus.None;

    public string HeaderTitel { get; private set; }

    public string HeaderSubtitel { get; private set; }

    public bool SetStock { get; set; }
    public int Bestand
    {
        get => _bestand;
        set => SetField(ref _bestand, value);
    }

    public void InitMax(IEnumerable<ScxArtikelShopDto> offerMinMaxQuantityDtos)
    {
        HeaderTitel = ScxResources.MinMax_Bestand_Header_Titel_Max;
        HeaderSubtitel = ScxResources.MinMax_Bestand_Header_Titel_Subtitel_Max;
        _modus = Modus.Max;
        Init(offerMinMaxQuantityDtos);
    }

    public void InitMin(IEnumerable<ScxArtikelShopDto> offerMinMaxQuantityDtos)
    {
        HeaderTitel = ScxResources.MinMax_Bestand_Header_Titel_Min;
        HeaderSubtitel = ScxResources.MinMax_Bestand_Header_Titel_Subtitel_Min;
        _modus = Modus.Min;
        Init(offerMinMaxQuantityDtos);
    }

    private void Init(IEnumerable<ScxArtikelShopDto> offerMinMaxQuantityDtos)
    {
        // ToList enumerates the input once and keeps the copy, so later changes to the source
        // sequence are not saved. A null sequence throws here.
        _dtos = offerMinMaxQuantityDtos.ToList();
    }

    protected override Task<bool> OnSaveAsync(CancellationToken cancellationToken)
    {
        // At most one branch runs, because each Init method sets the mode once. For example, after
        // InitMin with three DTOs and Bestand 5, the call is SetMinMaxStock(dtos, 5, null).
        if (_modus is Modus.Max)
            SaveMax();
        if (_modus is Modus.Min)
            SaveMin();
        SetStock = true;
        
        return base.OnSaveAsync(cancellationToken);
    }

    private void SaveMax()
    {
        // Bestand goes in the third argument, and the second is left null.
        _offerService.SetMinMaxStock(_dtos, null, Bestand);
    }

    private void SaveMin()
    {
        // Bestand goes in the second argument, and the third is left null.
        _offerService.SetMinMaxStock(_dtos, Bestand, null);
    }
    
    private enum Modus
    {
        None,
        Max,
        Min
    }
}
