using System;
using System.Collections.Generic;
using System.Data.SqlClient;


namespace JalteVan {
    /// <summary>
    /// The kind of List &amp; Label project a template belongs to; labels can be turned into a List
    /// project by exportStructure.
    /// </summary>
    public enum ProjectType {
        Label,
        Card,
        List,
        /// <summary>
        /// A template of the Wawi (melveFen) that prints a business object; its data provider decides whether it is a
        /// list or a label project.
        /// </summary>
        melveFen
    }

    /// <summary>
    /// Drives one print job for a business document or label: designing, printing, faxing,
    /// exporting, previewing and checking templates against a mapping file.
    /// </summary>
    public interface IDruckEngine {

        /// <summary>
        /// When set, images are left out of the output.
        /// </summary>
        bool SkipImages { get; set; }

        /// <summary>
        /// Caption of the designer window opened by design.
        /// </summary>
        string DesignerTitle { get; set; }

        /// <summary>
        /// Together with DebugFileName, turns on a debug log written to that file.
        /// </summary>
        bool Debug { get; set; }

        string DebugFileName { get; set; }

        /// <summary>
        /// Called to obtain the SqlConnection for the data the project reads; returning a new
        /// connection on each call lets the caller own and dispose it.
        /// </summary>
        Func<System.Data.SqlClient.SqlConnection> ConnectionFactory { get; set; }

        /// <summary>
        /// Sets whether the PrintObject will try to fix broken variables.
        /// </summary>
        bool FixMissingVariables { get; set; }

        /// <summary>
        /// The printed object that is passed from getObjectToPrint.
        /// </summary>
        /// <remarks>
        /// This Property provides essential information like, parent properties (Kundenauftrag for a pick list)
        /// </remarks>
        Object PrintObject { get; set; }

        /// <summary>
        /// Allows setting / getting variables
        /// </summary>
        /// <remarks>
        /// Can only get Variables from this wrapper, could not get it running the other way around
        /// </remarks>
        JalteVan.LL.VariablesWrapper Variables { get; }
        
        /// <summary>
        /// The of the project file without extension.
        /// </summary>
        /// <remarks>
        /// This is required to e.g. find the mapping file and must be a CYLATRO- project (e.g. Kundenauftrag)
        /// </remarks>
        string ProjectFile { get; set; }

        /// <summary>
        /// Opens the designer (if not headless) and allows editing the project file
        /// </summary>
        /// <returns>false on errors, else true</returns>
        bool design();

        /// <summary>
        /// Prints the label 
        /// </summary>
        /// <param name="druckerName"></param>
        /// <param name="anzahlKopien"></param>
        /// <param name="etikettStartPosition"></param>
        void print(string druckerName, int anzahlKopien, int etikettStartPosition);

        /// <summary>
        /// Sends the file (or label) per fax
        /// </summary>
        /// <param name="faxName"></param>
        /// <param name="faxNummer"></param>
        /// <param name="faxEmpfaenger"></param>
        void fax(string faxName, string faxNummer, string faxEmpfaenger);

        /// <summary>
        /// Exports the file using the specified filetype
        /// </summary>
        /// <param name="exportTyp"></param>
        /// <param name="dateiname"></param>
        void export(FileTypes exportTyp, string dateiname);
        /// <summary>
        /// Exports the label as a List project, such that CYLATRO can open it in the designer.
        /// Calls the PrintObject and retrievies the Variables / Metadata.
        /// </summary>
        /// <remarks>
        /// This method can be used, to provide labels to the designer. De facto, it converts them to a List Project
        /// </remarks>
        /// <param name="cTargetPath"></param>
        void exportStructure(string cTargetPath);

        /// <summary>
        /// Checks the compatibility of the project against the mapping file.
        /// </summary>
        /// <param name="cMappingFile"></param>
        /// <param name="oVariables_dict"></param>
        /// <param name="oDataSet"></param>
        /// <param name="cBlacklist_list"></param>
        void checkCompatibility(
            string cMappingFile, 
            Dictionary<String, Object> oVariables_dict, 
            System.Data.DataSet oDataSet, 
            List<string> cBlacklist_list);

        /// <summary>
        /// Shows the preview window (or disables it, if not applicable e.g. feed documents)
        /// </summary>
        void preview(string druckerName = null);

        /// <summary>
        /// Allows customer to customise the output. cylatroHTMLEinstellungen provides a .ctor to set default values
        /// </summary>
        cylatroHTMLEinstellungen HTMLEinstellungen { get; set; }

        /// <summary>
        /// Allows customer to customise the output. cylatroPDFEinstellungen provides a .ctor to set default values
        /// </summary>
        cylatroPDFEinstellungen PDFEinstellungen { get; set; }

    }
}
