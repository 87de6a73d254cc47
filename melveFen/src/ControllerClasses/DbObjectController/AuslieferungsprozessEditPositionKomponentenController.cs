/*
 * Declares a class whose only member is an empty public constructor.
 */
namespace melveFen.ControllerClasses.DbObjectController
{
    public class AuslieferungsprozessEditPositionKomponentenController
    {
        public AuslieferungsprozessEditPositionKomponentenController()
        {
        }
    }
}
