// Stand-in: the article import of the old shop connector from its CSV file; the first commit does not hold this screen.
namespace melveFen.ControllerClasses.AlterConnector.CSVImport
{
    public class ConnectorImportController
    {
        /// <summary>Imports the articles of the CSV file and names those imported; the stand-in imports none.</summary>
        public string StartImport(string cCSV)
        {
            return string.Empty;
        }
    }
}
