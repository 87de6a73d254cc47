/*
 * Shared base of the domain service interfaces, giving each a settable log callback that takes a
 * message and a LogLevel.
 */
using System;
using CYLATRO.Shared.Logging;

namespace CYLATRO.Domain.Contracts.Services
{
    public interface IDomainService
    {
        Action<string, LogLevel> Log { get; set; }
    }
}
