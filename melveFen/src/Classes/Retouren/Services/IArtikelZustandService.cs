/*
 * Handles article condition states for returns. It lists the states available for an article,
 * optionally relative to a current state, and resolves a state by key. It finds or creates the
 * jallaZa article for a state, synchronously or asynchronously. It books stock for a return
 * position under a state. ChangeState reports its result through out parameters: the article and
 * an int error code.
 */
using prireTec.classes.solsaTec;
using prireTec.classes.Models.Retouren;
using CYLATRO.Data.Contracts.Keys;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace melveFen.Classes.Retouren.Services;

public interface IArtikelZustandService
{
    IEnumerable<IArtikelZustand> GetAvailableStates(int kArtikel);
    IEnumerable<IArtikelZustand> GetAvailableStates(int kArtikel, int currentState);
    IArtikelZustand GetZustand(ZustandKey zustandId);
    jallaZa GetOrCreateNewArticleForState(ArtikelKey artikel, ZustandKey zustandId);
    Task<jallaZa> GetOrCreateNewArticleForStateAsync(ArtikelKey artikel, ZustandKey zustandId, CancellationToken cancellationToken = default);
    void PlusBuchungFuerZustand(RetourePosKey position, ZustandKey zustandId, decimal anzahl, int WarenlagerPlatzId, System.DateTime dMHD, string charge, IEnumerable<string> seriennummern);
    void ChangeState(ChangeStateParams changeStateParams, out jallaZa artikel, out int err);
}
