/*
 * Wraps a ListLabel instance behind IListLabelEngine, configuring it once in the constructor and
 * exposing design, print, preview, fax, export and schema-dump operations. Setting PrintObject
 * builds a cylatroDataProvider, and the DataProvider setter pushes it into ListLabel together with
 * the root table, the project type and the master mode. Each output operation first stores copies
 * and label offset in fields, then fills the four output variables, then optionally adds variables
 * listed in the project file, and only then calls ListLabel. During printing, the
 * DefinePrintOptions handler reads the stored copies and offset back. User aborts raised by
 * ListLabel are swallowed by Design, Print, Preview, Fax and Export.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;
using evrilix.ListLabel22;
using evrilix.ListLabel22.DataProviders;
using JalteVan.DataProvider;
using lanvaFen;
using log4net;

namespace JalteVan.LL
{
	public class ListLabelEngine : IListLabelEngine
	{
		/// <summary>
		/// Logger used by RemoveDesignPathsFromProject to report a failed path rewrite as a
		/// warning.
		/// </summary>
		private static ILog sProtokoll = LogManager.GetLogger(typeof(ListLabelEngine));

		private cylatroDataProvider fDataProvider;
		private object fPrintObject;
		/// <summary>
		/// Kept separately so the flag survives replacement of the data provider; the DataProvider
		/// setter copies it into each new provider.
		/// </summary>
		private bool fSkipImages;
		/// <summary>
		/// Copies and label offset are stored here by each output method and read back later by
		/// Hier_DefinePrintOptions.
		/// </summary>
		private int fAnzahlKopien;
		private int fEtikettStartPosition;
		private Func<SqlConnection> fConnectionFactory;
		private bool fFixMissingVariables;

		private const string cDesignerTitle = "CYLATRO Wawi - Formulardesigner";
		private const string iFormularFeldDeviceType = "Ausgabe.DeviceType";
		private const string iFormularDialogFaxnummer = "Ausgabe.FaxSendung.Faxnummer";
		private const string iFormularDialogFaxempfänger = "Ausgabe.FaxSendung.Empfänger";
		private const string iFormularDialogFaxNoDo = "Ausgabe.FaxSendung.IstFax";
		/// <summary>
		/// One SHA-1 instance shared by all engines, used only to compare project file contents
		/// before and after designing.
		/// </summary>
		private static SHA1 _mSha1 = new SHA1Managed();

		private readonly DesignerFunctions _designerFunctions;

		internal readonly ListLabel _listLabelInstance;

		/// <summary>
		/// Proxy over the same ListLabel instance, returned by the Variables property.
		/// </summary>
		private readonly PrintEngineVariablesProxy _variables;

		public ListLabelEngine()
		{
			// Project-selection and print-option dialogs are suppressed, and coordinates are in
			// hundredths of a millimetre.
			_listLabelInstance = new ListLabel
			{
				LicensingInfo = "<LICENSING_INFO>",
				AutoShowSelectFile = false,
				AutoShowPrintOptions = false,
				AutoDestination = LlPrintMode.Normal,
				SortVariables = true,
				Unit = LlUnits.Millimeter_1_100,
				AddVarsToFields = true,
				VarsCaseSensitive = true,
				XlatVarNames = true,
				ConvertCRLF = true,
				CompressStorage = true, // compress .ll files
				CreateInfo = false, // write no .lli file
				AutoBoxType = LlBoxType.None,
				NewDataBindingMode = false // Use old databinding mode to allow non-ascii table names and the like.
			};

			// Grouping, ungrouping and expressions are enabled through the core API, which the
			// wrapper properties above do not cover.
			this._listLabelInstance.Core.LlSetOption(LlOption.AllowUngroup, 1);
			this._listLabelInstance.Core.LlSetOption(LlOption.AllowGroup, 1);
			this._listLabelInstance.Core.LlSetOption(LlOption.AllowExpression, 1);
			// no lock toolboxes
			this._listLabelInstance.DesignerWorkspace.ProhibitedActions.Add(LlDesignerAction.DisableLockToolboxes);
			// no unlock toolboxes
			this._listLabelInstance.DesignerWorkspace.ProhibitedActions.Add(LlDesignerAction.DisableUnlockToolboxes);

			// no quick window
			this._listLabelInstance.DesignerWorkspace.ProhibitedActions.Add(LlDesignerAction.UncheckQuickWindow);

			// no new menus
			this._listLabelInstance.DesignerWorkspace.ProhibitedActions.Add(LlDesignerAction.ToolQuickMenuNew);

			// no field boundaries
			this._listLabelInstance.DesignerWorkspace.ProhibitedActions.Add(LlDesignerAction.DisplayShowFieldBoundaries);

			// DefinePrintOptions pushes the stored copies and offset into each print job;
			// VariableHelpText supplies column descriptions in the designer.
			this._listLabelInstance.DefinePrintOptions += Hier_DefinePrintOptions;
			this._listLabelInstance.VariableHelpText += Hier_VariableHelpText;

			this._designerFunctions = new DesignerFunctions(this);

			this._variables = new PrintEngineVariablesProxy(_listLabelInstance);
			// Until a caller sets a factory, the default one yields a null connection.
			this.fConnectionFactory = () => null;
			this.DesignerTitle = cDesignerTitle;
			this.AnzahlKopien = 1;
			this.Debug = false;
			this.DebugFileName = null;
		}

		private int AnzahlKopien
		{
			get { return this.fAnzahlKopien; }
			set { this.fAnzahlKopien = value; }
		}

		private int EtikettStartPosition
		{
			get { return this.fEtikettStartPosition; }
			set { this.fEtikettStartPosition = value; }
		}

		private cylatroDataProvider DataProvider
		{
			get { return fDataProvider; }
			set
			{
				// A reference check avoids rebinding ListLabel when the same provider is assigned
				// again. A new provider receives the current skip-images flag. List providers make
				// ListLabel a list project with master data as fields; any other provider gives a
				// label project with master data as variables.
				if (fDataProvider == value)
					return;

				fDataProvider = value;
				fDataProvider.SkipImages = fSkipImages;

				this._listLabelInstance.DataSource = value;
				this._listLabelInstance.DataMember = value == null ? null : value.RootTableName;
				this._listLabelInstance.AutoProjectType = value != null && value.IsListProject ? LlProject.List : LlProject.Label;
				this._listLabelInstance.AutoMasterMode = value != null && value.IsListProject ? LlAutoMasterMode.AsFields : LlAutoMasterMode.AsVariables;
			}
		}

		public bool SkipImages
		{
			get { return this.fSkipImages; }
			set
			{
				this.fSkipImages = value;

				// Forwarded at once only when a provider exists; otherwise the DataProvider setter
				// applies the stored value later.
				if (this.DataProvider != null)
					this.DataProvider.SkipImages = value;
			}
		}

		public string DesignerTitle
		{
			get { return this._listLabelInstance.AutoDialogTitle; }
			set { this._listLabelInstance.AutoDialogTitle = value; }
		}

		public bool Debug
		{
			// Reports true when any debug flag is set; enabling it also logs to the file named by
			// DebugFileName.
			get { return _listLabelInstance.Debug != 0; }
			set
			{
				if (value)
					_listLabelInstance.Debug = LlDebug.Enabled | LlDebug.LogToFile;
				else
					_listLabelInstance.Debug = LlDebug.None;
			}
		}

		public string DebugFileName
		{
			get { return _listLabelInstance.DebugLogFilePath; }
			set { _listLabelInstance.DebugLogFilePath = value; }
		}

		public Func<SqlConnection> ConnectionFactory
		{
			get { return this.fConnectionFactory; }
			set { this.fConnectionFactory = value; }
		}
		
		public bool FixMissingVariables
		{
			get { return this.fFixMissingVariables; }
			set { this.fFixMissingVariables = value; }
		}

		public object PrintObject
		{
			get { return this.fPrintObject; }
			set
			{
				// Assigning the same object again keeps the existing provider, while any different
				// object gets a freshly built provider.
				if (this.fPrintObject == value)
					return;

				this.fPrintObject = value;
				this.DataProvider = new cylatroDataProvider(value);
			}
		}

		public IPrintEngineVariables Variables
		{
			get { return this._variables; }
		}

		public string ProjectFile
		{
			get { return this._listLabelInstance.AutoProjectFile; }
			set { this._listLabelInstance.AutoProjectFile = value; }
		}

		/// <summary>
		/// Returns true only if the project file's bytes differ after designing. A missing file
		/// hashes to an empty sequence, so a file created in the designer compares empty against 20
		/// hash bytes and returns true. The path rewrite runs before the second hash, so its
		/// changes count as well. An abort in the designer returns false.
		/// </summary>
		public bool Design()
		{
			bool retval;
			try
			{
				IEnumerable<byte> hashVorher = getProjektDateiHashcode(this.ProjectFile);

				ExecDesignEventHandler();
				this._listLabelInstance.Design();
				RemoveDesignPathsFromProject();

				IEnumerable<byte> hashNachher = getProjektDateiHashcode(this.ProjectFile);
				retval = !hashVorher.SequenceEqual(hashNachher);
			}
			catch (LL_User_Aborted_Exception)
			{
				retval = false;
			}
			return retval;
		}

		public void Print(string device, int copies, int labelOffset)
		{
			try
			{
				// Stored before printing so that Hier_DefinePrintOptions sees these values when
				// ListLabel asks for print options.
				this.AnzahlKopien = copies;
				this.EtikettStartPosition = labelOffset;
				this.ExecDesignEventHandler();

				SetTempPrinter(device, () => _listLabelInstance.Print());
			}
			catch (LL_User_Aborted_Exception)
			{ }
		}

		public void Preview(string device = null)
		{
			try
			{
				this.AnzahlKopien = 1;
				this.EtikettStartPosition = 0;
				this.ExecDesignEventHandler();

				// Passes the project type and file explicitly so the preview mode can be chosen;
				// with a device, SetTempPrinter has already swapped AutoProjectFile to the
				// temporary copy.
				SetTempPrinter(device, () => _listLabelInstance.Print(_listLabelInstance.AutoProjectType, _listLabelInstance.AutoProjectFile, false, LlPrintMode.Preview));
			}
			catch (LL_User_Aborted_Exception)
			{ }
		}

		public string GetDebugInformation()
		{
			// Serializes whatever data source ListLabel currently holds, which the DataProvider
			// setter assigned.
			return new DataProviderSerializer().Serialize((IDataProvider)this._listLabelInstance.DataSource);
		}

		public void Fax(string device, string recipientNumber, string recipientName)
		{
			try
			{
				this.AnzahlKopien = 1;
				this.EtikettStartPosition = 0;
				ExecFaxEventHandler(recipientNumber, recipientName);

				// Unlike Print and Preview, the device goes straight to ListLabel's Print
				// overload, and no temporary project copy is made.
				if (String.IsNullOrEmpty(device))
					this._listLabelInstance.Print();
				else
					this._listLabelInstance.Print(device);
			}
			catch (LL_User_Aborted_Exception)
			{ }
		}

		public void Export(IExportSettings settings)
		{
			try
			{
				this.AnzahlKopien = 1;
				this.EtikettStartPosition = 0;
				// The export target is needed as text because it is stored in the
				// Ausgabe.DeviceType variable and in the export options.
				string exportZielAlsText = JalteVan.FileTypesHelper.GetExportTargetAsString(settings.FileType).ToString();

				var exportPath = Path.GetDirectoryName(settings.FileName);
				var exportFileName = Path.GetFileName(settings.FileName);

				ExecExportEventHandler(exportZielAlsText);

				// Cleared first so that options from an earlier export do not carry over. Flags
				// are written as "1" or "0", HTML fonts are never embedded, and PDF fonts always
				// are.
				_listLabelInstance.ExportOptions.Clear();
				_listLabelInstance.ExportOptions.Add(LlExportOption.FileName, exportFileName);
				_listLabelInstance.ExportOptions.Add(LlExportOption.Target, exportZielAlsText);
				_listLabelInstance.ExportOptions.Add(LlExportOption.Path, exportPath);

				_listLabelInstance.ExportOptions.Add(LlExportOption.HtmlEmbedFonts, "0");
				_listLabelInstance.ExportOptions.Add(LlExportOption.PdfEmbedFonts, "1");
				// HTML-Optionen
				_listLabelInstance.ExportOptions.Add((LlExportOption)LlHtmlOption.UsePagesAsOnePage,
					settings.Html.DynamischeSeitenhoehe ? "1" : "0");
				_listLabelInstance.ExportOptions.Add((LlExportOption)LlHtmlOption.AdaptPagesToWebpageWidth,
					settings.Html.LayoutZurSeitenbreite ? "1" : "0");
				_listLabelInstance.ExportOptions.Add((LlExportOption)LlHtmlOption.SaveTextAsBitmaps,
					settings.Html.TextAlsBild ? "1" : "0");
				_listLabelInstance.ExportOptions.Add((LlExportOption)LlHtmlOption.SaveTablesAsBitmaps,
					settings.Html.TabelleAlsBild ? "1" : "0");

				// PDF-Optionen
				_listLabelInstance.ExportOptions.Add((LlExportOption)LlPdfOption.ACrobat,
					settings.Pdf.PdfA ? "1" : "0");

				_listLabelInstance.Export(new ExportConfiguration(FileTypesHelper.GetExportTarget(settings.FileType),
					settings.FileName, this._listLabelInstance.AutoProjectFile));
			}
			catch (LL_User_Aborted_Exception)
			{ }
		}

		/// <summary>
		/// Writes a text description of the data schema into cTargetPath. Column lines take the
		/// form name;type;"description". Existing j*.csv files are deleted first so that tables no
		/// longer in the provider leave no files behind. The .txt files are not removed by that
		/// pattern.
		/// </summary>
		public void BuildStructure(string cTargetPath)
		{
			this.ExecDesignEventHandler();

			Directory.CreateDirectory(cTargetPath);

			// delete j<tablename>.csv
			foreach (string file in Directory.GetFiles(cTargetPath, "j*.csv"))
				File.Delete(file);

			switch (this._listLabelInstance.AutoProjectType)
			{
				case LlProject.List:
					// List projects dump every table of the provider plus the relations, one line
					// per relation as name;parent;child.
					foreach (ITable t in this.DataProvider.Tables)
					{
						string tablePath = Path.Combine(cTargetPath, String.Format("j{0}.csv", t.TableName));
						File.WriteAllLines(tablePath,
							t.SchemaRow.Columns.OrderBy(o => o.ColumnName)
								.Select(o => o.ColumnName + ";" + o.DataType + ";" +
											 QuoteDescription(((cylatroTableColumn)o).PropertyDescriptor.Description)));
					}

					string relationsPath = Path.Combine(cTargetPath, "Beziehungen.csv");
					File.WriteAllLines(relationsPath,
						this.DataProvider.Relations.OrderBy(o => o.RelationName)
							.Select(o => o.RelationName + ";" + o.ParentTableName + ";" + o.ChildTableName));

					break;

				case LlProject.Label:
					// Label projects dump only the root table named by DataMember.
					ITable rootTable = this.DataProvider.GetTable(this._listLabelInstance.DataMember);
					string rootTablePath = Path.Combine(cTargetPath,
						String.Format("j{0}.csv", rootTable.TableName));
					File.WriteAllLines(rootTablePath,
						rootTable.SchemaRow.Columns.OrderBy(o => o.ColumnName)
							.Select(o => o.ColumnName + ";" + o.DataType + ";" +
										 QuoteDescription(((cylatroTableColumn)o).PropertyDescriptor.Description)));

					break;

				default:
					// Any project type other than list or label is rejected.
					throw new NotImplementedException();
			}

			// write all variables
			string variablesPath = Path.Combine(cTargetPath, "Variablen.txt");
			// Variable names are deduplicated and sorted, and each is paired with its quoted
			// column description, or "" when there is none.
			File.WriteAllLines(variablesPath, this._listLabelInstance.Variables.Cast<Variable>().Select(o => o.Name).Distinct().OrderBy(o => o).Select(s => s + ";" + QuoteDescription(GetFieldDescription(this._listLabelInstance, s))));

			// write all fields of master table
			if (this._listLabelInstance.AutoMasterMode == LlAutoMasterMode.AsFields)
			{
				// AppendAllLines adds to an existing file instead of replacing it, so running the
				// dump again repeats these lines.
				string masterPath = Path.Combine(cTargetPath, "FormularEinstiegsfelder.txt");
				// Tables[0] is taken as the master table, and each column is written as
				// DataMember:ColumnName.
				IEnumerable<string> masterColumns = this.DataProvider.Tables[0].SchemaRow.Columns.Select(o => this._listLabelInstance.DataMember + ":" + o.ColumnName).Distinct().OrderBy(o => o);
				File.AppendAllLines(masterPath, masterColumns.Select(s => s + ";" + QuoteDescription(GetFieldDescription(this._listLabelInstance, s))));
			}
		}

		/// <summary>
		/// Produces a CSV-quoted field. Null or empty input becomes a pair of quote characters. An
		/// input of Say "hi", a newline, then x becomes "Say ""hi"" {NEWLINE} x": the newline is
		/// replaced, inner quotes are doubled, and the whole is wrapped in quotes.
		/// </summary>
		private static string QuoteDescription(string desc)
		{
			// clean up
			var dummy = string.IsNullOrEmpty(desc) ? string.Empty : desc.Replace(Environment.NewLine, " {NEWLINE} ").Trim();
			// quote
			return "\"" + dummy.Replace("\"", "\"\"") + "\"";
		}

		private static IEnumerable<byte> getProjektDateiHashcode(string projektDatei)
		{
			// A missing file yields an empty sequence, which never equals a real SHA-1 hash.
			if (!File.Exists(projektDatei))
				return new byte[0];

			byte[] dataBytes = File.ReadAllBytes(projektDatei);
			return _mSha1.ComputeHash(dataBytes);
		}

		/// <summary>
		/// Decodes the project file as UTF-16, splits it at carriage returns and trims each line,
		/// which also strips line feeds. It looks for a line exactly equal to V1.0 and checks up to
		/// the next nine lines for one starting with V__. That line is returned split at
		/// semicolons: V__A.B;C gives A.B and C. If a V1.0 window has no such line, later V1.0
		/// lines are tried; no match returns an empty array.
		/// </summary>
		private static string[] GetVariablenFromProjectFile(byte[] projectData)
		{
			string[] parts = Encoding.Unicode.GetString(projectData).Split('\r');
			string[] lines = parts.Select(o => o.Trim()).ToArray();

			for (int i = 0; i < lines.Length; i++)
			{
				if (lines[i] == "V1.0")
				{
					for (int j = 1; j < 10 && i + j < lines.Length; j++)
					{
						if (lines[i + j].StartsWith("V__"))
						{
							return lines[i + j].Replace("V__", "").Split(';');
						}
					}
				}
			}

			return new string[0];
		}

		private static string GetFieldDescription(ListLabel listLabelInstance, string columnName)
		{
			string result = string.Empty;
			// The data source is cast to cylatroDataProvider. An unknown column or a null
			// description yields an empty string.
			cylatroTableColumn column = ((cylatroDataProvider)listLabelInstance.DataSource).GetColumn(columnName);

			if (column != null)
			{
				result = column.PropertyDescriptor.Description;
			}

			return result ?? string.Empty;
		}

		/// <summary>
		/// Without a device, the action runs against the project as is. With a device, the project
		/// is copied next to itself as name.tempprinter.ext, and that copy's printer is set for all
		/// printer indices with hardware settings disabled. The action then runs against the copy,
		/// so the original file keeps its printer.
		/// </summary>
		private void SetTempPrinter(string device, Action action)
		{
			if (String.IsNullOrEmpty(device))
			{
				action();
				return;
			}

			var oldProjectFile = this._listLabelInstance.AutoProjectFile;

			var directory = Path.GetDirectoryName(this._listLabelInstance.AutoProjectFile) ?? string.Empty;
			var file = Path.GetFileNameWithoutExtension(this._listLabelInstance.AutoProjectFile) ?? string.Empty;
			var extension = Path.GetExtension(this._listLabelInstance.AutoProjectFile) ?? string.Empty;
			var newProjectPath = Path.Combine(directory, file + ".tempprinter" + extension);

			try
			{
				File.Copy(this._listLabelInstance.AutoProjectFile, newProjectPath, true);
				this._listLabelInstance.AutoProjectFile = newProjectPath;
				this._listLabelInstance.Core.LlSetPrinterInPrinterFile(this._listLabelInstance.AutoProjectType, this._listLabelInstance.AutoProjectFile, LlPrinterIndex.All, device, LlSetPrinterInPrinterFileModes.DisablePrinterHardwareSettings);

				action();
			}
			finally // cleanup
			{
				this._listLabelInstance.AutoProjectFile = oldProjectFile;

				PathHelper.LoescheDatei(newProjectPath);
			}
		}

		/// <summary>
		/// Each output mode sets the same four variables so a layout can tell how it is being
		/// output; export writes the target text and clears the fax fields.
		/// </summary>
		private void ExecExportEventHandler(string exportZielAlsText)
		{
			((ElementBaseCollection)_listLabelInstance.Variables)["Ausgabe.DeviceType"] = exportZielAlsText;

			((ElementBaseCollection)_listLabelInstance.Variables)["Ausgabe.FaxSendung.Faxnummer"] = String.Empty;
			((ElementBaseCollection)_listLabelInstance.Variables)["Ausgabe.FaxSendung.Empfänger"] = String.Empty;
			((ElementBaseCollection)_listLabelInstance.Variables)["Ausgabe.FaxSendung.IstFax"] = false;

			FixMissingVariablen();
		}

		private void ExecDesignEventHandler()
		{
			((ElementBaseCollection)_listLabelInstance.Variables)["Ausgabe.DeviceType"] = "Normaler Drucker";

			((ElementBaseCollection)_listLabelInstance.Variables)["Ausgabe.FaxSendung.Faxnummer"] = String.Empty;
			((ElementBaseCollection)_listLabelInstance.Variables)["Ausgabe.FaxSendung.Empfänger"] = String.Empty;
			((ElementBaseCollection)_listLabelInstance.Variables)["Ausgabe.FaxSendung.IstFax"] = false;

			// Runs last so that only variables still undefined get empty placeholders; the values
			// set above are never overwritten.
			FixMissingVariablen();
		}

		private void ExecFaxEventHandler(string recipientNumber, string recipientName)
		{
			((ElementBaseCollection)_listLabelInstance.Variables)["Ausgabe.DeviceType"] = "CYLATRO-Wawi PDF Converter";

			((ElementBaseCollection)_listLabelInstance.Variables)["Ausgabe.FaxSendung.Faxnummer"] = recipientNumber;
			((ElementBaseCollection)_listLabelInstance.Variables)["Ausgabe.FaxSendung.Empfänger"] = recipientName;
			((ElementBaseCollection)_listLabelInstance.Variables)["Ausgabe.FaxSendung.IstFax"] = true;

			FixMissingVariablen();
		}

		private void FixMissingVariablen()
		{
			// Acts only when enabled and the project file exists. Each name from the project's V__
			// line that ListLabel does not yet know is added with an empty string value.
			if (FixMissingVariables && File.Exists(ProjectFile))
			{
				byte[] projectData = File.ReadAllBytes(ProjectFile);
				string[] variablesFromProject = GetVariablenFromProjectFile(projectData);

				foreach (string variable in variablesFromProject.Where(o => !((ElementBaseCollection) _listLabelInstance.Variables).Contains(o)))
				{
					((ElementBaseCollection) _listLabelInstance.Variables).Add(variable, "");
				}
			}
		}

		private void Hier_DefinePrintOptions(object sender, EventArgs e)
		{
			// Copies and offset come from the last Print, Preview, Fax or Export call.
			_listLabelInstance.Core.LlPrintSetOption(LlPrintOption.Copies, this.AnzahlKopien);
			_listLabelInstance.Core.LlPrintSetOption(LlPrintOption.Offset, this.EtikettStartPosition);
		}

		private void Hier_VariableHelpText(object sender, VariableHelpTextEventArgs e)
		{
			string description = GetFieldDescription(((ListLabel)sender), e.Name);
			// Without a description, the designer shows a fixed German text.
			e.HelpText = String.IsNullOrEmpty(description) ? "Kein Kommentar verfügbar" : description;
		}

		/// <summary>
		/// Rewrites design paths in the project file, read and written as UTF-16. In multiline
		/// mode, the regex finds lines beginning with ::P:: or C::P:: followed by a lowercase drive
		/// letter and a colon. The text after the prefix is replaced, while the prefix itself
		/// stays.
		/// </summary>
		private void RemoveDesignPathsFromProject()
		{
			try
			{
				string projectText = File.ReadAllText(this.ProjectFile, Encoding.Unicode);
				string cProjectPath = Path.GetFullPath(Path.GetDirectoryName(this.ProjectFile) ?? string.Empty);

				// remove drive letter from design paths
				projectText = Regex.Replace(projectText, "(?<=^C?::P::)[a-z]:([^\r\n]*)", match =>
					{
						// The captured path is rooted, so Path.Combine returns it unchanged and
						// GetFullPath places it on the process's current drive. For a project in
						// C:\p, c:\p\logo.png becomes ::R::logo.png, and any other folder becomes
						// ::H:: plus the full path.
						string path = match.Groups[1].Value;
						string pathToFile = Path.GetFullPath(Path.Combine(cProjectPath, path));
						string pathToFileDir = Path.GetDirectoryName(pathToFile);
						string newPath = String.Format("::H::{0}", pathToFile);

						if (string.Equals(pathToFileDir, cProjectPath))
							newPath = String.Format("::R::{0}", Path.GetFileName(pathToFile));

						return newPath;
					}, RegexOptions.Multiline);

				File.WriteAllText(this.ProjectFile, projectText, Encoding.Unicode);
			}
			catch (Exception ex)
			{
				// Any failure is only logged, so Design still goes on to hash the file and return
				// its result.
				sProtokoll.WarnFormat("Cannot remove paths from project file:\r\n{0}", ex.Message);
			}
		}
	}
}
