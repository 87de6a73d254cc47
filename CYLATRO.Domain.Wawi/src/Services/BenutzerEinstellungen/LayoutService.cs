using System;
using CYLATRO.Data.Contracts.Gateways.Benutzer;
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Data.Contracts.TransferObjects.BenutzerEinstellungen;
using CYLATRO.Domain.Contracts.Services.Base;
using CYLATRO.Domain.Contracts.Services.BenutzerEinstellungen;
using CYLATRO.Shared.Logging;

namespace CYLATRO.Domain.Wawi.Services.BenutzerEinstellungen
{
    /// <summary>
    /// Keeps the grid layouts in the users' layout store (<see cref="ILayoutDataGateway" />, dbo.tUserLayout): a user's
    /// layout under the grid's key, per machine under the grid's key and the computer's name, the layout for
    /// everyone under user 0. A user's layout is read from their machine first, then their shared one, then everyone's.
    /// </summary>
    public class LayoutService : ILayoutService
    {
        private static readonly BenutzerKey Everyone = new BenutzerKey(0);

        private readonly ILayoutDataGateway _layoutDataGateway;

        public LayoutService(ILayoutDataGateway layoutDataGateway)
        {
            _layoutDataGateway = layoutDataGateway;
        }

        public Action<string, LogLevel> Log { get; set; }

        /// <summary>
        /// Forgets the user's layouts of the grid, shared and on this machine; everyone's stays.
        /// </summary>
        public ServiceResponse<bool> ResetGridControlLayout(BenutzerKey benutzerKey, GridControlLayoutKey layoutKey)
        {
            _layoutDataGateway.SaveLayout(benutzerKey, Name(layoutKey, null), null);
            _layoutDataGateway.SaveLayout(benutzerKey, Name(layoutKey, System.Environment.MachineName), null);
            return new ServiceResponse<bool>(true);
        }

        public GridControlLayoutDto GetGridControlLayout(BenutzerKey benutzerKey, GridControlLayoutKey layoutKey, string computerName)
        {
            return Layout(benutzerKey, layoutKey, computerName, false)
                   ?? Layout(benutzerKey, layoutKey, null, true)
                   ?? Layout(Everyone, layoutKey, null, false);
        }

        public NamedLayoutDto GetNamedLayout(BenutzerKey benutzerKey, NamedLayoutKey layoutKey)
        {
            return _layoutDataGateway.GetLayout(benutzerKey, Name(layoutKey)) == null ? null : new NamedLayoutDto();
        }

        public ServiceResponse<bool> SaveGridControlLayoutForEveryone(GridControlLayoutDto gridControlLayout)
        {
            _layoutDataGateway.SaveLayout(Everyone, Name(gridControlLayout.GridControlLayoutKey, null), gridControlLayout.LayoutValue);
            return new ServiceResponse<bool>(true);
        }

        /// <summary>
        /// A layout with a computer's name is kept for that machine, else for the user on all machines.
        /// </summary>
        public ServiceResponse<bool> SaveGridControlLayout(BenutzerKey benutzerKey, GridControlLayoutDto gridControlLayout)
        {
            _layoutDataGateway.SaveLayout(benutzerKey, Name(gridControlLayout.GridControlLayoutKey, gridControlLayout.ComputerName), gridControlLayout.LayoutValue);
            return new ServiceResponse<bool>(true);
        }

        /// <summary>
        /// The layout of a named layout transfer object holds no value to keep.
        /// </summary>
        public ServiceResponse<bool> SaveNamedBenutzerLayout(BenutzerKey benutzerKey, NamedLayoutDto layout)
        {
            return new ServiceResponse<bool>(false, "Das Layout enthält keinen Wert.");
        }

        public ServiceResponse<bool> SaveNamedBenutzerLayout(BenutzerKey benutzerKey, NamedLayoutKey layoutKey, string layoutValue)
        {
            _layoutDataGateway.SaveLayout(benutzerKey, Name(layoutKey), layoutValue);
            return new ServiceResponse<bool>(true);
        }

        private GridControlLayoutDto Layout(BenutzerKey benutzerKey, GridControlLayoutKey layoutKey, string computerName, bool isUserGlobalLayout)
        {
            if (computerName == null && !isUserGlobalLayout && benutzerKey != Everyone)
            {
                return null;
            }

            var value = _layoutDataGateway.GetLayout(benutzerKey, Name(layoutKey, computerName));
            return value == null ? null : new GridControlLayoutDto
            {
                GridControlLayoutKey = layoutKey,
                LayoutValue = value,
                ComputerName = computerName,
                IsUserGlobalLayout = isUserGlobalLayout,
                IsWawiGlobalLayout = benutzerKey == Everyone,
            };
        }

        private static string Name(GridControlLayoutKey layoutKey, string computerName) =>
            "GridControlLayout/" + layoutKey.kGridControlLayout + (string.IsNullOrEmpty(computerName) ? string.Empty : "/" + computerName);

        private static string Name(NamedLayoutKey layoutKey) => "NamedLayout/" + layoutKey.kNamedLayout;
    }
}
