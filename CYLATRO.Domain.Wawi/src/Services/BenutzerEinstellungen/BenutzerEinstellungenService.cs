/*
 * Stores and reads one per-user setting, how list layouts are saved, as text in the layout
 * gateway. Saving writes the enum member's name under a fixed setting name. Reading parses that
 * text back and falls back to ListLayoutSaveForCurrentUser, so both methods must use the same
 * name.
 */
using System;
using CYLATRO.Data.Contracts.Gateways.Benutzer;
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Domain.Contracts.Services.Base;
using CYLATRO.Domain.Contracts.Services.BenutzerEinstellungen;
using CYLATRO.Shared.Logging;

namespace CYLATRO.Domain.Wawi.Services.BenutzerEinstellungen
{
    /// <summary>
    /// How a user's list layouts are kept: per machine (<see cref="SaveListLayoutMethod.ListLayoutSaveForCurrentUser" />,
    /// the default) or shared between all their machines; the choice is kept in the users' layout store
    /// (<see cref="ILayoutDataGateway" />) under "ListLayoutSaveBehavior".
    /// </summary>
    public class BenutzerEinstellungenService : IBenutzerEinstellungenService
    {
        /// <summary>
        /// Shared by saving and reading; renaming it leaves choices stored under the old name
        /// unread.
        /// </summary>
        private const string SaveBehaviorName = "ListLayoutSaveBehavior";

        private readonly ILayoutDataGateway _layoutDataGateway;

        public BenutzerEinstellungenService(ILayoutDataGateway layoutDataGateway)
        {
            _layoutDataGateway = layoutDataGateway;
        }

        public Action<string, LogLevel> Log { get; set; }

        /// <summary>
        /// Gives the name of the machine running this process.
        /// </summary>
        public string GetCurrentComputerName() => System.Environment.MachineName;

        public ServiceResponse<bool> ChangeBenutzerListLayoutSaveBehavior(BenutzerKey benutzerKey, SaveListLayoutMethod newLayoutMethod)
        {
            // Stores the member's name, e.g. "ListLayoutSaveForCurrentUser", which Enum.TryParse
            // below turns back into the value.
            _layoutDataGateway.SaveLayout(benutzerKey, SaveBehaviorName, newLayoutMethod.ToString());
            return new ServiceResponse<bool>(true);
        }

        public ServiceResponse<SaveListLayoutMethod> GetBenutzerGridControlLayoutSaveBehavior(BenutzerKey benutzerKey)
        {
            // A null or unmatched stored text makes TryParse fail, so the default is returned
            // rather than an error.
            return new ServiceResponse<SaveListLayoutMethod>(
                Enum.TryParse(_layoutDataGateway.GetLayout(benutzerKey, SaveBehaviorName), out SaveListLayoutMethod method)
                    ? method
                    : SaveListLayoutMethod.ListLayoutSaveForCurrentUser);
        }
    }
}
