/*
 * Gathers the data access the return workflow needs into one contract. It loads a return as a
 * RetoureCommandProcessorRetoure and looks up statuses, predefined states and the status
 * validator. It also covers return reasons per article, shipped quantities, exchange articles and
 * deletion. CanDeleteRetoure is the query callers can check before DeleteRetoure.
 */
using melveFen.Classes.Retouren.Business;
using prireTec.classes.Models.Retouren;
using prireTec.classes.solsaTec;
using CYLATRO.Wawi.Retouren.Contracts;
using CYLATRO.Wawi.Retouren.Contracts.Models;
using System.Collections.Generic;
using CYLATRO.Data.Contracts.Keys;

namespace melveFen.Classes.Retouren.Repository;

public interface IRetoureRepository
{
    PreDefinedStates PreDefinedStates { get; }
    RetoureCommandProcessorRetoure GetRetoure(RetoureKey retoure);
    RetoureStatus GetRetoureStatus(RetoureStatusKey id);
    IEnumerable<RetoureStatus> GetAvailableStates();
    bool HasUnBookedPositions(RetoureKey retoure);
    decimal GetShippedCount(LieferscheinPosKey retourePosId);
    IEnumerable<RueckgabeGrund> GetRueckgabeGruende(ArtikelKey artikelId);
    /// <summary>
    /// Narrows the reasons to one return position, passed as a raw int kRetourePos rather than a
    /// typed key.
    /// </summary>
    IEnumerable<RueckgabeGrund> GetRueckgabeGruendeForPosition(ArtikelKey artikelId, int kRetourePos);
    ISetStatusValidator GetStatusValidator();
    void SaveAustauschArtikel(RetoureKey retoureId, IEnumerable<IRetoureAustauschArtikel> austauschArtikelList);
    bool CanDeleteRetoure(RetoureKey retoureId);
    void DeleteRetoure(RetoureKey retoureId);
}
