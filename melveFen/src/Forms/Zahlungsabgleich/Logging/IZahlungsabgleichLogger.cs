/*
 * A reconciliation logger that can carry the current account and can create proxy loggers of its
 * own kind.
 */
using melveFen.Forms.Zahlungsabgleich.Interfaces;
using CYLATRO.Framework.Core.Tools.Logging;

namespace melveFen.Forms.Zahlungsabgleich.Logging
{
    internal interface IZahlungsabgleichLogger : ILogger
    {
        IZahlungsabgleichKonto? Konto { get; set; }

        // ReSharper disable once UnusedMemberInSuper.Global
        IZahlungsabgleichLogger CreateProxy();
    }
}
