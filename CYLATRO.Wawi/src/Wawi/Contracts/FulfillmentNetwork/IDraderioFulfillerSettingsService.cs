using System.Collections.Generic;
using System.Collections.ObjectModel;
using CYLATRO.Web.B2BNetzwerk.DataContracts.Fulfillment.Einstellungen;
using prireTec.BusinessLayer.TorveTo.HaendlerEinstellungen;

namespace CYLATRO.Wawi.Contracts.FulfillmentNetwork
{
    /// <summary>
    /// The settings of a fulfilment supplier that its settings views edit (the supplier dialog's fulfilment tab): its billing
    /// settings and its storage cost rules in the warehouse that <see cref="Filter"/> names. Edited rules are a preview (the
    /// cost overview shows the costs by them) until they are saved or the preview ends.
    /// </summary>
    public interface IDraderioFulfillerSettingsService
    {
        /// <summary>Writes the edited settings of the supplier, its storage cost rules among them.</summary>
        void Save();

        /// <summary>The supplier and warehouse whose rules are shown, and the cost overview's bin and bin type.</summary>
        LagerkostenRegelnFilter Filter { get; }

        /// <summary>The rules of the warehouse as the preview holds them, the bins' own prices among them.</summary>
        ObservableCollection<LagerkostenRegelnDto> LagerkostenRegelnItems { get; }

        int LagerkostenRegelnItemCount();

        /// <summary>Takes the rules as edited (all but the bins' own prices) into the preview.</summary>
        void UpdatePreview(List<LagerkostenRegelnDto> regeln);

        /// <summary>Takes the bins' own prices as edited in the cost overview into the preview; one without an article is removed.</summary>
        void UpdatePreviewPlatz(List<LagerkostenRegelnDto> plaetze);

        /// <summary>Drops the preview: the rules are the saved ones again.</summary>
        void EndPreview();

        /// <summary>Each bin of the warehouse with the rule that the preview gives it, as the cost overview lists them.</summary>
        IList<LagerkostenRegelnDto> GetLagerkostenUebersicht();

        Lagerbereich[] GetLagerbereiche();

        Platztyp[] GetPlatztyps();

        BerechnungType[] GetBerechnungTypes();
    }
}
