using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.IO;
using lanvaFen;

namespace JalteVan
{
    /// <summary>
    /// Designs, prints, previews, faxes and exports a template, handed over as the bytes of its project file, with the
    /// data of one object, through the List &amp; Label engine on its worker thread. The project is written to a
    /// temporary file for the engine and removed afterwards.
    /// </summary>
    public class cylatroLLConnector
    {
        private readonly Func<SqlConnection> fConnectionFactory;
        private readonly ProjectType eProjectType;

        public cylatroLLConnector(Func<SqlConnection> fConnectionFactory, ProjectType eProjectType)
        {
            this.fConnectionFactory = fConnectionFactory;
            this.eProjectType = eProjectType;
            Variables = new Dictionary<string, object>();
            DruckerName = "";
            AnzahlKopien = 1;
        }

        /// <summary>Variables handed to the template besides the object's data.</summary>
        public Dictionary<string, object> Variables { get; }

        /// <summary>The printer; empty means the printer stored in the template.</summary>
        public string DruckerName { get; set; }

        public int AnzahlKopien { get; set; }

        /// <summary>
        /// Opens the designer; returns true when the template was changed, and then <paramref name="aDocContent"/> holds
        /// the changed project.
        /// </summary>
        public bool design(ref byte[] aDocContent, object oObject)
        {
            byte[] aGeaendert = null;
            bool bGeaendert = Run(aDocContent, oObject, (oEngine, cDatei) =>
            {
                if (!oEngine.Design())
                    return false;
                aGeaendert = File.ReadAllBytes(cDatei);
                return true;
            });
            if (bGeaendert)
                aDocContent = aGeaendert;
            return bGeaendert;
        }

        public void print(byte[] aDocContent, object oObject)
        {
            Run(aDocContent, oObject, (oEngine, cDatei) =>
            {
                oEngine.Print(DruckerName, AnzahlKopien, 0);
                return true;
            });
        }

        public void preview(byte[] aDocContent, object oObject)
        {
            Run(aDocContent, oObject, (oEngine, cDatei) =>
            {
                oEngine.Preview(DruckerName);
                return true;
            });
        }

        public void fax(byte[] aDocContent, object oObject, string cFaxnummer, string cEmpfaenger)
        {
            Run(aDocContent, oObject, (oEngine, cDatei) =>
            {
                oEngine.Fax(DruckerName, cFaxnummer, cEmpfaenger);
                return true;
            });
        }

        /// <summary>Writes the output into <paramref name="cDateiname"/>, in the file type given.</summary>
        public void export(byte[] aDocContent, object oObject, FileTypes eDateityp, string cDateiname)
        {
            Run(aDocContent, oObject, (oEngine, cDatei) =>
            {
                oEngine.Export(new ExportSettings(eDateityp, cDateiname));
                return true;
            });
        }

        private bool Run(byte[] aDocContent, object oObject, Func<IListLabelEngine, string, bool> aAktion)
        {
            string cDatei = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + "." + Dateiendung(eProjectType));
            File.WriteAllBytes(cDatei, aDocContent ?? new byte[0]);
            try
            {
                IListLabelEngine oEngine = new SingleThreadListLabelWrapper
                {
                    ConnectionFactory = fConnectionFactory,
                    ProjectFile = cDatei,
                    PrintObject = oObject
                };
                foreach (KeyValuePair<string, object> oVariable in Variables)
                    oEngine.Variables[oVariable.Key] = oVariable.Value;

                return aAktion(oEngine, cDatei);
            }
            finally
            {
                PathHelper.LoescheDatei(cDatei);
            }
        }

        private static string Dateiendung(ProjectType eProjectType)
        {
            switch (eProjectType)
            {
                case ProjectType.Label:
                    return "lbl";
                case ProjectType.Card:
                    return "crd";
                default:
                    return "lst";
            }
        }
    }
}
