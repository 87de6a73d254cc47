/*
 * Names the left and right docking containers of the customer details view.
 */
namespace CYLATRO.Wawi.Kundenverwaltung.Contracts
{
    public static class KundenDetailsTabContainerIds
    {
        public static readonly string LeftContainer = "LeftKundeDataContainer";

        public static readonly string RightContainer = "RightKundeDataContainer";
    }
}
