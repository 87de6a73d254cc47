using System.Data;
using System.IO;
using melveFen.Properties;
using UseExcel = Microsoft.Office.Interop.Excel;

namespace melveFen.Forms.Amazon.AmazonXmlFeeds
{
    /// <summary>
    /// Class for Reading Amazon BTG ExcelFile
    /// </summary>
    public class AmazonBTGEinlesen
    {
        /// <summary>
        /// Only the path, language and an empty column table are stored here; the Excel
        /// application, workbook and sheet fields stay null until something opens the file.
        /// </summary>
        private string strFileName;
        private string strLanguage;
        private UseExcel.Application appExcel;
        private UseExcel.Workbook bkWorkbook;
        private UseExcel.Sheets shSheets;
        private UseExcel.Worksheet shTab;
        private DataTable dataCols;

        /// <summary>
        /// Initializes the object
        /// </summary>
        /// <param name="Directory">Fullname of File</param>
        /// <param name="Sprache">Language (DE for correct Columnnames)</param>
        public AmazonBTGEinlesen(string Directory, string Sprache)
        {
            // The table starts empty, with no columns defined at construction.
            dataCols = new DataTable();
            strFileName = Directory;
            strLanguage = Sprache;
        }
    }
}
