/*
 * Creates Auftrag records from a Retoure identified by a RetoureKey, and every method takes an
 * address mode.
 */
using CYLATRO.Data.Contracts.Keys;
using melveFen.Classes.Retouren.Business;
using prireTec.classes.solsaTec;
using cyteVo;
using System.Collections.Generic;

namespace melveFen.Workflows.Services
{
    public interface IUmtauschauftragAnlegenService
    {
        /// <summary>
        /// Also takes versandartId and zahlungsartId along with a mode for each, and returns the
        /// new VerkaufAuftragKey.
        /// </summary>
        VerkaufAuftragKey CreateUmtauschauftrag(
            RetoureKey retoureId,
            string anmerkung,
            int versandartId,
            int zahlungsartId,
            Classes.Retouren.Business.RetoureAuftragAdressModus adressModus,
            Classes.Retouren.Business.RetoureAuftragVersandartModus versandartModus,
            Classes.Retouren.Business.RetoureAuftragZahlungsartModus zahlungsartModus
        );

        /// <summary>
        /// Takes an explicit list of IRetoureAuftragsPosition entries in place of ids and modes,
        /// and also returns the key.
        /// </summary>
        VerkaufAuftragKey CreateAuftrag(
            RetoureKey retoureId,
            string auftragAnmerkung,
            Classes.Retouren.Business.RetoureAuftragAdressModus adressModus,
            IReadOnlyList<IRetoureAuftragsPosition> positionen
        );

        /// <summary>
        /// Takes only anmerkung and the address mode, and returns nothing, so callers receive no
        /// key.
        /// </summary>
        void CreateUmtauschauftrag(
            RetoureKey retoureId,
            string anmerkung,
            Classes.Retouren.Business.RetoureAuftragAdressModus adressModus
        );
    }
}
