/*
 * Edits four service flags of a shipping configuration: the constructor reads them from the model,
 * and WriteBackValues stores them back, one property per flag.
 */
using melveFen.Forms.Einstellungen.VersandZahlung.Validation;
using prireTec.classes.Models.Shipping.Configuration;
using prireTec.classes.Models.Shipping.Configuration.Interfaces;

namespace melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.DPDMeta;

public class DpdMetaServiceViewModel : ValidatableViewModelBase
{
    /// <summary>
    /// The model is dereferenced without a check, so passing null throws NullReferenceException.
    /// </summary>
    public DpdMetaServiceViewModel(ICylatroShippingConfigurationModel model)
    {
       
            
            SaturdayService = model.DpdMetaSaturdayService;
            SwapService = model.DpdMetaSwapService;
            SmallParcelService = model.DpdMetaSmallParcelService;
            ExWorksService = model.DpdMetaExWorksService;
    }

    public void WriteBackValues(ICylatroShippingConfigurationModel model)
    {

        model.DpdMetaSaturdayService = SaturdayService;
        model.DpdMetaSwapService = SwapService;
        model.DpdMetaSmallParcelService = SmallParcelService;
        model.DpdMetaExWorksService = ExWorksService;
    }
    
    public bool Enabled { get; set; }
    public bool SaturdayService { get; set; }
    public bool SwapService { get; set; }
    public bool SmallParcelService { get; set; }
    public bool ExWorksService { get; set; }
}
