/*
 * Helpers that create a proxy from a logger and set its progress range plus one more property, and
 * that add Debug filtering by wrapping a logger. Each proxy helper sets properties on the new
 * proxy, not on the logger it was created from.
 */
using melveFen.Forms.Zahlungsabgleich.Interfaces;
using CYLATRO.Framework.Core.Tools.Logging;
using System;

namespace melveFen.Forms.Zahlungsabgleich.Logging;

internal static class ZahlungsabgleichLoggerExtensions
{
    public static IZahlungsabgleichLogger CreateProxy(
        this IZahlungsabgleichLogger logger,
        ProgressRange range)
    {
        // The proxy comes from the logger's own CreateProxy, so a Debug-filtering logger yields a
        // filtering proxy.
        var proxy = logger.CreateProxy();
        proxy.ProgressRange = range;
        return proxy;
    }

    public static IZahlungsabgleichLogger CreateProxy(this IZahlungsabgleichLogger logger, Type modul, ProgressRange range)
    {
        var proxy = logger.CreateProxy();
        proxy.ProgressRange = range;
        proxy.Modul = modul;
        return proxy;
    }

    public static IZahlungsabgleichLogger CreateProxy(
        this IZahlungsabgleichLogger logger,
        IZahlungsabgleichKonto konto,
        ProgressRange range)
    {
        var proxy = logger.CreateProxy();
        proxy.ProgressRange = range;
        proxy.Konto = konto;
        return proxy;
    }

    public static IZahlungsabgleichAusgangLogger CreateProxy(
        this IZahlungsabgleichAusgangLogger logger,
        IZahlungsabgleichZahlungsausgangRequest zahlungsAusgang,
        ProgressRange range)
    {
        var proxy = logger.CreateProxy();
        proxy.Request = zahlungsAusgang;
        proxy.ProgressRange = range;
        return proxy;
    }

    public static IZahlungsabgleichAusgangLogger WithoutDebug(this IZahlungsabgleichAusgangLogger logger)
    {
        // A logger already wrapped is returned as is, so repeated calls never stack wrappers of
        // this type.
        if (logger is ZahlungsabgleichAusgangLoggerNoDebug)
        {
            return logger;
        }

        return new ZahlungsabgleichAusgangLoggerNoDebug(logger);
    }

    /// <summary>
    /// Passing true returns the logger unchanged; it does not remove a Debug filter that is already
    /// there.
    /// </summary>
    public static IZahlungsabgleichAusgangLogger SetDebug(this IZahlungsabgleichAusgangLogger logger, bool useDebug)
    {
        if (!useDebug)
        {
            return logger.WithoutDebug();
        }

        return logger;
    }

    public static IZahlungsabgleichLogger WithoutDebug(this IZahlungsabgleichLogger logger)
    {
        // Only this wrapper type is recognised; any other logger, even one that filters Debug
        // itself, gets wrapped.
        if (logger is ZahlungsabgleichLoggerNoDebug)
        {
            return logger;
        }

        return new ZahlungsabgleichLoggerNoDebug(logger);
    }

    public static IZahlungsabgleichLogger SetDebug(this IZahlungsabgleichLogger logger, bool useDebug)
    {
        if (!useDebug)
        {
            return logger.WithoutDebug();
        }

        return logger;
    }
}
