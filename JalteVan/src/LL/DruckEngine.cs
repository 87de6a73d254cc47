/*
 * Drives one reporting engine (the ListLabel class) for a single print object: it designs the
 * project file, prints, previews, faxes and exports it, writes the data structure to CSV files,
 * and compares the engine's values against values from an older source. Setting PrintObject wraps
 * the object in a cylatroDataProvider, and the DataProvider setter then binds the engine's data
 * source, root table, project type and master mode. The members that read DataProvider or the
 * engine's data source depend on this having happened first. Design, print, preview, fax, export
 * and exportStructure each write a fixed set of Ausgabe.* variables first, and can also add empty
 * entries for names the project file uses. Copy count and label start position are kept in
 * properties and passed to the engine from its DefinePrintOptions event. Design hashes the project
 * file before and after editing to report whether it changed, and rewrites relative paths in the
 * file in between.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;
using evrilix.ListLabel19;
using evrilix.ListLabel19.DataProviders;
using LumenWorks.Framework.IO.Csv;
using JalteVan.DataProvider;
using JalteVan.Mapping;
using lanvaFen;
using Exception = System.Exception;

namespace JalteVan.LL
{
	/// <summary>
	/// Implements IDruckEngine around one ListLabel instance per DruckEngine. All print state lives
	/// in that instance and in the fields below.
	/// </summary>
	public class DruckEngine : IDruckEngine
	{
		#region Private Fields

		/// <summary>
		/// Default designer window title, assigned to DesignerTitle in the constructor.
		/// </summary>
		private const string GLOBAL_STRING_CAPTION = "CYLATRO WaWi - Formulardesigner";
		/// <summary>
		/// Names of the output variables the project can test. VarsCaseSensitive is switched on, so
		/// the project must use exactly this spelling.
		/// </summary>
		private const string VARNAME_DEVICETYPE = "Ausgabe.DeviceType";
		private const string VARNAME_FAXNUMMER = "Ausgabe.FaxSendung.Faxnummer";
		private const string VARNAME_FAXRECIPIENT = "Ausgabe.FaxSendung.Empfänger";
		private const string VARNAME_ISTFAX = "Ausgabe.FaxSendung.IstFax";
		private readonly DesignerFunctions _designerFunctions;
		internal readonly ListLabel _listLabelInstance;
		private readonly VariablesWrapper _variables;
		/// <summary>
		/// Static ListLabel created by the first DruckEngine constructed and held in a static
		/// field. Every engine still builds its own _listLabelInstance.
		/// </summary>
		private static ListLabel instanceKeeper;
		/// <summary>
		/// Changed only through the DataProvider setter, which keeps the engine's data source, data
		/// member and project type in step with it.
		/// </summary>
		private cylatroDataProvider _dataProvider;
		private object _printObject;
		private string _projectPath;
		/// <summary>
		/// Kept apart from the provider so the flag survives a provider swap and is pushed onto
		/// each new provider.
		/// </summary>
		private bool _skipImages;

		#endregion

		#region Constructor

		public DruckEngine()
		{
			if (instanceKeeper == null) {
				instanceKeeper = new ListLabel();
			}

			// File-selection and print-option dialogs are switched off, so callers choose project
			// and destination themselves. Units are hundredths of a millimetre.
			_listLabelInstance = new ListLabel
			{
				// ReSharper disable once StringLiteralTypo
				LicensingInfo = "YOUR_LICENSING_INFO",

				AutoShowSelectFile = false, AutoShowPrintOptions = false,
				AutoDestination = LlPrintMode.Normal,
				SortVariables = true, Unit = LlUnits.Millimeter_1_100,
				AddVarsToFields = true,
				VarsCaseSensitive = true,
				XlatVarNames = true
			};

			_listLabelInstance.Core.LlSetOption(LlOption.LL_OPTION_SYSPROMPT, 1);
			_listLabelInstance.Core.LlSetOption(LlOption.LL_OPTION_NOTEMPTYPAGE, 1);
			_listLabelInstance.Core.LlSetOption(LlOption.LL_OPTION_HIDEPROGRESS, 1);
			_listLabelInstance.ConvertCRLF = true;
			_listLabelInstance.CompressStorage = true;
			_listLabelInstance.CreateInfo = false;
			_listLabelInstance.AutoBoxType = LlBoxType.None;

            // Designer actions blocked in the workspace, such as re-initialising the project file
            // and toggling variable splitting.
            _listLabelInstance.DesignerWorkspace.ProhibitedActions.Add(LlDesignerAction.ToggleVariableSplittingAction);
            _listLabelInstance.DesignerWorkspace.ProhibitedActions.Add(LlDesignerAction.ToggleVariableSplittingAdvancedAction);
            _listLabelInstance.DesignerWorkspace.ProhibitedActions.Add(LlDesignerAction.InitProjectFileAction);
            _listLabelInstance.DesignerWorkspace.ProhibitedActions.Add(LlDesignerAction.InsertElementsAction);
            _listLabelInstance.DesignerWorkspace.ProhibitedActions.Add(LlDesignerAction.ToCodeSectionAction);
			
            // Receives this engine only after _listLabelInstance has been assigned and configured.
            _designerFunctions = new DesignerFunctions(this);

			// The print-options handler hands copies and label offset to the engine at print time.
			// The help-text handler fills designer help from column descriptions.
			_listLabelInstance.DefinePrintOptions += OnDefinePrintOptions;
			_listLabelInstance.VariableHelpText += OnVariableHelpText;

			_variables = new VariablesWrapper(_listLabelInstance);
			// The default factory yields no connection until a caller assigns another one.
			ConnectionFactory = () => { return null; };
			DesignerTitle = GLOBAL_STRING_CAPTION;
			// One copy and no logging. Debug = false resets the engine's debug flags to their
			// default.
			AnzahlKopien = 1;
			Debug = false;
			DebugFileName = null;
		}

		#endregion

		#region Properties

		/// <summary>
		/// Read only by OnDefinePrintOptions. print takes them from its arguments, while preview,
		/// fax and export reset them to 1 and 0.
		/// </summary>
		private int AnzahlKopien { get; set; }
		private int EtikettStartPosition { get; set; }

		private cylatroDataProvider DataProvider {
			get {
				return _dataProvider;
			}
			set {
				// Same reference: the engine keeps its current binding.
				if (_dataProvider == value) {
					return;
				}

				_dataProvider = value;
				// Pushes the stored SkipImages flag onto the new provider before the engine sees
				// it.
				_dataProvider.SkipImages = _skipImages;
				_listLabelInstance.DataSource = value;
				// The provider's root table becomes the data member. IsListProject selects a list
				// project with master data as fields; otherwise a label project with master data
				// as variables.
				_listLabelInstance.DataMember = value?.RootTableName;
				_listLabelInstance.AutoProjectType = value != null && value.IsListProject ? LlProject.List : LlProject.Label;
				_listLabelInstance.AutoMasterMode = value != null && value.IsListProject ? LlAutoMasterMode.AsFields : LlAutoMasterMode.AsVariables;
			}
		}

		public bool SkipImages {
			get {
				return _skipImages;
			}
			set {
				_skipImages = value;
                // There may be no provider yet. The next one picks the value up in the
                // DataProvider setter.
                if (DataProvider != null) {
                    DataProvider.SkipImages = value;
				}
			}
		}

		public string DesignerTitle {
			get {
				return _listLabelInstance.AutoDialogTitle;
			}
			set {
				_listLabelInstance.AutoDialogTitle = value;
			}
		}

		public bool Debug {
			get {
				// Any debug flag combination other than the default counts as enabled.
				return _listLabelInstance.Debug != default(LlDebug);
			}
			set {
				if (value) {
					// Enabling logs to a file at DebugFileName, which the constructor sets to
					// null.
					_listLabelInstance.Debug = LlDebug.Enabled | LlDebug.LogToFile;
				} else {
					_listLabelInstance.Debug = default(LlDebug);
				}
			}
		}

		public string DebugFileName {
			get {
				return _listLabelInstance.DebugLogFilePath;
			}
			set {
				_listLabelInstance.DebugLogFilePath = value;
			}
		}

		public Func<System.Data.SqlClient.SqlConnection> ConnectionFactory {get;set;}

		public bool FixMissingVariables {get;set;}
        
        public object PrintObject {
			get {
				return _printObject;
			}
			set {
				// The same object keeps the existing provider. A different object gets a new
				// cylatroDataProvider, which always differs from the old one and so always rebinds
				// the engine.
				if (_printObject == value) {
					return;
				}
				_printObject = value;
				DataProvider = new cylatroDataProvider(value);
			}
		}

		public VariablesWrapper Variables {
			get {
				return _variables;
			}
		}

		/// <summary>
		/// AssignDrucker points this at a temporary copy while printing and restores it afterwards.
		/// </summary>
		public string ProjectFile {
			get {
				return _listLabelInstance.AutoProjectFile;
			}
			set {
				_listLabelInstance.AutoProjectFile = value;
			}
		}

		#endregion

		#region Public Methods

		public bool design()
		{
			// A missing project file hashes to an empty sequence, so a project file first created
			// in the designer is reported as changed.
			IEnumerable<byte> sumBeforeEdit =  CalcSha1Sum(ProjectFile);
			SetupVariablesDruck();
			_listLabelInstance.Design();
			// Runs before the second hash, so its own rewrite of the file also counts as a change.
			FixRelativePaths();
            IEnumerable<byte> sumAfterEdit = CalcSha1Sum(ProjectFile);
			// True when the project file's bytes differ from their state before Design ran.
			return !sumBeforeEdit.SequenceEqual(sumAfterEdit);
		}

		public void print(string druckerName, int anzahlKopien, int etikettStartPosition)
		{
			AnzahlKopien = anzahlKopien;
			EtikettStartPosition = etikettStartPosition;
			SetupVariablesDruck();

			// With a printer name, printing runs on a temporary copy that carries that printer.
			// Without one, it runs on the project file as it is.
			AssignDrucker(druckerName, () => {
				_listLabelInstance.Print();
			});
		}

		public void preview(string druckerName = null)
		{
			AnzahlKopien = 1;
			EtikettStartPosition = 0;
			SetupVariablesDruck();

			AssignDrucker(druckerName, () => {
				// Preview mode with the current project type and file. Inside AssignDrucker that
				// file is the temporary copy whenever a printer is given.
				_listLabelInstance.Print(_listLabelInstance.AutoProjectType, _listLabelInstance.AutoProjectFile, false, LlPrintMode.Preview);
			});
		}

		public cylatroHTMLEinstellungen HTMLEinstellungen {get;set;}

		public cylatroPDFEinstellungen PDFEinstellungen {get;set;}

		public void fax(string faxName, string faxNummer, string faxEmpfaenger)
		{
			AnzahlKopien = 1;
			EtikettStartPosition = 0;
			SetupVariablesFax(faxNummer, faxEmpfaenger);
			// An empty fax name leaves the call without arguments; otherwise the name is passed to
			// Print. Fax output does not go through AssignDrucker.
			if (string.IsNullOrEmpty(faxName)) {
				_listLabelInstance.Print();
			} else {
				_listLabelInstance.Print(faxName);
			}
		}

		/// <summary>
		/// The export options are filled before Export runs. HTML and PDF settings, when assigned,
		/// are added to them as well.
		/// </summary>
		public void export(FileTypes exportTyp, string dateiname)
		{
			AnzahlKopien = 1;
			EtikettStartPosition = 0;
			// The target is split for the options, e.g. C:\out\beleg.pdf gives path C:\out and
			// file beleg.pdf. ExportConfiguration also receives the full path.
			string exportMode = FileTypesHelper.GetExportTargetAsString(exportTyp);
			string cTargetPath = Path.GetDirectoryName(dateiname);
			string cFilename = Path.GetFileName(dateiname);
			SetupVariablesExport(exportMode);
			// Cleared first so HTML or PDF options from an earlier export do not carry over to
			// this one.
			_listLabelInstance.ExportOptions.Clear();
			_listLabelInstance.ExportOptions.Add(LlExportOption.ExportOptionTargetFile, cFilename);
			_listLabelInstance.ExportOptions.Add(LlExportOption.ExportOptionTargetFormat, exportMode);
			_listLabelInstance.ExportOptions.Add(LlExportOption.ExportOptionTargetPath, cTargetPath);
			_listLabelInstance.ExportOptions.Add(LlExportOption.ExportOptionShowAfterExportEnabled, "1");
			_listLabelInstance.ExportOptions.Add(LlExportOption.ExportOptionShowProgressWindowEnabled, "0");
			
            if (HTMLEinstellungen != null) {
                // Maps the HTML flags to option strings. Dynamic page height gives page size mode
                // 0, else 1. Text or table as image gives mode 2, else 1.
                _listLabelInstance.ExportOptions.Add(LlExportOption.ExportOptionHtmlPageSizeMode, HTMLEinstellungen.DynamischeSeitenhoehe ? "0" : "1");
                _listLabelInstance.ExportOptions.Add(LlExportOption.ExportOptionHtmlDrawPageBorders, HTMLEinstellungen.LayoutZurSeitenbreite ? "1" : "0");
                _listLabelInstance.ExportOptions.Add(LlExportOption.ExportOptionHtmlBackgroundMode, HTMLEinstellungen.TextAlsBild ? "2" : "1");
                _listLabelInstance.ExportOptions.Add(LlExportOption.ExportOptionHtmlCellBackgroundMode, HTMLEinstellungen.TabelleAlsBild ? "2" : "1");
            }
            if (PDFEinstellungen != null) {
                // The PDF/A flag becomes "1" or "0" for the ISO standard option.
                _listLabelInstance.ExportOptions.Add(LlExportOption.ExportOptionPdfIsoStandard, PDFEinstellungen.PDFA ? "1" : "0");
            }
			_listLabelInstance.Export(new ExportConfiguration(FileTypesHelper.GetExportTarget(exportTyp), dateiname, _listLabelInstance.AutoProjectFile));

        }

		public void exportStructure(string cTargetPath)
		{
			// Sets the print variables first, so the Ausgabe.* names (and, with
			// FixMissingVariables, the project's used names) appear in the variable list written
			// below.
			SetupVariablesDruck();
			Directory.CreateDirectory(cTargetPath);
			// Only earlier dumps with the LLNEU_ prefix are deleted; other files in the folder
			// stay.
			foreach (var cFile in Directory.GetFiles(cTargetPath, "LLNEU_*.csv")) {
				File.Delete(cFile);
			}
			// List projects dump every table plus the relations, label projects only the
			// data-member table. Any other project type throws NotImplementedException.
			switch (_listLabelInstance.AutoProjectType) {
				case LlProject.List:
					foreach (ITable oTable in DataProvider.Tables) {
						// One line per column, sorted by name, holding name, data type and
						// description flattened to one line, e.g. Nummer,System.String,text.
						File.WriteAllLines(Path.Combine(cTargetPath, string.Format("LLNEU_Table_{0}.csv", oTable.TableName)),
							oTable.SchemaRow.Columns.OrderBy(oColumn => oColumn.ColumnName).Select(oColumn => (oColumn.ColumnName + "," + oColumn.DataType + "," + TrimHelpText(((cylatroTableColumn)oColumn).PropertyDescriptor.Description))));
					}
					// Each relation becomes name,parent2child, so relation R from table A to table
					// B is written as R,A2B.
					File.WriteAllLines(Path.Combine(cTargetPath, "LLNEU_Relations.csv"), DataProvider.Relations.OrderBy(oRelation => oRelation.RelationName).Select(oRelation => (oRelation.RelationName + "," + oRelation.ParentTableName + "2" + oRelation.ChildTableName)));
					break;

				case LlProject.Label:
					// DataMember was set to the provider's root table name by the DataProvider
					// setter.
					ITable oTable2 = DataProvider.GetTable(_listLabelInstance.DataMember);
					File.WriteAllLines(Path.Combine(cTargetPath, string.Format("LLNEU_Table_{0}.csv", oTable2.TableName)),
						oTable2.SchemaRow.Columns.OrderBy(oColumn => oColumn.ColumnName).Select(oColumn => (oColumn.ColumnName + "," + oColumn.DataType + "," + TrimHelpText(((cylatroTableColumn)oColumn).PropertyDescriptor.Description))));
					break;

				default:
					throw new NotImplementedException();
			}
			// Variable names are de-duplicated and sorted before help texts are looked up through
			// the provider's columns.
			File.WriteAllLines(Path.Combine(cTargetPath,"LLNEU_Variables.csv"),
				_listLabelInstance.Variables.Cast<Variable>().Select(oVariable => oVariable.Name).Distinct().OrderBy(cName => cName).Select(cName => cName + "," + TrimHelpText(GetHelpText(_listLabelInstance, cName))));
			// When master data is fields, those columns are not in the variable list. The columns
			// of Tables[0] are therefore appended as DataMember.Column lines to the same file.
			if (_listLabelInstance.AutoMasterMode == LlAutoMasterMode.AsFields) {
				File.AppendAllLines(Path.Combine(cTargetPath, "LLNEU_Variables.csv"),
					DataProvider.Tables[0].SchemaRow.Columns.Select(oColumn => _listLabelInstance.DataMember + "." + oColumn.ColumnName).Distinct().OrderBy(cName => cName).Select(cName => cName + "," + TrimHelpText(GetHelpText(_listLabelInstance, cName))));
			}
		}

		private static string TrimHelpText(string cHelpText)
		{
			// A missing description becomes an empty CSV cell.
			if (cHelpText == null) {
				return string.Empty;
			}
			// Line breaks become spaces so each entry stays on one CSV line.
			return cHelpText.Replace(Environment.NewLine, " ").Trim();
		}

		#endregion

		#region Private Methods
		/// <summary>
		/// Runs action against a temporary copy of the project file that carries the given printer,
		/// so the saved project keeps its own printer. For example, C:\p\Rechnung.lst is copied to
		/// C:\p\Rechnung_tmp.lst, overwriting any earlier copy.
		/// </summary>
		private void AssignDrucker(string cDruckerName, Action action)
		{
			if (string.IsNullOrEmpty(cDruckerName)) {
				action();
			} else {
				string cFileOriginal = _listLabelInstance.AutoProjectFile;
				string cPath = Path.GetDirectoryName(_listLabelInstance.AutoProjectFile) ?? string.Empty;
				string cName = Path.GetFileNameWithoutExtension(_listLabelInstance.AutoProjectFile) ?? string.Empty;
				string cExtension = Path.GetExtension(_listLabelInstance.AutoProjectFile) ?? string.Empty;
				string cFileTmp = Path.Combine(cPath, cName + "_tmp" + cExtension);

				try {
					File.Copy(_listLabelInstance.AutoProjectFile, cFileTmp, true);
					_listLabelInstance.AutoProjectFile = cFileTmp;
					// Writes the printer into the copy's default printer slot in page-size mode.
					_listLabelInstance.Core.LlSetPrinterInPrinterFile(_listLabelInstance.AutoProjectType, _listLabelInstance.AutoProjectFile, LlPrinterIndex.LL_PRINTERINDEX_DEFAULT, cDruckerName, LlSetPrinterInPrinterFileModes.SPIPFModePagesize);
					action();
				} finally {
					_listLabelInstance.AutoProjectFile = cFileOriginal;
					PathHelper.LoescheDatei(cFileTmp);
				}
			}
		}
		/// <summary>
		/// Compares values from an older source (a variables dictionary and a DataSet) with the
		/// values this engine supplies, translating names through the mapping file. Every mismatch
		/// is collected, and all of them are thrown together as one AggregateException; nothing is
		/// thrown when all values match.
		/// </summary>
		public void checkCompatibility(string cMappingFile, Dictionary<string, object> oVariables_dict, DataSet oDataSet, List<string> cBlacklist_list)
		{
			Mapping.Mapping mapping = new Mapping.Mapping(cMappingFile);
			// Holds the engine's variables plus the first root row's columns, keyed as
			// RootTable.Column.
			var variables = GetVariables();
			string cRootTableName = _listLabelInstance.DataMember;
			List<Exception> exceptions = new List<Exception>();
            // Sorted by key so the collected messages come out in a stable order.
            foreach (var v1 in oVariables_dict.OrderBy(oVariable => oVariable.Key))
            {
                // Blacklisted names and names ending in .Bild, in any case, are not compared.
                if (cBlacklist_list.Contains(v1.Key)) { continue; }
                if (v1.Key.EndsWith(".Bild", StringComparison.CurrentCultureIgnoreCase)) { continue; }
                // A variable without a mapping entry is reported and skipped.
                string v2Key;
                try {
                    v2Key = mapping.Variables[v1.Key];
                } catch (KeyNotFoundException) {
                    exceptions.Add(new Exception(string.Format("Variable [{0}] hat kein Mapping", v1.Key)));
                    continue;
                }
                // Targets const and formula, and names under Ausgabe. or Vorgabe., are not
                // compared.
                if (v2Key == "const") { continue; }
                if (v2Key == "formula") { continue; }
                if (v2Key.StartsWith("Ausgabe.")) { continue; }
                if (v2Key.StartsWith("Vorgabe.")) { continue; }
                if (!variables.ContainsKey(v2Key)) {
					exceptions.Add(new Exception(string.Format("Variable [{0} => {1}] fehlt!", v1.Key, v2Key)));
					continue;
				}
				var v2Value = variables[v2Key];
				string cReason;
				if (CompareValues(v1.Value, v2Value, out cReason)) { continue; }
				exceptions.Add(new Exception(string.Format("Variable [{0} => {1}] {2}", v1.Key, v2Key, cReason)));
            }

            if (DataProvider.IsListProject) {
				// Each default relation pairs an old table name with a relation name. The new rows
				// are the children of the first root row over that relation.
				foreach (KeyValuePair<string, string> row in mapping.DefaultRelations) {
					string cTable1 = row.Key;
					string cRelation = row.Value;
					DataTable oData1 = oDataSet.Tables[cTable1];
					// First() throws InvalidOperationException when the root table has no rows.
					ITableRow oTableRow2 = DataProvider.RootTable.Rows.First();
					cylatroTable oData2 = (cylatroTable) oTableRow2.GetChildTable(DataProvider.GetRelation(cRelation));

					Trace.WriteLine(string.Format("Relation: {0}, Tabelle-Alt: {1}", "default", cTable1));
                    Trace.WriteLine(string.Join(",", oData1.Columns.Cast<DataColumn>().Select((DataColumn oColumn) => oColumn.ColumnName)));
					cylatroTableRow[] oRows2 = oData2.Rows.Cast<cylatroTableRow>().ToArray();
					// A row-count mismatch is reported, and the comparison then covers only the
					// rows both sides have.
					if (oRows2.Length != oData1.Rows.Count) {
						exceptions.Add(new Exception(string.Format("Relation: {2} Anzahl der Datensätze unterschiedlich: ALT: {0}, NEU: {1}", oData1.Rows.Count, oRows2.Length, cTable1)));
					}
					int nIndex = 0;
					foreach (DataRow oRow1 in oData1.Rows) {
                        if (oRows2.Length > nIndex)
                        {
							cylatroTableRow oRow2 = oRows2[nIndex];
							// Incremented before any message uses it, so record numbers in the
							// reports start at 1.
							nIndex++;
							foreach (DataColumn oColumn1 in oData1.Columns) {
								// Bild columns and blacklisted Table.Column names are skipped, as
								// variables are above.
								if (oColumn1.ColumnName.Equals("Bild", StringComparison.CurrentCultureIgnoreCase)) { continue; }
								if (cBlacklist_list.Contains(cTable1 + "." + oColumn1.ColumnName)) { continue; }

								object oContent1 = oRow1[oColumn1];
                                string key;
                                // A missing field mapping is reported and skipped here, as in the
                                // label branch below.
                                try {
                                    // Field mappings are looked up first by old table name, then
                                    // by old column name.
                                    key = mapping.Fields[cTable1][oColumn1.ColumnName];
                                } catch (KeyNotFoundException) {
                                    exceptions.Add(new Exception(string.Format("Feld [{0}] hat kein Mapping", cTable1 + "." + oColumn1.ColumnName)));
                                    continue;
                                }
								if (key == "const") { continue; }
								if (key == "formula") { continue; }
								// A mapped column that the new row lacks compares as null.
								cylatroTableColumn oColumn2 = oRow2.GetColumn(key);
								object oContent2 = oColumn2 == null ? null : oColumn2.Content;

								string cReason2;
								if (!CompareValues(oContent1, oContent2, out cReason2)) {
									exceptions.Add(new Exception(string.Format("Feld [{0}->{1}] in Datensatz #{2}: {3} ", cTable1 + "." + oColumn1.ColumnName, cRelation + "." + key, nIndex, cReason2)));
								}
							}
						}
					}
				}

			} else {
				// Label projects compare the first old table with the root table, row by row, in
				// order.
				DataTable oData1 = oDataSet.Tables[0];
				string cTable1 = oDataSet.Tables[0].TableName;
				cylatroTable oData2 = DataProvider.RootTable;

				Trace.WriteLine(string.Format("Relation: {0}, Tabelle-Alt: {1}", "ETIKETT", "ETIKETT"));
				Trace.WriteLine(string.Join(",", oData1.Columns.Cast<DataColumn>().Select((DataColumn oColumn) => oColumn.ColumnName)));
				cylatroTableRow[] oRows2 = oData2.Rows.Cast<cylatroTableRow>().ToArray();
				if (oRows2.Length != oData1.Rows.Count) {
					exceptions.Add(new Exception(string.Format("Relation: {2} Anzahl der Datensätze unterschiedlich: ALT: {0}, NEU: {1}", oData1.Rows.Count, oRows2.Length, cTable1)));
				}
				int nIndex = 0;
				foreach (DataRow oRow1 in oData1.Rows) {
					if (oRows2.Length > nIndex)
					{
						cylatroTableRow oRow2 = oRows2[nIndex];
						nIndex++;
						foreach (DataColumn oColumn1 in oData1.Columns) {
							if (oColumn1.ColumnName.Equals("Bild", StringComparison.CurrentCultureIgnoreCase)) { continue; }
							if (cBlacklist_list.Contains(cTable1 + "." + oColumn1.ColumnName)) { continue; }

							object oContent1 = oRow1[oColumn1];
							string key;
							try {
								key = mapping.Fields[cTable1][oColumn1.ColumnName];
							} catch (KeyNotFoundException) {
								exceptions.Add(new Exception(string.Format("Feld [{0}] hat kein Mapping", cTable1 + "." + oColumn1.ColumnName)));
								continue;
							}
							if (key == "const") { continue; }
							if (key == "formula") { continue; }
							cylatroTableColumn oColumn2 = oRow2.GetColumn(key);
							object oContent2 = oColumn2 == null ? null : oColumn2.Content;

							string cReason2;
							if (!CompareValues(oContent1, oContent2, out cReason2)) {
								// New-side names use the root table name, where the list branch
								// uses the relation name.
								exceptions.Add(new Exception(string.Format("Feld [{0}->{1}] in Datensatz #{2}: {3} ", cTable1 + "." + oColumn1.ColumnName, cRootTableName + "." + key, nIndex, cReason2)));
							}
						}
					}
				}
			}

			// Thrown only after every variable and row has been checked, so one call reports all
			// problems.
			if (exceptions.Count > 0) {
				throw new AggregateException(exceptions);
			}
		}

		/// <summary>
		/// All integer and floating types count as numeric. Single is numeric but not fractional,
		/// so CompareValues compares floats as rounded integers.
		/// </summary>
		private static bool IsNumeric(Type type)
		{
			if (type == null) { return false; }
			switch (Type.GetTypeCode(type)) {
				case TypeCode.SByte:
				case TypeCode.Byte:
				case TypeCode.Int16:
				case TypeCode.UInt16:
				case TypeCode.Int32:
				case TypeCode.UInt32:
				case TypeCode.Int64:
				case TypeCode.UInt64:
				case TypeCode.Single:
				case TypeCode.Double:
				case TypeCode.Decimal:
					return true;
				default:
					return false;
			}
		}
		/// <summary>
		/// Only Double and Decimal count as fractional; both are compared to two decimals in
		/// CompareValues.
		/// </summary>
		private static bool IsFractional(System.Type type)
		{
			if (type == null) { return false; }
			switch (Type.GetTypeCode(type)) {
				case TypeCode.Double:
				case TypeCode.Decimal:
					return true;
				default:
					return false;
			}
		}

		/// <summary>
		/// A single hasher shared by all instances.
		/// </summary>
		private static readonly SHA1 sha1 = new SHA1Managed();


		/// <summary>
		/// A missing file yields an empty sequence instead of throwing, which design relies on for
		/// new projects.
		/// </summary>
		private static IEnumerable<byte> CalcSha1Sum(string fileName)
		{
			if (!File.Exists(fileName)) {
				return new byte[0];
			}
			var bytes = File.ReadAllBytes(fileName);
			return sha1.ComputeHash(bytes);
		}

		/// <summary>
		/// Reads the names listed in the project file's [UsedIdentifiers] section; an empty array
		/// when there is none.
		/// </summary>
		private static string[] GetUsedVariables(byte[] bContent_arr)
		{
			// Decoded as UTF-16 and split on CR. Each piece keeps the LF that followed it, which
			// Trim removes.
			var lines = Encoding.Unicode.GetString(bContent_arr).Split('\r');
			var trimmed = lines.Select(oLine => oLine.Trim()).ToArray();
			for (int nIndex = 0; nIndex < trimmed.Length; nIndex++) {
				if (trimmed[nIndex] == "[UsedIdentifiers]") {
					// Looks at most nine lines past the header. For example,
					// Variables=Kunde.Name;Datum yields Kunde.Name and Datum.
					for (int nIndex2 = 1; nIndex2 < 10 && nIndex + nIndex2 < trimmed.Length; nIndex2++) {
						if (trimmed[nIndex + nIndex2].StartsWith("Variables=")) {
							return trimmed[nIndex + nIndex2].Replace("Variables=", "").Split(';');
						}
					}
				}
			}
			return new string[0];
		}

		private Dictionary<string, object> GetVariables()
		{
			// ToDictionary throws ArgumentException on duplicate names, and Add below throws when
			// a column key collides with a variable.
			var oVariables_dict = _listLabelInstance.Variables.Cast<Variable>().ToDictionary(foo => foo.Name, foo => foo.Value);

            cylatroDataProvider dataProvider = (cylatroDataProvider)_listLabelInstance.DataSource;
            cylatroTable rootTable = dataProvider.RootTable;
			// Only the first root row supplies values; First() throws when the root table is
			// empty.
			cylatroTableRow rootTableRow = (cylatroTableRow) rootTable.Rows.First();
			foreach (cylatroTableColumn oColumn in rootTableRow.Columns.Cast<cylatroTableColumn>()) {
				// Dates become short date strings in the current culture. Dates not later than
				// dtBeginDerZeit become an empty string.
				if (oColumn.DataType == typeof(DateTime)) {
					DateTime value = (DateTime)oColumn.Content;
					oVariables_dict.Add(dataProvider.RootTableName + "." + oColumn.ColumnName, value > cylatroTableColumn.dtBeginDerZeit ? value.ToShortDateString() : "");
				} else {
					oVariables_dict.Add(dataProvider.RootTableName + "." + oColumn.ColumnName, oColumn.Content);
				}
			}

			return oVariables_dict;
		}

		/// <summary>
		/// Normalises every line-ending form to CRLF, e.g. "a\rb\nc" becomes "a\r\nb\r\nc".
		/// </summary>
		private static string FixNewLines(string cContent)
		{
			return cContent.Replace("\r\n", "\n").Replace("\r", "\n").Replace("\n", "\r\n");
		}

		/// <summary>
		/// Decides whether an old value and a new value count as equal, and leaves reason empty on
		/// success. The steps are: equality, null, line-ending-insensitive strings, DBNull against
		/// an empty string or zero, decimals to two places, then integers after rounding.
		/// </summary>
		private bool CompareValues(object first, object second, out string reason)
		{
			reason = string.Empty;
			if (first == second) { return true; }
			// Catches boxed values of equal type and content, and DBNull on both sides.
			if (Equals(first, second)) { return true; }
			if (first == null) {
				// Only second can be non-null here, because two nulls returned true above.
				reason = string.Format("Ungleich: NULL != \"{0}\"[{1}]", second, second.GetType());
				return false;
			}
			if (second == null) {
				reason = string.Format("Ungleich: \"{0}\"[{1}] != NULL", first, first.GetType());
				return false;
			}
			var first_str = first as string;
			var second_str = second as string;
			// Strings that differ only in line endings are equal, e.g. "a\r\nb" and "a\nb".
			if (first_str != null && second_str != null) {
				if (string.Equals(FixNewLines(first_str), FixNewLines(second_str))) {
					return true;
				}
			}
			reason = string.Format("Ungleich: \"{0}\"[{1}] != \"{2}\"[{3}]", first, first.GetType(), second, second.GetType());
			// From here reason holds the generic mismatch text. Same-type values that failed
			// Equals never match.
			if (first.GetType() == second.GetType()) { return false; }
			// DBNull matches an empty string, an integer 0, or a double or decimal within 0.00001
			// of zero.
			if (first is DBNull) {
				if (second is string && string.IsNullOrEmpty((string)second)) {
					return true;
				}
				if (IsNumeric(second.GetType()) && !IsFractional(second.GetType()) && Convert.ToInt64(second) == 0) {
					return true;
				}
				if (IsFractional(second.GetType()) && Math.Abs(Convert.ToDouble(second) - 0) < 0.00001) {
					return true;
				}
			}
			if (IsFractional(first.GetType()) && IsFractional(second.GetType())) {
				// Both are formatted with two decimals, so 1.004 and 1.0 both give 1.00 and match.
				if (!string.Equals(string.Format("{0:F2}", Convert.ToDouble(first)), string.Format("{0:F2}", Convert.ToDouble(second)))) {
					return false;
				}
				reason = string.Empty;
				return true;
			}
			if (IsNumeric(first.GetType()) && IsNumeric(second.GetType())) {
				// Convert.ToInt64 rounds to the nearest even number, so decimal 2.4 against int 2
				// matches, and 2.5 also becomes 2.
				if (Convert.ToInt64(first) != Convert.ToInt64(second)) {
					return false;
				}
				reason = string.Empty;
				return true;
			}
			// Differing types that no rule above covers are reported as a type mismatch.
			reason = string.Format("Ungleiche Typen: \"{0}\"[{1}] != \"{2}\"[{3}]", first, first.GetType(), second, second.GetType());
			return false;
		}

		/// <summary>
		/// The device type is the export format string, and the fax fields are cleared.
		/// </summary>
		private void SetupVariablesExport(string exportMode)
		{
			_listLabelInstance.Variables[VARNAME_DEVICETYPE] = exportMode;
			_listLabelInstance.Variables[VARNAME_FAXNUMMER] = string.Empty;
			_listLabelInstance.Variables[VARNAME_FAXRECIPIENT] = string.Empty;
			_listLabelInstance.Variables[VARNAME_ISTFAX] = false;
			SetupVariables_FixMissing();
		}

		/// <summary>
		/// Used for design, print, preview and exportStructure, so the project always sees DRUCK
		/// outside export and fax.
		/// </summary>
		private void SetupVariablesDruck()
		{
			_listLabelInstance.Variables[VARNAME_DEVICETYPE] = "DRUCK";
			_listLabelInstance.Variables[VARNAME_FAXNUMMER] = string.Empty;
			_listLabelInstance.Variables[VARNAME_FAXRECIPIENT] = string.Empty;
			_listLabelInstance.Variables[VARNAME_ISTFAX] = false;
			SetupVariables_FixMissing();
		}

		/// <summary>
		/// The only setup that fills the fax number and recipient and sets IstFax to true.
		/// </summary>
		private void SetupVariablesFax(string cFaxNummer, string cFaxEmpfaenger)
		{
			_listLabelInstance.Variables[VARNAME_DEVICETYPE] = "FAX";
			_listLabelInstance.Variables[VARNAME_FAXNUMMER] = cFaxNummer;
			_listLabelInstance.Variables[VARNAME_ISTFAX] = true;
			_listLabelInstance.Variables[VARNAME_FAXRECIPIENT] = cFaxEmpfaenger;
			SetupVariables_FixMissing();
		}

		/// <summary>
		/// When enabled, every variable the project uses but the engine does not define is added
		/// with an empty value. A project file that does not exist yet is skipped.
		/// </summary>
		private void SetupVariables_FixMissing()
		{
			if (!FixMissingVariables || !File.Exists(ProjectFile)) { return; }
			var bContent_arr = File.ReadAllBytes(ProjectFile);
			var aVars_arr = GetUsedVariables(bContent_arr);
			// Runs after the Ausgabe.* variables are set, so those already exist and are never
			// overwritten here.
			foreach (string cUsedVariable in aVars_arr.Where(cUsedVariable => !_listLabelInstance.Variables.Contains(cUsedVariable))) {
				_listLabelInstance.Variables.Add(cUsedVariable, "");
			}
		}

		/// <summary>
		/// Raised by the engine when printing starts. Uses whatever print, preview, fax or export
		/// stored just before.
		/// </summary>
		private void OnDefinePrintOptions(object sender, EventArgs eventArgs)
		{
			_listLabelInstance.Core.LlPrintSetOption(LlPrintOption.Copies, AnzahlKopien);
			_listLabelInstance.Core.LlPrintSetOption(LlPrintOption.Offset, EtikettStartPosition);
		}

		private void OnVariableHelpText(object sender, VariableHelpTextEventArgs variableHelpTextEventArgs)
		{
			var cDescription = GetHelpText((ListLabel) sender, variableHelpTextEventArgs.Name);
			// The description, or a fixed German placeholder when the column has none.
			variableHelpTextEventArgs.HelpText = string.IsNullOrEmpty(cDescription) ? "Es ist keine Beschreibung verfügbar" : cDescription;
		}

		/// <summary>
		/// Resolves a variable or field name to its provider column and returns that column's
		/// description, or an empty string.
		/// </summary>
		private static string GetHelpText(ListLabel ll, string cName)
		{
			var cDescription = string.Empty;
			cylatroDataProvider dataProvider = (cylatroDataProvider) ll.DataSource;
			var oColumn = dataProvider.GetColumn(cName);
			if (oColumn != null) {
				cDescription = oColumn.PropertyDescriptor.Description;
			}
			return cDescription ?? string.Empty;
		}

		/// <summary>
		/// Removes every character that Windows forbids in file names, e.g. "a:b?.pdf" becomes
		/// "ab.pdf".
		/// </summary>
		private static string StripInvalidFilenameCharacters(string cFilename)
		{
			var invalid = Path.GetInvalidFileNameChars();
			string invalidReStr = Regex.Escape(new string(invalid));
			return Regex.Replace(cFilename, "[" + invalidReStr + "]", "");
		}


		/// <summary>
		/// Rewrites the saved project so paths given relative to the project folder stay correct
		/// wherever they point.
		/// </summary>
		private void FixRelativePaths()
		{
			try {
				string oContent = File.ReadAllText(ProjectFile, Encoding.Unicode);
				string cProjectPath = Path.GetFullPath(Path.GetDirectoryName(ProjectFile) ?? string.Empty);
				// Matches ProjectPath$() + "relative path" with any spaces around the plus sign,
				// capturing the quoted path.
				oContent = Regex.Replace(oContent, "ProjectPath\\$\\(\\) *\\+ *\"([^\"]+)\"", (Match match) =>
				{
					var cOriginalRelPath = match.Groups[1].Value;
					var cOriginalAbsPath = Path.GetFullPath(Path.Combine(cProjectPath, cOriginalRelPath));
					var cDirectory = Path.GetDirectoryName(cOriginalAbsPath);
					var cResult = string.Format(@"""{0}""", cOriginalAbsPath);
					// With the project in C:\p, "..\img\logo.png" becomes the absolute
					// "C:\img\logo.png", while ".\logo.png" stays relative as ProjectPath$() +
					// "logo.png".
					if (string.Equals(cDirectory, cProjectPath)) {
						// The inserted text holds the file name directly after the quote.
						cResult = string.Format(@"ProjectPath$() + ""{0}""", Path.GetFileName(cOriginalAbsPath));
					}
					
					Trace.WriteLine(string.Format(@"[FixRelativePaths] {0} => {1}", cOriginalRelPath, cResult));
					return cResult;
				});

				// ReSharper disable once StringLiteralTypo
				File.WriteAllText(ProjectFile, oContent, Encoding.Unicode);
			} catch (Exception ex) {
				// Any read, regex or write error is only traced, so design still returns its hash
				// comparison.
				Trace.WriteLine(string.Format("Fehler bei FixRelativePaths: {0}", ex.Message));
			}
		}
		#endregion
    }
}
