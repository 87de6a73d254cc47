using melveFen.ControllerClasses.CsvImport;

namespace melveFen.Classes.Ebay.EbayLeecher
{
    /// <summary>
    /// The listing import's translations of variation names and values (EbayLeecherUebersetzungItem, the CSV import's
    /// only row type EbayLeecherCsvRow): the button opens the first commit's CSV import of the variation translations.
    /// </summary>
    public static class EbayLeecherUebersetzungsVerwaltungController
    {
        public static void Run()
        {
            CsvImportSettingsController.Run();
        }
    }
}
