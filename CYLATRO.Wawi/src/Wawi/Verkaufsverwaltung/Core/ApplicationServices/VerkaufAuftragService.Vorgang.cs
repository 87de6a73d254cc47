using System.Collections.Generic;
using System.Linq;
using CYLATRO.Data.Contracts.TransferObjects.Verkauf;
using CYLATRO.Wawi.Verkaufsverwaltung.Core.Contracts.ApplicationServices;
using CYLATRO.Wawi.Verkaufsverwaltung.Core.Contracts.Domain.Auftrag;
using CYLATRO.Wawi.Verkaufsverwaltung.Core.Contracts.Domain.Steuern;
using CYLATRO.Wawi.Verkaufsverwaltung.Core.Domain.Auftrag;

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
            ISteuerermittlung steuerermittlung = Steuerermittlung(model, steuernNeuBerechnen);
            bool alleBestimmt = true;
            foreach (AuftragPositionModel position in zuBestimmen)
            {
                try
                {
                    SetzeSteuerdaten(position, Steuerdaten(steuerermittlung, model, position), steuernNeuBerechnen);
                }
                catch (SteuerException)
                {
                    alleBestimmt = false;
                }
            }
            return alleBestimmt;
        }
    }
}
