using melveFen.Forms.WarenLagerVerwaltung.WarenLagerVerwaltung;

namespace melveFen.ControllerClasses.DBTools
{
    /// <summary>
    /// Richtet für eine neue Datenbank das Standardwarenlager ein (CYLATRO_WarenlagerFuerNeuenTorsatorn).
    /// </summary>
    public static class StandardlagerEinrichtenController
    {
        public static void Run()
        {
            WarenLagerFuerNeuenTorsatorn.ErstelleWarenLager();
        }
    }
}
