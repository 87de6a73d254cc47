/*
 * Declares a fluent builder for RetoureBearbeitenViewModel. Each Build step returns an
 * IRetoureViewModelBuilder, so the steps can be chained. The parameterless Build() ends the chain
 * and yields the assembled view model. The interface itself sets no required order among the
 * steps.
 */
using melveFen.Forms.Retouren.ViewModel;

namespace melveFen.Classes.Retouren.Readmodel.Builder;

internal interface IRetoureViewModelBuilder
{ 
    IRetoureViewModelBuilder BuildRetourePositionen();

    IRetoureViewModelBuilder BuildAbholAdresse();

    IRetoureViewModelBuilder BuildVerlauf();

    IRetoureViewModelBuilder BuildAnsprechpartner();

    IRetoureViewModelBuilder BuildWarenlager();

    IRetoureViewModelBuilder BuildFirma();
    
    IRetoureViewModelBuilder BuildHerkunft();

    IRetoureViewModelBuilder BuildAnVerkaufskanalUebertragen();

    IRetoureViewModelBuilder BuildLabel();

    IRetoureViewModelBuilder BuildGutschrift();

    IRetoureViewModelBuilder BuildPreisUebersicht();
    
    IRetoureViewModelBuilder BuildAustauschArtikel();
    
    IRetoureViewModelBuilder BuildBestellung();

    RetoureBearbeitenViewModel Build();
}
