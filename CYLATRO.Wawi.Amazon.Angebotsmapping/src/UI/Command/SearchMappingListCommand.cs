/*
 * Command that passes the search text to the controller's FilterMappingList, which swaps in a
 * filtered data source over the current list and refreshes it.
 */
using CYLATRO.Mvvm.Command;

namespace CYLATRO.Wawi.Amazon.Angebotsmapping.UI.Command
{
    public class SearchMappingListCommand : CommandBase<string>
    {
        private readonly AngebotsmappingController _controller;

        public SearchMappingListCommand(AngebotsmappingController controller)
        {
            _controller = controller;
        }

        public override void Execute(string searchQuery)
        {
            _controller.FilterMappingList(searchQuery);
        }
    }
}
