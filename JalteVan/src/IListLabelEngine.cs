/*
 * Declares the report engine contract. Callers set the data object, project file and options
 * through the properties, then call one output method. Design reports whether the project file
 * changed.
 */
using System;
using System.Data.SqlClient;

namespace JalteVan
{
    /// <summary>
    /// Designs, prints, faxes, previews and exports a template with the data of <see cref="PrintObject"/>.
    /// </summary>
    public interface IListLabelEngine
    {
        bool SkipImages { get; set; }

        string DesignerTitle { get; set; }

        bool Debug { get; set; }

        string DebugFileName { get; set; }

        Func<SqlConnection> ConnectionFactory { get; set; }

        bool FixMissingVariables { get; set; }

        object PrintObject { get; set; }

        IPrintEngineVariables Variables { get; }

        string ProjectFile { get; set; }

        bool Design();

        void Print(string device, int copies, int labelOffset);

        void Fax(string device, string recipientNumber, string recipientName);

        void Export(IExportSettings settings);

        void BuildStructure(string cTargetPath);

        /// <summary>
        /// With a null or empty device, the project's own printer is used. Otherwise
        /// ListLabelEngine sets the device in a temporary copy of the project.
        /// </summary>
        void Preview(string device = null);

        string GetDebugInformation();
    }
}
