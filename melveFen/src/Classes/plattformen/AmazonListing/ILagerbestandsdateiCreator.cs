using System.Data;

namespace melveFen.Classes.plattformen.AmazonListing
{
    /// <summary>
    /// Creates the stock file from a template.
    /// </summary>
    internal interface ILagerbestandsdateiCreator
    {
        /// <summary>
        /// Erstellt eine Datei im Amazonordner und schreibt sie in die EXPORT Datei
        /// </summary>
        /// <returns>Vollständiger Pfad der erstellten Datei</returns>
        string Create(DataTable vorlage);
    }
}
