// Stand-in for List & Label 22 (the report engine behind JalteVan): the designer's workspace settings.
using System.Collections.Generic;

namespace evrilix.ListLabel22
{
    public class DesignerWorkspace
    {
        public List<LlDesignerAction> ProhibitedActions { get; } = new List<LlDesignerAction>();
    }
}
