/*
 * Runs the template management dialog: it creates the data source and the form, and routes every
 * form action to a handler here. Most handlers go through Execute, which locks the form while the
 * data source creates, deletes, imports or exports template sets, templates, building blocks and
 * attachments. Before an edit opens, a design object is fetched from the set type's
 * AusgabeElementFactory, either by browsing or as the default. The edit then goes to a
 * type-specific controller or to the layout designer. Importing and adding a template both check
 * the data for duplicates, and the user picks from the changeable ones before the import runs. One
 * database connection is created per controller and shared by the data source, the factories and
 * the mail editor.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using CYLATRO.Ausgabe;
using CYLATRO.Ausgabe.Elemente;
using CYLATRO.Ausgabe.Engines;
using CYLATRO.Ausgabe.Vorlagen;
using CYLATRO.Ausgabe.Vorlagen.Contracts;
using CYLATRO.Ausgabe.Vorlagen.Repositories;
using CYLATRO.Ausgabe.Vorlagen.Repositories.Vlg3;
using CYLATRO.Ausgabe.Vorlagensets;
using CYLATRO.Database;
using CYLATRO.Database.Ausgabe.Interfaces;
using CYLATRO.Framework.Core.Tools;
using CYLATRO.Framework.Core.Tools.Linq;
using CYLATRO.Infrastructure.Ioc;
using CYLATRO.Wawi.Contracts.Windows.MessageBox;
using talteNor.Actions;
using melveFen.Ausgabe.Vorlagenverwaltung.Anhaenge;
using melveFen.Ausgabe.Vorlagenverwaltung.Anhaenge.Forms;
using melveFen.Ausgabe.Vorlagenverwaltung.Exportieren;
using melveFen.Ausgabe.Vorlagenverwaltung.Exportieren.Forms;
using melveFen.Ausgabe.Vorlagenverwaltung.Forms;
using melveFen.Ausgabe.Vorlagenverwaltung.Forms.Data;
using melveFen.Ausgabe.Vorlagenverwaltung.Mailen;
using melveFen.Ausgabe.Vorlagenverwaltung.Mailen.Forms;
using melveFen.Ausgabe.Vorlagenverwaltung.Properties;
using melveFen.Ausgabe.Vorlagenverwaltung.Speichern;
using melveFen.Ausgabe.Vorlagenverwaltung.Speichern.Forms;
using melveFen.Ausgabe.Vorlagenverwaltung.Zugferd;
using melveFen.Ausgabe.Vorlagenverwaltung.Zugferd.Forms;
using melveFen.Classes;
using melveFen.Classes.Ausgabe;
using prireTec;
using DialogResult = CYLATRO.Wawi.Contracts.Windows.Dialog.DialogResult;
using MessageBoxIcon = CYLATRO.Wawi.Contracts.Windows.MessageBox.MessageBoxIcon;

namespace melveFen.Ausgabe.Vorlagenverwaltung
{
	/// <summary>
	/// Controller that owns the connection and the lazily built open dialog, and releases the
	/// dialog and the data source in Dispose.
	/// </summary>
	public class Vorlagenverwaltung : DialogControllerAsync<Vorlagenverwaltung, VorlagenverwaltungForm, VorlagenverwaltungDataSource>, IDisposable
	{
		/// <summary>
		/// Created along with the controller, so every handler, factory call and data source call
		/// below works on this single connection.
		/// </summary>
		private readonly IDatabaseConnection _connection = new DatabaseConnection(DB.ConnectionFactory(), true);

		private OpenFileDialog _openFileDialog;

		/// <summary>
		/// Created on first use and then reused, so InitialDirectory comes from
		/// DataSource.InitialDirectoryImport only at that point. Later changes to that property,
		/// such as the one made after an import, do not reach this instance.
		/// </summary>
		private OpenFileDialog OpenFileDialog => _openFileDialog ??= new OpenFileDialog
		                                                             {
			                                                             DefaultExt = ".vlg",
			                                                             Filter = CoreAusgabeResources.Vorlagenverwaltung_OpenFileDialog_Vorlagen___vlg_Alle_Dateien____,
			                                                             CheckFileExists = true,
			                                                             InitialDirectory = DataSource.InitialDirectoryImport,
			                                                             Title = CoreAusgabeResources.Vorlagenverwaltung_OpenFileDialog_Vorlage_importieren,
			                                                             FileName = ""
		                                                             };

		public void Dispose()
		{
			// The dialog exists only if an import was started, hence the null-conditional call.
			_openFileDialog?.Dispose();
			DataSource?.Dispose();
		}

		protected override VorlagenverwaltungDataSource CreateDatasource()
		{
			// The data source gets the controller's shared connection rather than opening one of
			// its own.
			return new VorlagenverwaltungDataSource(_connection);
		}

		protected override VorlagenverwaltungForm CreateForm()
		{
			VorlagenverwaltungForm form = new VorlagenverwaltungForm { DataSource = DataSource };

			// Both add actions share one handler, and the flag decides whether the new set is
			// created as global or single.
			form.ActionVorlagensetAddGlobal.Run += (sender, args) => OnVorlagensetAdd(sender, args, true);
			form.ActionVorlagensetAddSingle.Run += (sender, args) => OnVorlagensetAdd(sender, args, false);
			form.ActionVorlagensetAsDefault.Run += OnVorlagensetAsDefault;
			form.ActionVorlagensetDelete.Run += OnVorlagensetDelete;

			form.ActionVorlageVorlageAdd.Run += OnVorlageAdd;
			form.ActionVorlageDelete.Run += OnVorlageDelete;
			form.ActionVorlageEdit.Run += OnVorlageEdit;
			form.ActionVorlageImport.Run += OnVorlageImportieren;
			form.ActionVorlageExport.Run += OnVorlageExport;

			form.BinaerEinstellungenControl.ActionAdd.Run += OnVorlageBinaerAdd;
			form.BinaerEinstellungenControl.ActionDelete.Run += OnVorlageBinaerDelete;
			form.BinaerEinstellungenControl.ActionEdit.Run += OnVorlageBinaerEdit;

			form.BausteinEinstellungenControl.ActionAdd.Run += OnBausteinAdd;
			form.BausteinEinstellungenControl.ActionDelete.Run += OnBausteinDelete;
			form.BausteinEinstellungenControl.ActionEdit.Run += OnBausteinEdit;

			return form;
		}

		/// <summary>
		/// Disables the form and shows the wait cursor while the action runs. The finally block
		/// restores both even if the action throws, and the exception still propagates to the
		/// caller.
		/// </summary>
		private void Execute(Action action)
		{
			try
			{
				Form.UseWaitCursor = true;
				Form.Enabled = false;
				action();
			}
			finally
			{
				Form.Enabled = true;
				Form.UseWaitCursor = false;
			}
		}

		private void OnVorlagensetAdd(object sender, ActionRunEventArgs<IList<VorlagenverwaltungTreeNodeVorlagenset>> args, bool isGlobal)
		{
			// Only the first selected node counts, so an empty selection, or a null first entry,
			// does nothing.
			if (args.Element.FirstOrDefault() == null)
			{
				return;
			}

			Execute(() => DataSource.VorlagensetCreate(args.Element.FirstOrDefault()?.Vorlagensettyp, isGlobal));
		}

		private void OnVorlagensetAsDefault(object sender, ActionRunEventArgs<IList<VorlagenverwaltungVorlagenset>> args)
		{
			if (args.Element.FirstOrDefault() == null)
			{
				return;
			}

			Execute(() => DataSource.VorlagensetSetDefault(args.Element.FirstOrDefault()));
		}

		private void OnVorlagensetDelete(object sender, ActionRunEventArgs<IList<VorlagenverwaltungVorlagenset>> args)
		{
			// Deletes every selected set in one call; with nothing selected no work is done and
			// the form stays enabled.
			if (!args.Element.Any())
			{
				return;
			}

			Execute(() => DataSource.VorlagensetRemoveAll(args.Element));
		}

		private void OnVorlageDelete(object sender, ActionRunEventArgs<VorlagenverwaltungActionArgs> args)
		{
			// Removes the selected templates from their collection right away, with no
			// confirmation prompt, unlike building blocks and attachments.
			Execute(() => args.Element.Vorlagen.RemoveAll(args.Element.Elemente));
		}

		private void OnVorlageAdd(object sender, ActionRunEventArgs<VorlagenverwaltungActionAddElementArgs> args)
		{
			Execute(() =>
			        {
				        // Checks the standard template against existing data before importing. The
				        // same duplicates instance is shown in the selection dialog and then
				        // passed to the import.
				        Vlg3Duplicates duplicates = DataSource.CreateVlg3Duplicates(args.Element.Vorlage);
				        VorlagenVerwaltungVlg3DuplicateDataSource dataSource = new VorlagenVerwaltungVlg3DuplicateDataSource(duplicates);
				        // The selection dialog appears only when some duplicates can be changed.
				        // Its result is not checked, so the import below runs whether or not it
				        // was shown.
				        if (dataSource.ChangeableDuplicates.Any())
				        {
					        using VorlagenVerwaltungImportAuswahl dialog = new VorlagenVerwaltungImportAuswahl {DataSource = dataSource};
					        dialog.ShowDialog();
				        }

				        DataSource.ImportStandardVorlage(args.Element.Vorlage, args.Element.Vorlagen, duplicates, "Neue Vorlage");
			        });
		}

		private void OnVorlageEdit(object sender, ActionRunEventArgs<VorlagenverwaltungActionEditElementArgs> args)
		{
			// Each edit type picks its editor. Drucken, Etikett and Faxen all open the designer on
			// the Drucken template's UniqueId, while the other types wrap the template in their
			// own model first. An unknown type throws.
			switch (args.Element.Element)
			{
				case VorlagenverwaltungActionEditElementType.Drucken:
					Execute(() => VorlageEditLl(args.Element.Vorlage.Vorlage.Drucken.ListLabel.UniqueId,
						                            args.Element.Vorlage.Vorlagenset.Vorlagensettyp,
						                            args.Element.DesignObjectSelection,
						                            args.Element.Vorlage.Vorlage));
					break;

				case VorlagenverwaltungActionEditElementType.Etikett:
					Execute(() => VorlageEditLl(args.Element.Vorlage.Vorlage.Drucken.ListLabel.UniqueId,
						                            args.Element.Vorlage.Vorlagenset.Vorlagensettyp,
						                            args.Element.DesignObjectSelection,
						                            args.Element.Vorlage.Vorlage));
					break;

				case VorlagenverwaltungActionEditElementType.Faxen:
					Execute(() => VorlageEditLl(args.Element.Vorlage.Vorlage.Drucken.ListLabel.UniqueId,
						                            args.Element.Vorlage.Vorlagenset.Vorlagensettyp,
						                            args.Element.DesignObjectSelection,
						                            args.Element.Vorlage.Vorlage));
					break;

				case VorlagenverwaltungActionEditElementType.Speichern:
					Execute(() => VorlageEditSpeichern(new VorlagenverwaltungVorlageSpeichern(args.Element.Vorlage),
						                                   args.Element.Vorlage.Vorlagenset.Vorlagensettyp,
						                                   args.Element.DesignObjectSelection));
					break;

				case VorlagenverwaltungActionEditElementType.Mailen:
					Execute(() => VorlageEditMailen(new VorlagenverwaltungVorlageMailen(args.Element.Vorlage, DataSource, args.Element.Vorlage.Vorlagenset.Vorlagensettyp, _connection),
						                                args.Element.Vorlage.Vorlagenset.Vorlagensettyp,
						                                args.Element.DesignObjectSelection));
					break;

				case VorlagenverwaltungActionEditElementType.Exportieren:
					Execute(() => VorlageEditExportieren(new VorlagenverwaltungVorlageExportieren(args.Element.Vorlage),
						                                     args.Element.Vorlage.Vorlagenset.Vorlagensettyp,
						                                     args.Element.DesignObjectSelection));
					break;

				case VorlagenverwaltungActionEditElementType.ZUGFeRD:
					Execute(() => VorlageEditZugferd(new VorlagenverwaltungVorlageZugferd(args.Element.Vorlage),
						                                 args.Element.Vorlage.Vorlagenset.Vorlagensettyp,
						                                 args.Element.DesignObjectSelection));
					break;

				default: throw new ArgumentOutOfRangeException();
			}
		}

		private void VorlageEditMailen(VorlagenverwaltungVorlageMailen vorlage, Vorlagensettyp vorlagensettyp, VorlagenverwaltungActionEditElementArgs.DesignObjectSelectionModes designObjectSelection)
		{
			// If no design object is available, the mail editor is not opened and no message is
			// shown.
			if (!TryGetDesignObject(vorlagensettyp, designObjectSelection, vorlage.Vorlage.Vorlage.Origin.IsFromImport(), out IOutputable designObjekt))
			{
				return;
			}

			vorlagensettyp.AusgabeElementFactory.TryGetAusgabeElement(_connection, designObjekt, out IAusgabeElement element);
			VorlagenverwaltungVorlageMailenController mail = new VorlagenverwaltungVorlageMailenController(vorlage, designObjekt);
			// The mail editor can ask to open the layout designer, which reuses this template's
			// ListLabelTemplateGuid and the same design-object selection mode.
			mail.VorlageBearbeiten += (_, _) => VorlageEditLl(vorlage.ListLabelTemplateGuid, vorlagensettyp, designObjectSelection, vorlage.Vorlage.Vorlage);
			mail.ShowDialog();
		}

		private void VorlageEditExportieren(VorlagenverwaltungVorlageExportieren vorlage, Vorlagensettyp vorlagensettyp, VorlagenverwaltungActionEditElementArgs.DesignObjectSelectionModes designObjectSelection)
		{
			if (!TryGetDesignObject(vorlagensettyp, designObjectSelection, vorlage.Vorlage.Vorlage.Origin.IsFromImport(), out IOutputable designObjekt))
			{
				return;
			}

			vorlagensettyp.AusgabeElementFactory.TryGetAusgabeElement(_connection, designObjekt, out IAusgabeElement element);
			VorlagenverwaltungExportierenController exportieren = new VorlagenverwaltungExportierenController(vorlage);
			// The exporter receives the design object and whether the template came from an
			// import.
			exportieren.Run(designObjekt, vorlage.Vorlage.Vorlage.Origin.IsFromImport());
		}

		private void VorlageEditZugferd(VorlagenverwaltungVorlageZugferd vorlage, Vorlagensettyp vorlagensettyp, VorlagenverwaltungActionEditElementArgs.DesignObjectSelectionModes designObjectSelection)
		{
			if (!TryGetDesignObject(vorlagensettyp, designObjectSelection, vorlage.Vorlage.Vorlage.Origin.IsFromImport(), out IOutputable designObjekt))
			{
				return;
			}

			vorlagensettyp.AusgabeElementFactory.TryGetAusgabeElement(_connection, designObjekt, out IAusgabeElement element);
			VorlagenverwaltungZugferdController speichern = new VorlagenverwaltungZugferdController(vorlage);
			speichern.Run(designObjekt, vorlage.Vorlage.Vorlage.Origin.IsFromImport());
		}

		private void VorlageEditSpeichern(VorlagenverwaltungVorlageSpeichern vorlage, Vorlagensettyp vorlagensettyp, VorlagenverwaltungActionEditElementArgs.DesignObjectSelectionModes designObjectSelection)
		{
			// Unlike the mail, export and ZUGFeRD paths, the import flag is looked up from the
			// stored metadata via the template's ListLabelTemplateGuid.
			if (!TryGetDesignObject(vorlagensettyp, designObjectSelection, DataSource.GetVorlageMetadata(vorlage.ListLabelTemplateGuid).Origin.IsFromImport(), out IOutputable designObjekt))
			{
				return;
			}

			vorlagensettyp.AusgabeElementFactory.TryGetAusgabeElement(_connection, designObjekt, out IAusgabeElement element);
			VorlagenverwaltungVorlageSpeichernController speichern = new VorlagenverwaltungVorlageSpeichernController(vorlage, designObjekt);
			speichern.VorlageBearbeiten += (_, _) => VorlageEditLl(vorlage.ListLabelTemplateGuid, vorlagensettyp, designObjectSelection, vorlage.Vorlage.Vorlage);
			speichern.ShowDialog();
		}

		/// <summary>
		/// The template argument is optional: building-block edits omit it and pass only the
		/// building block's id.
		/// </summary>
		private void VorlageEditLl(Guid vorlageId, Vorlagensettyp vorlagensettyp, VorlagenverwaltungActionEditElementArgs.DesignObjectSelectionModes designObjectSelection, IVorlage vorlage = null)
		{
			// Unlike the other edit paths, a missing design object here is reported to the user
			// before returning.
			if (!TryGetDesignObject(vorlagensettyp, designObjectSelection, DataSource.GetVorlageMetadata(vorlageId).Origin.IsFromImport(), out IOutputable designObjekt))
			{
				this.GetDependencyResolver().GetInstance<CYLATRO.Wawi.Contracts.Windows.IMessageWindowService>().ShowMessage(CoreAusgabeResources.Vorlagenverwaltung_VorlageEditLl_Das_Designobjekt_konnte_nicht_bezogen_werden_, false);

				return;
			}

			if (designObjekt is not null)
			{
				vorlagensettyp.AusgabeElementFactory.TryGetAusgabeElement(_connection, designObjekt, out IAusgabeElement element);
				VorlageBearbeiten(vorlageId, element, CoreAusgabeResources.Vorlagenverwaltung_VorlageEditLl_Bearbeiten_der_Vorlage, vorlage);
			}
		}

		private void OnVorlageImportieren(object sender, ActionRunEventArgs<VorlagenverwaltungActionImportElementArgs> args)
		{
			Execute(() =>
			        {
				        // A cancelled file dialog ends the import before any file is read.
				        if (OpenFileDialog.ShowDialog() != System.Windows.Forms.DialogResult.OK)
				        {
					        return;
				        }

				        string path = OpenFileDialog.FileName;
				        // Reads the whole file into memory. The same bytes are used both for the
				        // duplicate check and for the import.
				        byte[] data = File.ReadAllBytes(OpenFileDialog.FileName);
				        Vlg3Duplicates duplicates = DataSource.CreateVlg3Duplicates(data);
				        VorlagenVerwaltungVlg3DuplicateDataSource dataSource = new VorlagenVerwaltungVlg3DuplicateDataSource(duplicates);
				        if (dataSource.ChangeableDuplicates.Any())
				        {
					        using VorlagenVerwaltungImportAuswahl dialog = new VorlagenVerwaltungImportAuswahl {DataSource = dataSource};
					        dialog.ShowDialog();
				        }

				        // Remembers the folder of the chosen file in the data source once the
				        // selection step is over.
				        DataSource.InitialDirectoryImport = Path.GetDirectoryName(path);
				        DataSource.ImportVorlage(data, args.Element.Vorlagen, false, duplicates, "Neue Vorlage");
			        });
		}

		private bool TryGetDesignObject(Vorlagensettyp vorlagensettyp, VorlagenverwaltungActionEditElementArgs.DesignObjectSelectionModes designObjectSelection, bool isFromImport, out IOutputable designObjekt)
		{
			// Browsing happens only when browsing is requested and the factory supports it;
			// otherwise the default object is used. For example, BrowseDesignObject with
			// IsDesignObjektBrowsable false still yields the default object.
			designObjekt = designObjectSelection == VorlagenverwaltungActionEditElementArgs.DesignObjectSelectionModes.BrowseDesignObject && vorlagensettyp.AusgabeElementFactory.IsDesignObjektBrowsable
				               ? vorlagensettyp.AusgabeElementFactory.BrowseDesignObjekt(_connection, isFromImport)
				               : vorlagensettyp.AusgabeElementFactory.GetDefaultDesignObjekt(_connection, isFromImport);

			// A null result from the factory means failure, and callers then skip opening their
			// editor.
			return designObjekt != null;
		}

		/// <summary>
		/// Opens the designer for the given template id. Templates whose metadata marks them as
		/// imported use ListLabelProcessEngineOld with the import flag set to true; all others use
		/// ListLabelProcessEngine with false.
		/// </summary>
		private void VorlageBearbeiten(Guid vorlageId, IAusgabeElement ausgabeElement, string title, IVorlage vorlage)
		{
			string text = CoreAusgabeResources.Vorlagenverwaltung_VorlageBearbeiten_Es_existieren_zum_aktuellen_Zeitpunkt_keine_zur_Vorlage_zugehörige_Daten__Sie_müssen_entsprechende_Vorgänge_zunächst_erst_anlegen__Möchten_Sie_dennoch_fortfahren_;
			if (DataSource.GetVorlageMetadata(vorlageId).Origin.IsFromImport())
			{
				// Uses the first business transaction of the output element and falls back to the
				// factory's default design object when there is none.
				IOutputable import = ausgabeElement.GetBusinessTransactions<IOutputable>(true).FirstOrDefault() ?? ausgabeElement.Vorlagensettyp.AusgabeElementFactory.GetDefaultDesignObjekt(_connection, true);
				// An Id of 0 means no real records exist yet, so the user is asked whether to
				// continue; answering No ends the edit without opening the designer.
				if (import.Id == 0 && this.GetDependencyResolver().GetInstance<CYLATRO.Wawi.Contracts.Windows.IMessageWindowService>()
				                          .ShowMessage(text) == DialogResult.No)
				{
					return;
				}

				ListLabelProcessEngineOld bearbeiten = new ListLabelProcessEngineOld(DataSource.GetListLabelRepository(vorlageId, ausgabeElement.Vorlagensettyp), ausgabeElement, vorlageId)
				                                       {
					                                       AusgabeObjekt = import,
					                                       Titel = title,
					                                       VorlageId = vorlageId
				                                       };
				bearbeiten.Design();

				return;
			}
			// Same fallback and Id check as the import branch, but with the import flag false.
			IOutputable designObjekt = ausgabeElement.GetBusinessTransactions<IOutputable>(false).FirstOrDefault() ?? ausgabeElement.Vorlagensettyp.AusgabeElementFactory.GetDefaultDesignObjekt(_connection, false);
			if (designObjekt.Id == 0 && this.GetDependencyResolver().GetInstance<CYLATRO.Wawi.Contracts.Windows.IMessageWindowService>()
			                                .ShowMessage(text) == DialogResult.No)
			{
				return;
			}

			ListLabelProcessEngine bearbeiten2 = new ListLabelProcessEngine(DataSource.GetListLabelRepository(vorlageId, ausgabeElement.Vorlagensettyp), ausgabeElement, vorlageId)
			                                     {
				                                     AusgabeObjekt = designObjekt,
				                                     Titel = title,
				                                     VorlageId = vorlageId
			                                     };
			bearbeiten2.Design();
		}

		private void OnVorlageExport(object sender, ActionRunEventArgs<VorlagenverwaltungActionArgs> args)
		{
			Execute(() =>
			        {
				        using SaveFileDialog dialog = new SaveFileDialog
				                                      {
					                                      AddExtension = true,
					                                      DefaultExt = ".vlg",
					                                      Filter = CoreAusgabeResources.Vorlagenverwaltung_OnVorlageExport_Vorlagen___vlg_Alle_Dateien____,
					                                      OverwritePrompt = true,
					                                      Title = CoreAusgabeResources.Vorlagenverwaltung_OnVorlageExport_Vorlage_exportieren,
					                                      FileName = PathHelper.StripInvalidFileNameChars($"{args.Element.Elemente.FirstOrDefault()?.Vorlage.Vorlagensettyp.Name}_{args.Element.Elemente.FirstOrDefault()?.Name}_{args.Element.Elemente.FirstOrDefault()?.Vorlagentyp}.vlg", "")
				                                      };
				        if (dialog.ShowDialog() != System.Windows.Forms.DialogResult.OK)
				        {
					        return;
				        }

				        // Only the first selected template is exported, even when more are
				        // selected.
				        VorlagenverwaltungVorlage vorlage = args.Element.Elemente.FirstOrDefault();
				        // The dialog's OverwritePrompt has already confirmed any overwrite;
				        // File.Exists tells the data source whether the target file is already
				        // present.
				        DataSource.ExportVorlage(vorlage, dialog.FileName, File.Exists(dialog.FileName));
			        });
		}

		#region Bausteine

		private void OnBausteinEdit(object sender, ActionRunEventArgs<VorlagenverwaltungBausteinActionEditElementArgs> e)
		{
			// Building blocks always use the default design object and are edited through their
			// UniqueId, with no template passed.
			Execute(() => VorlageEditLl(e.Element.Vorlage.VorlageBaustein.UniqueId, e.Element.Vorlage.Vorlagensettyp, VorlagenverwaltungActionEditElementArgs.DesignObjectSelectionModes.DefaultDesignObject));
		}

		private void OnBausteinDelete(object sender, ActionRunEventArgs<VorlagenverwaltungBausteinActionArgs> e)
		{
			// Deletion runs only after the user answers Yes; any other answer leaves the building
			// blocks in place.
			if (this.GetDependencyResolver().GetInstance<CYLATRO.Wawi.Contracts.Windows.IMessageWindowService>()
			        .ShowMessage(VorlagenVerwaltungResources.Vorlagenverwaltung_OnBausteinDelete_,
				                icon: MessageBoxIcon.Question) == DialogResult.Yes)
			{
				Execute(() => e.Element.Vorlagen.RemoveAll(e.Element.Elemente));
			}
		}

		private void OnBausteinAdd(object sender, ActionRunEventArgs<VorlagenverwaltungBausteinActionAddElementArgs> e)
		{
			// The new building block gets its default name from the resources.
			Execute(() => DataSource.ImportVorlageBaustein(e.Element.Vorlagen, CoreAusgabeResources.Vorlagenverwaltung_OnBausteinAdd_Neuer_Baustein));
		}

		#endregion

		#region Anhänge

		private void OnVorlageBinaerAdd(object sender, ActionRunEventArgs<VorlagenverwaltungBinaerActionAddElementArgs> e)
		{
			Execute(() =>
			        {
				        VorlagenverwaltungAnhaengeController anhaengeController = new VorlagenverwaltungAnhaengeController();
				        // Any result other than OK ends the handler without adding anything.
				        if (anhaengeController.ShowDialog() != System.Windows.Forms.DialogResult.OK)
				        {
					        return;
				        }

				        // Path.GetExtension returns null for a null path, which becomes empty
				        // text. Since every name ends with empty text, nothing is appended in that
				        // case.
				        string extension = Path.GetExtension(anhaengeController.DataSource.Path) ?? string.Empty;
				        // A missing or empty path stores an empty byte array. The extension is
				        // appended unless the name already ends with it, ignoring case: name "Agb"
				        // with path "x\agb.PDF" gives "Agb.PDF", while name "agb.pdf" stays as it
				        // is.
				        DataSource.ImportVorlageBinaer(!string.IsNullOrEmpty(anhaengeController.DataSource.Path) && File.Exists(anhaengeController.DataSource.Path)
					                                       ? File.ReadAllBytes(anhaengeController.DataSource.Path)
					                                       : new byte[] { }, e.Element.Vorlagen,
					                                anhaengeController.DataSource.Name + (anhaengeController.DataSource.Name.EndsWith(extension, StringComparison.OrdinalIgnoreCase) ? string.Empty : extension));
			        });
		}

		private void OnVorlageBinaerDelete(object sender, ActionRunEventArgs<VorlagenverwaltungBinaerActionArgs> e)
		{
			// Same confirmation rule as for building blocks: only a Yes deletes the selected
			// attachments.
			if (this.GetDependencyResolver().GetInstance<CYLATRO.Wawi.Contracts.Windows.IMessageWindowService>()
			        .ShowMessage(VorlagenVerwaltungResources.Vorlagenverwaltung_OnVorlageBinaerDelete_,
				                icon: MessageBoxIcon.Question) == DialogResult.Yes)
			{
				Execute(() => e.Element.Vorlagen.RemoveAll(e.Element.Elemente));
			}
		}

		private void OnVorlageBinaerEdit(object sender, ActionRunEventArgs<VorlagenverwaltungBinaerActionEditElementArgs> e)
		{
			Execute(() =>
			        {
				        VorlagenverwaltungVorlageBinaer vorlageBinaer = e.Element.Vorlage;
				        // The edit dialog starts with only the current name filled in; the path is
				        // empty until the user picks a file.
				        VorlagenverwaltungAnhaengeController anhaengeController = new VorlagenverwaltungAnhaengeController(new VorlagenverwaltungAnhaengeDataSource
				                                                                                                           {
					                                                                                                           Name = vorlageBinaer.Name
				                                                                                                           });
				        if (anhaengeController.ShowDialog() != System.Windows.Forms.DialogResult.OK)
				        {
					        return;
				        }

				        // On OK the stored data is always replaced, with an empty array when no
				        // existing file is chosen.
				        vorlageBinaer.VorlageBinaer.Data = !string.IsNullOrEmpty(anhaengeController.DataSource.Path) && File.Exists(anhaengeController.DataSource.Path)
					                                           ? File.ReadAllBytes(anhaengeController.DataSource.Path)
					                                           : new byte[] { };
				        string extension = Path.GetExtension(anhaengeController.DataSource.Path) ?? string.Empty;
				        vorlageBinaer.Name = anhaengeController.DataSource.Name + (anhaengeController.DataSource.Name.EndsWith(extension, StringComparison.OrdinalIgnoreCase) ? string.Empty : extension);
				        // Flags the attachment as changed after its data and name were replaced in
				        // memory.
				        vorlageBinaer.MarkDirty();
			        });
		}

		#endregion
	}
}
