using System;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace JalteVan
{
    /// <summary>
    /// Entry points of the print engine that work on template files the user picks.
    /// </summary>
    public static class jalteVan
    {
        /// <summary>
        /// Lets the user pick a template file (with <paramref name="bNeu"/> a new one, to be created by the designer) and
        /// opens the designer for it with the data of <paramref name="oObject"/>. Returns true when the file was changed;
        /// false also when the user cancels the file selection.
        /// </summary>
        public static bool editTemplate(object oObject, Func<SqlConnection> fConnectionFactory, ProjectType eProjectType, bool bNeu)
        {
            string cFilter = eProjectType == ProjectType.Label ? "Etiketten (*.lbl)|*.lbl" : eProjectType == ProjectType.Card ? "Karten (*.crd)|*.crd" : "Listen (*.lst)|*.lst";
            using (FileDialog oDialog = bNeu ? (FileDialog)new SaveFileDialog() : new OpenFileDialog())
            {
                oDialog.Filter = cFilter;
                if (oDialog.ShowDialog() != DialogResult.OK)
                    return false;

                IListLabelEngine oEngine = new SingleThreadListLabelWrapper
                {
                    ConnectionFactory = fConnectionFactory,
                    ProjectFile = oDialog.FileName,
                    PrintObject = oObject
                };
                return oEngine.Design();
            }
        }
    }
}
