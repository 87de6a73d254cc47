using System;
using System.Threading;
using System.Threading.Tasks;
using CYLATRO.Data.Contracts.TransferObjects.Authorization;
using CYLATRO.Framework.Core.Tools.Logging;
using CYLATRO.Wawi.Marketplace.Scx.Types.Exceptions.Clients;
using CYLATRO.Wawi.Sync.Core.Contracts;
using CYLATRO.Wawi.Sync.Core.Services;
using CYLATRO.Wawi.Sync.Core.Services.Scx;
using CYLATRO.Wawi.Sync.Core.Services.Scx.Queue;
using melveFen.Classes.Rechteverwaltung;
using melveFen.Classes.UniqueSessionManager;

namespace CYLATRO.Wawi.Sync.Core.ApplicationServices.Scx;

/// <summary>
/// Runs the SCX sync of one seller shop: the steps of its queue one after another, each reporting into its part of the
/// shop's progress. The right to sync and the database-wide session (one SCX sync at a time) are checked by the caller
/// through <see cref="CheckRecht"/> and <see cref="GetSessionToken"/>.
/// </summary>
public class ScxAbgleichService
{
    private readonly ScxQueue _queue;
    private readonly ScxContext _context;

    public ScxAbgleichService(ScxQueue queue, ScxContext context)
    {
        _queue = queue;
        _context = context;
    }

    /// <summary>Whether the logged-in user may start the SCX sync (right 670); else the message why not.</summary>
    public static bool CheckRecht(out string message)
    {
        if (Rechte.Instance.CheckRecht(BenutzerRecht.ScxAbgleich))
        {
            message = null;
            return true;
        }

        message = "Ihnen fehlt das Recht, den SCX-Abgleich zu starten.";
        return false;
    }

    /// <summary>
    /// The SCX sync's session (dbo.tUniqueSession, context "ScxAbgleich"), held until it is disposed.
    /// </summary>
    /// <exception cref="ScxUniqueSessionException">Another computer holds the session.</exception>
    public static IDisposable GetSessionToken(ILogger logger)
    {
        var token = UniqueAbgleichSessionManager.Instance.TryEnter(UniqueAbgleichSessionManager.SessionTypes.ScxAbgleich);
        if (token is null)
        {
            throw new ScxUniqueSessionException("Der SCX-Abgleich läuft bereits auf einem anderen Rechner.");
        }

        logger.Debug("Sitzung für den SCX-Abgleich gestartet");
        return token;
    }

    /// <summary>
    /// Runs the queue's steps on a pool thread; a cancellation before a step ends the run there. The result is the one the
    /// shop syncs give (<see cref="SyncResult"/>).
    /// </summary>
    public Task<SyncResult> RunWithoutSessionTokenAsync(CancellationToken cancellationToken)
    {
        return Task.Run(() =>
        {
            var steps = _queue.Steps;
            for (var index = 0; index < steps.Count; index++)
            {
                cancellationToken.ThrowIfCancellationRequested();
                var step = steps[index];
                var logger = _context.Logger.CreateProxy(ProgressRange.CreateFromSteps(index, steps.Count));
                logger.ProgressLog("Abgleich: " + step.SyncStepType, 0);
                step.Run(_context, cancellationToken);
                logger.ProgressLog("Abgleich: " + step.SyncStepType, 100);
            }

            return new SyncResult(SyncStatus.Success);
        }, cancellationToken);
    }
}
