using System.Collections.Generic;
using System.Linq;
using CYLATRO.Data.Contracts.TransferObjects.Verkauf;
using CYLATRO.Wawi.Sales.Types.Shared;
using CYLATRO.Wawi.Verkaufsverwaltung.Core.Contracts.ApplicationServices;
using CYLATRO.Wawi.Verkaufsverwaltung.Core.Contracts.Domain.Auftrag;
using CYLATRO.Wawi.Verkaufsverwaltung.Core.Contracts.Domain.Steuern;
using CYLATRO.Wawi.Verkaufsverwaltung.Core.Domain.Auftrag;
using cylatroAuftrag = prireTec.classes.solsaTec.Verkauf.cylatroAuftrag;

namespace CYLATRO.Wawi.Verkaufsverwaltung.Core.ApplicationServices
{
    public partial class VerkaufAuftragService : IVorgangService
    {
        /// <summary>
        /// Determines the taxes of the given positions again as <see cref="SteuernNeuBestimmen"/> does for all: the net prices
        /// stay, with <see cref="SteuernNeuBerechnenType.BelassenBrutto"/> the gross prices; <see cref="SteuernNeuBerechnenType.Automatisch"/>
        /// changes only the positions whose rate changed; <see cref="SteuernNeuBerechnenType.OnlyUseBillingAddress"/> decides by the
        /// billing address. A position whose taxes cannot be determined keeps them, and the answer is false.
        /// </summary>
        public bool ErmittleSteuern(IAuftragModel auftrag, IEnumerable<IAuftragPositionModel> positionen, SteuernNeuBerechnenType steuernNeuBerechnen)
        {
            var zuBestimmen = positionen.Cast<AuftragPositionModel>().ToList();
            if (steuernNeuBerechnen == SteuernNeuBerechnenType.KeinNeubestimmen || zuBestimmen.Count == 0)
                return true;
            var model = (AuftragModel)auftrag;
            TaxReference steuerbezug = model.Steuerbezug;
            if (steuernNeuBerechnen == SteuernNeuBerechnenType.OnlyUseBillingAddress)
                model.Steuerbezug = TaxReference.Billing;
            ISteuerermittlung steuerermittlung = Steuerermittlung(model);
            model.Steuerbezug = steuerbezug;
            bool alleBestimmt = true;
            foreach (AuftragPositionModel position in zuBestimmen)
            {
                ISteuerermittlungResult steuerdaten;
                try
                {
                    steuerdaten = position.Positionstyp == Positionstyp.Versand
                        ? steuerermittlung.GetVersandpositionSteuerdaten(new cylatroAuftrag { kVersandArt = model.Kopf.VersandartKey?.kVersandart })
                        : SteuerdatenDerPosition(steuerermittlung, position);
                }
                catch (SteuerException)
                {
                    alleBestimmt = false;
                    continue;
                }
                if (steuernNeuBerechnen == SteuernNeuBerechnenType.Automatisch && steuerdaten.Steuersatz == position.MwSt)
                    continue;
                decimal fBrutto = position.VkPreisNetto * (100m + position.MwSt) / 100m;
                position.SteuerklasseKey = steuerdaten.SteuerklasseKey;
                position.SteuerschluesselKey = steuerdaten.SteuerschluesselKey;
                position.MwSt = steuerdaten.Steuersatz;
                if (steuernNeuBerechnen == SteuernNeuBerechnenType.BelassenBrutto)
                    position.VkPreisNetto = fBrutto / (100m + position.MwSt) * 100m;
            }
            return alleBestimmt;
        }
    }
}
