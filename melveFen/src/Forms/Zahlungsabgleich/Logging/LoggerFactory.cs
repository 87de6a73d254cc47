/*
 * Builds the preconfigured payment reconciliation loggers by choosing which log targets each one
 * gets. Every method creates new target instances, so loggers from separate calls share no
 * collected errors. The variants differ mainly in how errors end: the GUI target shows collected
 * errors in a message window, while the silent and aggregate targets throw them as an
 * AggregateException when handled or disposed.
 */
using melveFen.Forms.Zahlungsabgleich.Logging.Entries;
using melveFen.Forms.Zahlungsabgleich.Logging.Targets;
using CYLATRO.Framework.Core.Tools.Logging;

namespace melveFen.Forms.Zahlungsabgleich.Logging;

internal static class LoggerFactory
{
    public static LoggerZahlungsabgleich CreateDefaultZahlungsabgleich()
    {
        return new LoggerZahlungsabgleich(
        [
            new ZahlungsabgleichProgressLogTarget(),
            new ZahlungDebugLogTarget(),
            new ZahlungsabgleichSqlLogTarget(),
            new ZahlungExceptionGuiLogTarget(),
        ]);
    }

    /// <summary>
    /// Same targets as CreateDefaultZahlungsabgleich apart from the SQL target, but it builds the
    /// outgoing payment logger, whose entries are ZahlungsausgangLogEntry.
    /// </summary>
    public static ZahlungsabgleichAusgangLogger CreateDefaultZahlungsausgang()
    {
        return new ZahlungsabgleichAusgangLogger(
        [
            new ZahlungsabgleichProgressLogTarget(),
            new ZahlungDebugLogTarget(),
            new ZahlungsausgangSqlLogTarget(),
            new ZahlungExceptionGuiLogTarget(),
        ]);
    }

    /// <summary>
    /// Has no progress target, and entries carrying an exception are thrown on disposal of that
    /// target instead of being shown.
    /// </summary>
    public static LoggerZahlungsabgleich CreateSilentZahlungsabgleich()
    {
        return new LoggerZahlungsabgleich(
        [
            new ZahlungDebugLogTarget(),
            new ZahlungsabgleichSqlLogTarget(),
            new ZahlungExceptionSilentLogTarget(),
        ]);
    }

    /// <summary>
    /// Has no SQL target; Error and Critical entries are collected and thrown together when the
    /// aggregate target is handled or disposed.
    /// </summary>
    public static LoggerZahlungsabgleich CreateZahlungsanbieter()
    {
        return new LoggerZahlungsabgleich(
        [
            new ZahlungsabgleichProgressLogTarget(),
            new ZahlungDebugLogTarget(),
            new ZahlungErrorThrowAggregateExceptionLogTarget(),
        ]);
    }

    public static LoggerZahlungsabgleich CreateZahlungZuweisenManuell()
    {
        return new LoggerZahlungsabgleich(
        [
            new ZahlungDebugLogTarget(),
            new ZahlungExceptionSilentLogTarget(),
        ]);
    }

    /// <summary>
    /// Writes entries into the caller's list through the string target, so the list must stay
    /// usable while the logger is in use.
    /// </summary>
    public static LoggerZahlungsabgleich CreateDiagnosticLogger(IList<string> content)
    {
        return new LoggerZahlungsabgleich(new ZahlungsabgleichStringLogTarget(content));
    }

    public static LoggerZahlungsabgleich CreateForCredentialManagerGui()
    {
        return new LoggerZahlungsabgleich(
        [
            new ZahlungDebugLogTarget(),
            new ZahlungExceptionGuiLogTarget(),
        ]);
    }
}
