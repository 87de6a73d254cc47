using System;
using CYLATRO.Framework.Core.Tools.Logging;
using CYLATRO.Shared;

namespace CYLATRO.Wawi.Marketplace.Scx.Logger.Core.Contracts.Domain.Services
{
    /// <summary>
    /// The log of an SCX sync run: its entries go into the run's session of the SCX log (SCX.tLogeintrag), each with the
    /// seller shop of the logger that wrote it; a proxy reports its progress into a part of its parent's.
    /// </summary>
    public interface IScxLogger : ILogger
    {
        /// <summary>How far the whole run is and its last progress message.</summary>
        IProgress Progress { get; }

        /// <summary>What the entries of this logger carry beside their text (the seller shop).</summary>
        ScxExtendedLoggingInfo ExtendedLoggingInfo { get; }

        /// <summary>A logger into this one whose progress covers <paramref name="range"/> of this one's.</summary>
        IScxLogger CreateProxy(ProgressRange range);

        /// <summary>A logger into this one for the module <paramref name="modul"/>.</summary>
        IScxLogger CreateProxy(Type modul);
    }
}
