/*
 * Command that forwards a chosen selection to the controller's LoadMappingListFromSelection, which
 * reloads the links from the database and reapplies the current search.
 */
using CYLATRO.Mvvm.Command;
using CYLATRO.Wawi.Amazon.Angebotsmapping.Contracts.Domain;

namespace CYLATRO.Wawi.Amazon.Angebotsmapping.UI.Command
{
    public class LoadMappingListCommand : CommandBase<MappingSelection>
    {
        private readonly AngebotsmappingController _controller;

        public LoadMappingListCommand(AngebotsmappingController controller)
        {
            _controller = controller;
        }

        public override void Execute(MappingSelection selection)
        {
            _controller.LoadMappingListFromSelection(selection);
        }
    }
}
