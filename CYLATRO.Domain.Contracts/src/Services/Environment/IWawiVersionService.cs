using System;

namespace CYLATRO.Domain.Contracts.Services.Environment
{
    /// <summary>
    /// Dieser Service gibt Informationen über die WaWi-Version zurück.
    /// </summary>
    public interface IWawiVersionService : IDomainService
    {
        /// <summary>
        /// Gibt die WaWi Version zurück.
        /// </summary>
        /// <returns>Die Waremwirtschaftsversion</returns>
        Version GetCurrentWawiVersion();

        /// <summary>
        /// Gibt die eazybusiness-Version aus der DB zurück.
        /// </summary>
        /// <returns>Die eazybusiness-Version als Version</returns>
        Version GetEazybusinessVersion();
    }
}
