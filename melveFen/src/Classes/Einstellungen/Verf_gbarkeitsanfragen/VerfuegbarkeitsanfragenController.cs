// Written: opens the availability requests' window (VerfuegbarkeitsanfragenForm); the first commit does not hold this
// controller, only the window's list.
namespace melveFen.Classes.Einstellungen.Verfügbarkeitsanfragen
{
    public static class VerfuegbarkeitsanfragenController
    {
        public static void Run()
        {
            using (var form = new VerfuegbarkeitsanfragenForm())
            {
                form.ShowDialog(melveFen.Classes.CppConnector.CppConnector.Instance.MainWindow);
            }
        }
    }
}
