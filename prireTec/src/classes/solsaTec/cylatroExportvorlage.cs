namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Ein Datensatz aus tExportvorlage: eine Vorlage, nach der Daten (etwa die Versanddaten) in Dateien exportiert werden.
    /// </summary>
    public class cylatroExportvorlage : cylatroObject
    {
        /// <summary>Was geschieht, wenn die Zieldatei schon da ist.</summary>
        public enum ExistingFileActions
        {
            Overwrite = 0,
            Append = 1,
            Skip = 2,
            AutoIncrement = 3,
            OverwriteFiles = 4,
            AppendFiles = 5,
            SkipFiles = 6,
            AutoRenameFiles = 7
        }

        /// <summary>Wofür die Vorlage exportiert.</summary>
        public enum ExportVorlagenTyp
        {
            Versanddaten = 1
        }

        public cylatroExportvorlage()
            : base("tExportvorlage", "kExportvorlage")
        {
        }

        /// <summary>Eine neue, noch nicht gespeicherte Vorlage des Typs.</summary>
        public static cylatroExportvorlage CreateNew(ExportVorlagenTyp eTyp)
        {
            return new cylatroExportvorlage { nType = eTyp, cName = string.Empty, nExistingFileAction = ExistingFileActions.Overwrite };
        }

        public int kExportvorlage
        {
            get { return getInt("kExportvorlage"); }
            set { set("kExportvorlage", value); }
        }

        public string cName
        {
            get { return get("cName", true); }
            set { set("cName", value); }
        }

        public string cBeschreibung
        {
            get { return get("cBeschreibung", true); }
            set { set("cBeschreibung", value); }
        }

        /// <summary>Die Vorlage des Dateinamens.</summary>
        public string cFilenameTemplate
        {
            get { return get("cFilenameTemplate", true); }
            set { set("cFilenameTemplate", value); }
        }

        public ExistingFileActions nExistingFileAction
        {
            get { return (ExistingFileActions)getInt("nExistingFileAction"); }
            set { set("nExistingFileAction", (int)value); }
        }

        /// <summary>Die Vorlage selbst (XSLT).</summary>
        public string cContentXml
        {
            get { return get("cContentXml", true); }
            set { set("cContentXml", value); }
        }

        public ExportVorlagenTyp nType
        {
            get { return (ExportVorlagenTyp)getInt("nType"); }
            set { set("nType", (int)value); }
        }

        /// <summary>Der Kopf der Exportdatei.</summary>
        public string cHeaderTemplate
        {
            get { return get("cHeaderTemplate", true); }
            set { set("cHeaderTemplate", value); }
        }

        /// <summary>Eine Zeile der Exportdatei.</summary>
        public string cBodyTemplate
        {
            get { return get("cBodyTemplate", true); }
            set { set("cBodyTemplate", value); }
        }
    }
}
