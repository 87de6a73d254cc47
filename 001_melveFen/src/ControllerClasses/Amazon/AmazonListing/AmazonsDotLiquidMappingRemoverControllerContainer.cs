// Stand-in: the removal of the DotLiquid mappings of an Amazon listing group; the first commit does not hold this screen (its factory names a controller, form and gateways it lacks).
using System.Windows.Forms;

namespace melveFen.ControllerClasses.Amazon.AmazonListing
{
    public class AmazonsDotLiquidMappingRemoverControllerContainer
    {
        public Form Resolve()
        {
            return new Form { Text = "AmazonsDotLiquidMappingRemoverController" };
        }
    }
}
