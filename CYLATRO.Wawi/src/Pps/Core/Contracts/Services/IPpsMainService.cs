using System.Threading.Tasks;

namespace CYLATRO.Pps.Core.Contracts.Services
{
    /// <summary>
    /// The production planning as a whole.
    /// </summary>
    public interface IPpsMainService
    {
        /// <summary>True once the production planning is activated for this database.</summary>
        bool IsActivated { get; }

        /// <summary>Reads the production planning's state anew (at the start, after a login).</summary>
        Task RefreshAsync();
    }
}
