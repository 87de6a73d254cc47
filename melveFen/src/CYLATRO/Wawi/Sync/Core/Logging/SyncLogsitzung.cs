using System;
using System.Diagnostics;
using CYLATRO.Data.Contracts.TransferObjects.Sync;
using CYLATRO.Framework.Core.Tools.Logging;
using prireTec;

namespace CYLATRO.Wawi.Sync.Core.Logging;

/// <summary>
/// One session of the sync log (Sync.tLogsitzung) of one kind, which the sync log viewer reads: started with its first
/// entry (Sync.tLogeintrag, for the entry's shop), ended with the worst severity written (successful, with warnings,
/// failed). A failed write to the log is traced and never stops the sync. The shop sync's and the POS sync's loggers
/// write through it.
/// </summary>
internal sealed class SyncLogsitzung
{
    private readonly LogsitzungTyp _typ;
    private int _sitzungId;
    private LogeintragSchweregrad _schwersterEintrag = LogeintragSchweregrad.Verbose;

    public SyncLogsitzung(LogsitzungTyp typ)
    {
        _typ = typ;
    }

    public void Schreiben(LogeintragSchweregrad severity, string message, string extendedMessage, int shopId, SyncCallType callType = SyncCallType.Miscellaneous)
    {
        if (severity > _schwersterEintrag)
        {
            _schwersterEintrag = severity;
        }

        try
        {
            using (var connection = DB.DatabaseConnection())
            {
                if (_sitzungId == 0)
                {
                    _sitzungId = connection.ExecuteScalar<int>(
                        "INSERT INTO Sync.tLogsitzung (nTyp, dStart, cRechnername, kBenutzer) OUTPUT INSERTED.kLogsitzung VALUES (@nTyp, @dStart, @cRechnername, @kBenutzer)",
                        new { nTyp = (int)_typ, dStart = DateTime.UtcNow, cRechnername = Environment.MachineName, kBenutzer = DB.kAngemeldeterBenutzer });
                }

                connection.ExecuteNonQuery(
                    "INSERT INTO Sync.tLogeintrag (kLogsitzung, dZeitpunkt, nSchweregrad, nQuelle, kShop, cMeldung, nErweiterterInhalt, cErweiterteMeldung, nLimit) VALUES (@kLogsitzung, @dZeitpunkt, @nSchweregrad, @nQuelle, @kShop, @cMeldung, 0, @cErweiterteMeldung, 0)",
                    new { kLogsitzung = _sitzungId, dZeitpunkt = DateTime.UtcNow, nSchweregrad = (int)severity, nQuelle = (int)callType, kShop = shopId, cMeldung = message, cErweiterteMeldung = extendedMessage });
            }
        }
        catch (Exception ex)
        {
            Trace.WriteLine(ex);
        }
    }

    /// <summary>Ends the session with its status; a session with no entry was never started.</summary>
    public void Beenden()
    {
        if (_sitzungId == 0)
        {
            return;
        }

        var status = _schwersterEintrag >= LogeintragSchweregrad.Error ? LogsitzungStatus.Failure
            : _schwersterEintrag == LogeintragSchweregrad.Warning ? LogsitzungStatus.SuccessfulWithWarning
            : LogsitzungStatus.Successfull;
        try
        {
            using (var connection = DB.DatabaseConnection())
            {
                connection.ExecuteNonQuery("UPDATE Sync.tLogsitzung SET dEnde = @dEnde, nStatus = @nStatus WHERE kLogsitzung = @kLogsitzung",
                    new { dEnde = DateTime.UtcNow, nStatus = (int)status, kLogsitzung = _sitzungId });
            }
        }
        catch (Exception ex)
        {
            Trace.WriteLine(ex);
        }

        _sitzungId = 0;
    }
}
