/*
 * A Windows Forms user control that lists the article images for one platform and shop taken from
 * an ArtikelbildpflegeControlDataSource, and lets the user add, replace, remove, reorder, export
 * and flag them for sending. Setting DataSource subscribes to the shared Artikelbilder list,
 * builds a BindingList of ArtikelbildViewModel holding only the entries of that platform type and
 * shop number, and binds it to the list view. Later additions to and removals from the shared list
 * are mirrored into that view-model list by the two Artikelbilder event handlers, so most edit
 * methods only change Artikelbilder. Images are matched across platforms and shops by Bild.Hash,
 * and a Plattform_quadeDor view spreads additions and removals to the other output paths as well.
 * Button availability comes from actions bound in BindActions, whose conditions read
 * ButtonsEnabled and MultiSelected.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using BrightIdeasSoftware;
using talteNor.Actions;
using privaNix;
using melveFen.ControllerClasses.Bilder;
using melveFen.Forms.ArtikelVerwaltung;
using melveFen.Forms.Bilder.Controls;
using melveFen.Forms.Bilder.Import;
using melveFen.Models.Bilder;
using prireTec.classes;
using prireTec.classes.solsaTec;
using prireTec.classes.Models.Artikeldetails.AusgabeWege;
using prireTec.classes.Models.Bilder;
using prireTec.Collections;
using lormeDor;
using lanvaFen.Image;
using CYLATRO.Common.Forms.ListView;
using CYLATRO.Common.Forms.ListView.Common;
using CYLATRO.Framework.Core.Attributes.Helper.Forms;
using CYLATRO.Common.Forms.ListView.Internal.Wrapper;
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Infrastructure.Ioc;
using CYLATRO.Mvvm.Command;
using CYLATRO.Wawi.ArtikelVerwaltung.Core.Contracts.ArtikelDetails.Deprecated;
using CYLATRO.Wawi.ArtikelVerwaltung.Core.Contracts.ArtikelDetails.Legacy;
using CYLATRO.Wawi.Contracts;
using CYLATRO.Wawi.Style.Controls.Markdown;

namespace melveFen.Forms.ArtikelVerwaltung.Artikeldetails.UserControls.Bilder
{
	/// <summary>
	/// Implements ILocalizable through InitializeLocalizations, which the constructor calls right
	/// after InitializeComponent so the resource texts replace the designer's default texts.
	/// </summary>
	public class ArtikelbildpflegeControl : cylatroUserControl, ILocalizable
	{
		/// <summary>
		/// Optional preview set from outside; Replace pushes the new Bild into its DataSource only
		/// when this field is not null.
		/// </summary>
		public BildVorschauControl BildVorschauControl;

		/// <summary>
		/// Creates every new Artikelbild in this control, in the add paths, in
		/// AddSelectedItemToPlattformShop and in Replace.
		/// </summary>
		private readonly ILegacyArtikelObjectFactory _legacyArtikelObjectFactory;

		/// <summary>
		/// Identifier given to the sort-number column built in ListViewColumnSortierungsnummerText.
		/// </summary>
		private const string ConstDisplayNameSortNumber = "Bildtyp";
		/// <summary>
		/// Identifier given to the status column built in ListViewColumnStatusText.
		/// </summary>
		private const string ConstDisplayNameStatus = "Status";

		/// <summary>
		/// Output paths that carry product pictures, loaded once in the constructor; AddArtikelbild
		/// loops over all of them for Plattform_quadeDor, and TransferWawiBildSortToOtherPlattforms
		/// over those whose IsTypeWawi is false.
		/// </summary>
		private readonly List<IAusgabeWeg> _ausgabeWege;
		/// <summary>
		/// Typed wrapper over listView; each ConditionalAction uses its SelectedItems as Element,
		/// and the edit methods read SelectedItem, SelectedItems and OrderedItems from it.
		/// </summary>
		private readonly TypedDataListView<ArtikelbildViewModel> _typedListView;

		private SimpleAction _actionAddFromArtikel;
		private SimpleAction _actionAddFromFile;
		private SimpleAction _actionAddFromSource;
		private ElementAction<IList<ArtikelbildViewModel>> _actionExport;
		private ElementAction<IList<ArtikelbildViewModel>> _actionMoveDown;
		private ElementAction<IList<ArtikelbildViewModel>> _actionMoveUp;
		private ElementAction<IList<ArtikelbildViewModel>> _actionRemove;
		private ElementAction<IList<ArtikelbildViewModel>> _actionReplace;
		private SimpleAction _actionSaveSort;
		private ElementAction<IList<ArtikelbildViewModel>> _actionStatusCancel;
		private ElementAction<IList<ArtikelbildViewModel>> _actionStatusSend;

		/// <summary>
		/// Backing value of ButtonsEnabled; MultiSelected also writes it directly, so it can differ
		/// from the value last assigned through the property.
		/// </summary>
		private bool _buttonsEnabled;
		private ArtikelbildpflegeControlDataSource _dataSource;
		/// <summary>
		/// Remembers the value last assigned to ButtonsEnabled, so MultiSelected can restore
		/// _buttonsEnabled once the multi-selection ends.
		/// </summary>
		private bool _initialButtonsEnabled;
		/// <summary>
		/// Backing value of MultiSelected; it stays false while _initialButtonsEnabled is false,
		/// because the setter returns early.
		/// </summary>
		private bool _multiSelected;
		/// <summary>
		/// View models for the current platform and shop only; BuildDataSource creates a new list
		/// for each non-null data source.
		/// </summary>
		private BindingList<ArtikelbildViewModel> _viewModelList;

		private IContainer components;
		private TableLayoutPanel tableLayoutPanelMain;
		private CYLATRO.Common.Forms.ListView.DataListView listView;
		private FlowLayoutPanel flowLayoutPanel1;
		private Button btnExport;
		private Button btnRemove;
		private SplitButton btnAdd;
		private ContextMenuStrip contextMenuStripAdd;
		private ToolStripMenuItem ausDateiToolStripMenuItem;
		private ToolStripMenuItem vonURLToolStripMenuItem;
		private ToolStripMenuItem vonArtikelToolStripMenuItem;
		private Button btnReplace;
		private SplitButton btnStatus;
		private ContextMenuStrip contextMenuStripStatus;
		private ToolStripMenuItem tsmiStatusSetzenUebertragungAbbrechen;
		private Button btnUp;
		private Button btnDown;
		private Button btnSaveSort;

		/// <summary>
		/// Raised by listView_SelectionChanged after MultiSelected has been updated, so a handler
		/// already sees the new selection state.
		/// </summary>
		public event EventHandler SelectedIndexChanged;

		/// <summary>
		/// Fired by TransferWawiBildSortToOtherPlattforms when at least one number was changed, so
		/// subscribers can reload their views.
		/// </summary>
		public SimpleAction ActionRefreshDataSources = new SimpleAction();

		/// <summary>
		/// Languages read from the database when the control is created; ListViewColumnSeoLanguage
		/// builds one alt-text column for each of them.
		/// </summary>
		private readonly cylatroSpracheusedList _spracheUsed = cylatroSpracheusedList.FindAllFromDB();

		public ArtikelbildpflegeControl()
		{
			InitializeComponent();
			InitializeLocalizations();
			// Resolved before the DesignMode check, so the factory is assigned even when the rest
			// of the constructor is skipped.
			_legacyArtikelObjectFactory = ((IDependencyResolver)this.GetTypeFactory().GetInstanceResolver()).GetInstance<ILegacyArtikelObjectFactory>();
			// In design mode the list view wrapper, the view-model list, the output paths and the
			// action bindings are all left unset.
			if (DesignMode)
				return;
            
			_typedListView = new TypedDataListView<ArtikelbildViewModel>(listView);
			_viewModelList = new BindingList<ArtikelbildViewModel>();

			// Copied into a new list, so later changes in the repository do not reach this
			// control.
			_ausgabeWege = new List<IAusgabeWeg>(AusgabeWegRepository.Instance.GetAllPlattformsForProductPictures());

			// Replaces the Clickable header style set in InitializeComponent, so the column
			// headers do not respond to clicks.
			listView.ColumnHeaderStyle = ColumnHeaderStyle.Nonclickable;
            
			// BindActions has to run after _typedListView exists, because every ConditionalAction
			// takes its SelectedItems as Element.
			BindActions();
            // Picks up the current ButtonsEnabled value, which is false unless it was set earlier.
            _initialButtonsEnabled = ButtonsEnabled;
		}

		/// <summary>
		/// Adds an entry for the selected image to the given platform and shop unless one with the
		/// same hash is already there; nothing happens without a selection or a data source. The
		/// new Nummer is the highest Nummer in that platform and shop plus one, for example 1, 2
		/// and 4 give 5, or 1 when there are none. The entry shows in this list only when platform
		/// and shop match the data source, through ArtikelbilderOnListChanged.
		/// </summary>
		public void AddSelectedItemToPlattformShop(cylatroPlattform.PlattformTyp plattformTyp, int kShop)
		{
			if (SelectedItem == null || _dataSource == null)
				return;
            
			if (_dataSource.Artikelbilder.Any(a => a.InternerPlattformTyp == plattformTyp && a.InternePlattformNummer == kShop && a.Bild.Hash == SelectedItem.Bild.Hash))
				return;
            
			var bild = SelectedItem.Bild;
			var neuesArtikelbild = _legacyArtikelObjectFactory.CreateArtikelbild(bild, _dataSource.Artikel.ArtikelKey, plattformTyp, new ShopKey(kShop));
            
			var maxNummer = _dataSource.Artikelbilder.Where(a => a.InternerPlattformTyp == plattformTyp && a.InternePlattformNummer == kShop).OrderByDescending(a => a.Nummer).FirstOrDefault();
			if (maxNummer != null)
				neuesArtikelbild.Nummer = maxNummer.Nummer + 1;
			else
				neuesArtikelbild.Nummer = 1;

			_dataSource.Artikelbilder.Add(neuesArtikelbild);
		}

		/// <summary>
		/// Removes every entry in the given platform and shop whose hash matches the selected
		/// image; ArtikelbilderOnBeforeRemoveItem drops the matching row when that platform and
		/// shop are the ones shown here.
		/// </summary>
		public void RemoveSelectedItemFromPlattformShop(cylatroPlattform.PlattformTyp plattformTyp, int kShop)
		{
			if (SelectedItem == null)
				return;
            
			// ToList takes a snapshot first, so the query is not being enumerated while
			// Artikelbilder is changed by the removals.
			var removeArtikelbilder = _dataSource.Artikelbilder.Where(a => a.InternerPlattformTyp == plattformTyp && a.InternePlattformNummer == kShop && a.Bild.Hash == SelectedItem.Bild.Hash).ToList();
			if (removeArtikelbilder.Any())
			{
				removeArtikelbilder.ForEach(
					artikelbild =>
					{
						_dataSource.Artikelbilder.Remove(artikelbild);
					});
			}
		}

		/// <summary>
		/// Switches the control to a new data source: unhooks the old lists, hooks the new one,
		/// rebuilds the view models for its platform and shop, sets the visibility of the status
		/// and save-sort buttons, and rebinds the list view.
		/// </summary>
		private void BuildDataSource(ArtikelbildpflegeControlDataSource value)
		{
			if (DesignMode)
				return;

			// Without unhooking, changes to the previous Artikelbilder list would keep adding and
			// removing rows in this control.
			if (_dataSource != null)
			{
				_dataSource.Artikelbilder.ListChanged -= ArtikelbilderOnListChanged;
				_dataSource.Artikelbilder.BeforeRemoveItem -= ArtikelbilderOnBeforeRemoveItem;
				_viewModelList.ListChanged -= ViewModelListOnListChanged;
			}

			_dataSource = value;

			if (_dataSource != null)
			{
				_dataSource.Artikelbilder.ListChanged += ArtikelbilderOnListChanged;
				_dataSource.Artikelbilder.BeforeRemoveItem += ArtikelbilderOnBeforeRemoveItem;
				// A fresh list is built each time, so rows of the previous data source never carry
				// over.
				_viewModelList = new BindingList<ArtikelbildViewModel>();
				foreach (var artikelbild in _dataSource.Artikelbilder.Where(artikelbild => artikelbild.InternerPlattformTyp == _dataSource.InternerPlattformTyp && artikelbild.InternePlattformNummer == _dataSource.InternePlattformNummer))
				{
					var artikelbildViewModel = new ArtikelbildViewModel(artikelbild);
					_viewModelList.Add(artikelbildViewModel);
				}

				// Attached only after the initial rows are added; the handler reacts just to
				// Nummer edits.
				_viewModelList.ListChanged += ViewModelListOnListChanged;

				// The send-status split button is shown only for Plattform_Sonstiges.
				btnStatus.Visible = _dataSource.InternerPlattformTyp == cylatroPlattform.PlattformTyp.Plattform_Sonstiges;
				// The save-sort button is shown only for Plattform_quadeDor, the source whose
				// order TransferWawiBildSortToOtherPlattforms copies.
				btnSaveSort.Visible = _dataSource.InternerPlattformTyp == cylatroPlattform.PlattformTyp.Plattform_quadeDor;
			}

			listView.DataSource = _viewModelList;
		}

		/// <summary>
		/// Removes from Artikelbilder every entry of the given platform and shop that has the
		/// item's hash; the row leaves the list through ArtikelbilderOnBeforeRemoveItem.
		/// </summary>
		private void RemoveFromPlattformShop(ArtikelbildViewModel item, cylatroPlattform.PlattformTyp plattformTyp, int kShop)
		{
			var removeArtikelbilder = _dataSource.Artikelbilder.Where(a => a.InternerPlattformTyp == plattformTyp && a.InternePlattformNummer == kShop && a.Bild.Hash == item.Bild.Hash).ToList();
			removeArtikelbilder.ForEach(
				artikelbild =>
				{
					_dataSource.Artikelbilder.Remove(artikelbild);
				});
		}

		/// <summary>
		/// Wires each button and menu item to an action. Move, replace and both status actions need
		/// a non-empty selection and ButtonsEnabled; remove and export use convCondition, which
		/// also accepts MultiSelected, because a multi-selection sets ButtonsEnabled to false and
		/// would otherwise disable them.
		/// </summary>
		private void BindActions()
		{
			// The list view's own remove command goes through the same Remove method as the
			// button.
			listView.RemoveCommand = new DelegateCommand(Remove);

			_actionMoveUp = new ConditionalAction<IList<ArtikelbildViewModel>>(elements => elements != null && elements.Any() && ButtonsEnabled)
				{
					Element = _typedListView.SelectedItems
				};
			_actionMoveUp.Bind(btnUp);
			_actionMoveUp.Run += (sender, args) => MoveUp();

			_actionMoveDown = new ConditionalAction<IList<ArtikelbildViewModel>>(elements => elements != null && elements.Any() && ButtonsEnabled)
			{
				Element = _typedListView.SelectedItems
			};
			_actionMoveDown.Bind(btnDown);
			_actionMoveDown.Run += (sender, args) => MoveDown();

			_actionAddFromFile = new SimpleAction();
			// The split button's main part and the "from file" menu item start the same action.
			_actionAddFromFile.Bind(
					btnAdd,
					ausDateiToolStripMenuItem);
			_actionAddFromFile.Run += (sender, args) => AddFromFile();

			_actionAddFromSource = new SimpleAction();
			_actionAddFromSource.Bind(
					vonURLToolStripMenuItem);
			_actionAddFromSource.Run += (sender, args) => AddFromSource();

			_actionAddFromArtikel = new SimpleAction();
			_actionAddFromArtikel.Bind(
					vonArtikelToolStripMenuItem);
			// The handler is an async lambda, so the click returns before the import dialog's
			// result is processed.
			_actionAddFromArtikel.Run += async (sender, args) => await AddFromArtikelAsync();

			_actionSaveSort = new SimpleAction();
			_actionSaveSort.Bind(btnSaveSort);
			_actionSaveSort.Run += (sender, args) => TransferWawiBildSortToOtherPlattforms();

			// Shared by remove and export, so both stay usable while several rows are selected.
			var convCondition = new Predicate<IList<ArtikelbildViewModel>>(listeVonBildern => listeVonBildern != null && listeVonBildern.Any() && (ButtonsEnabled || MultiSelected));

			_actionRemove = new ConditionalAction<IList<ArtikelbildViewModel>>(convCondition)
				{
					Element = _typedListView.SelectedItems
				};
			_actionRemove.Bind(btnRemove);
			_actionRemove.Run += (sender, args) => Remove();
            
			_actionReplace = new ConditionalAction<IList<ArtikelbildViewModel>>(listeVonBildern => listeVonBildern != null && listeVonBildern.Any() && ButtonsEnabled)
				{
					Element = _typedListView.SelectedItems
				};
			_actionReplace.Bind(btnReplace);
            
			_actionReplace.Run += (sender, args) => Replace();
            			
			_actionExport = new ConditionalAction<IList<ArtikelbildViewModel>>(convCondition)
				{
					Element = _typedListView.SelectedItems
				};
			_actionExport.Bind(btnExport);
			_actionExport.Run += (sender, args) => Export();

			_actionStatusSend = new ConditionalAction<IList<ArtikelbildViewModel>>(listeVonBildern => listeVonBildern != null && listeVonBildern.Any() && ButtonsEnabled)
				{
					Element = _typedListView.SelectedItems
				};
			_actionStatusSend.Bind(btnStatus);

			_actionStatusSend.Run += (sender, args) => StatusSend();

			_actionStatusCancel = new ConditionalAction<IList<ArtikelbildViewModel>>(listeVonBildern => listeVonBildern != null && listeVonBildern.Any() && ButtonsEnabled)
				{
					Element = _typedListView.SelectedItems
				};
			_actionStatusCancel.Bind(tsmiStatusSetzenUebertragungAbbrechen);
			_actionStatusCancel.Run += (sender, args) => StatusCancel();
		}

		/// <summary>
		/// Copies the order of the Plattform_quadeDor images to every output path whose IsTypeWawi
		/// is false. For each path, the entries with the same hash are numbered 1, 2, 3 in the
		/// quadeDor order; entries with no quadeDor counterpart keep their Nummer. Example:
		/// quadeDor A=1, B=2, C=3 and a shop with C=1, A=2 gives A=1, C=2 in the shop.
		/// </summary>
		private void TransferWawiBildSortToOtherPlattforms()
		{
			bool itemFound = false;
			var ausgabeWegeWithoutQuadeDor = _ausgabeWege.Where(ausgabeWeg => !ausgabeWeg.IsTypeWawi);
			var wawiImages = _dataSource.Artikelbilder.Where(artikelbild => artikelbild.ArtikelbildPlattform.InternerPlattformTyp == cylatroPlattform.PlattformTyp.Plattform_quadeDor).OrderBy(artikelbild => artikelbild.Nummer).ToList();
			foreach (var ausgabeWeg in ausgabeWegeWithoutQuadeDor)
			{
				// The counter restarts for each output path, so numbering there has no gaps among
				// the matched images.
				int nummer = 0;
				foreach (var quellBild in wawiImages)
				{
					var plattformImage = _dataSource.Artikelbilder.FirstOrDefault(artikelbild => artikelbild.ArtikelbildPlattform.InternerPlattformTyp == ausgabeWeg.PlattformTyp
																							  && artikelbild.InternePlattformNummer == ausgabeWeg.ShopPk
																							  && artikelbild.Bild.Hash == quellBild.Bild.Hash);
					if (plattformImage != null)
					{
						itemFound = true;
						nummer++;
						plattformImage.Nummer = nummer;
					}
				}
			}
			// Subscribers are only notified when some number was actually set.
			if (itemFound)
				ActionRefreshDataSources.Fire();
		}
        
		/// <summary>
		/// Lets the user pick several image files; each is loaded with GetImageData and added
		/// through AddArtikelbild. Failures are collected as file name plus error text and shown
		/// together in one message at the end, while AddArtikelbild may show its own message for
		/// each duplicate.
		/// </summary>
		private void AddFromFile()
		{
			using (var dlg = new OpenFileDialog())
			{
				dlg.DefaultExt = ImageFormat.Jpeg.ToString().ToLower();

				dlg.Title = Resources.Artikeldetails.TabBilder_Hinzufuegen_AusDatei_Titel;
				dlg.Filter = ImageHelper.ConstImageFileFilter;
				dlg.CheckFileExists = true;
				// An empty name keeps the dialog from preselecting a file.
				dlg.FileName = string.Empty;
				dlg.Multiselect = true;
				dlg.RestoreDirectory = true;

				if (dlg.ShowDialog() != DialogResult.OK)
					return;

				var notImportableImages = new List<string>();

				foreach (var fileName in dlg.FileNames)
				{
					byte[] imageData;
					string errorText;
					imageData = GetImageData(fileName, out errorText);

					if (imageData == null)
						notImportableImages.Add(Path.GetFileName(fileName) + " " + errorText);
					else
					{
						var bild = new Bild(imageData, fileName);

						AddArtikelbild(bild);
					}
				}

				if (notImportableImages.Any())
				{
					var resolver = new InstanceResolver();
					resolver.CreateInstance<CYLATRO.Wawi.Contracts.Windows.IMessageWindowService>().ShowMessage(string.Format(Resources.Artikeldetails.TabBilder_Hinzufuegen_AndereQuellen_FolgendeBilderWurdenNichtImportiert, MarkdownConstants.NewLine, string.Join(MarkdownConstants.NewLine, notImportableImages)),
					                                                                                       Resources.Artikeldetails.TabBilder_Hinzufuegen_AndereQuellen_Fehler,
					                                                                                       CYLATRO.Wawi.Contracts.Windows.MessageBox.MessageBoxButton.OK,
					                                                                                       CYLATRO.Wawi.Contracts.Windows.MessageBox.MessageBoxIcon.Error);
				}
			}
		}

		/// <summary>
		/// Imports images from the sources typed into the path-import dialog, one source per line.
		/// Nothing happens when the text is empty or the dialog reports IsDefault. Each source is
		/// loaded and validated in the same two steps as GetImageData, and every failure is listed
		/// in one message at the end.
		/// </summary>
		private void AddFromSource()
		{
			var pfadeImport = new BilderPfadImportController();
			pfadeImport.ShowDialog();

			if (pfadeImport.Pfade == string.Empty || pfadeImport.IsDefault)
				return;
            
			// StringSplitOptions.None keeps empty lines, so each of them is also passed to the
			// loader as a source.
			var imageSources = pfadeImport.Pfade.Split(new[] {Environment.NewLine}, StringSplitOptions.None);

			var notImportableImages = new List<string>();
			foreach (var imageSource in imageSources)
			{
				byte[] imageData;
				string errorText;
				imageData = ImageHelper.GetImageDataFromSource(imageSource, out errorText, true);

				if (imageData == null)
					notImportableImages.Add(Path.GetFileName(imageSource) + " " + errorText);
				else
				{
					// The raw bytes from the source are checked again; a null here gets the
					// generic load-error text, since no error text is returned by this step.
					imageData = ImageHelper.GetValidImageData(imageData);

					if (imageData == null)
					{
						notImportableImages.Add(Path.GetFileName(imageSource) + " " + Resources.Artikeldetails.TabBilder_Fehler_FehlerBeimLadenDesBildes);
					}
					else
					{
						// The source string is kept as the image's origin, the value
						// AddArtikelbild uses in its duplicate message.
						var bild = new Bild(imageData, imageSource);

						AddArtikelbild(bild);
					}
				}
			}

			if (notImportableImages.Any())
			{
				var resolver = new InstanceResolver();
				resolver.CreateInstance<CYLATRO.Wawi.Contracts.Windows.IMessageWindowService>().ShowMessage(string.Format(Resources.Artikeldetails.TabBilder_Hinzufuegen_AndereQuellen_FolgendeBilderWurdenNichtImportiert, MarkdownConstants.NewLine, string.Join(MarkdownConstants.NewLine, notImportableImages)),
				                                                                                       Resources.Artikeldetails.TabBilder_Hinzufuegen_AndereQuellen_Fehler,
				                                                                                       CYLATRO.Wawi.Contracts.Windows.MessageBox.MessageBoxButton.OK,
				                                                                                       CYLATRO.Wawi.Contracts.Windows.MessageBox.MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// Opens the import dialog that takes images from another article, passing the standard
		/// language name of this article's descriptions, and adds each returned image through
		/// AddArtikelbild. Returns without a dialog when there is no data source.
		/// </summary>
		private async Task AddFromArtikelAsync()
		{
			if (DataSource == null)
				return;

			var kSprache = DataSource.Artikel.Beschreibungen.StandardSpracheName;
			var bilderArtikelImportController = new BilderArtikelImportController();
			var listeVonBilder = await bilderArtikelImportController.ShowDialogAsync(kSprache);

			foreach (var importierteBild in listeVonBilder)
			{
				AddArtikelbild(importierteBild);
			}
		}

		/// <summary>
		/// Guards user edits of Nummer: if another row already has the new number, a message is
		/// shown and the value is set back to NummerVorEingabe; otherwise the new value becomes the
		/// new NummerVorEingabe. Example: rows 1, 2, 3 and the third set to 1 is reset to 3.
		/// Setting it back raises another change, which finds no duplicate and confirms 3.
		/// </summary>
		private void ViewModelListOnListChanged(object sender, ListChangedEventArgs listChangedEventArgs)
		{
			if (listChangedEventArgs.ListChangedType != ListChangedType.ItemChanged)
				return;

			if (listChangedEventArgs.PropertyDescriptor.Name != ArtikelbildViewModel.PropertyNameNummer)
				return;

			var artikelbildViewModel = ((BindingList<ArtikelbildViewModel>)sender)[listChangedEventArgs.NewIndex];
			if (artikelbildViewModel == null)
				return;

			// MoveUp and MoveDown first park a row at the maximum plus one, so none of their three
			// steps makes two rows share a number and this check never rejects a swap.
			if (_viewModelList.Where(b => b.Nummer == artikelbildViewModel.Nummer).ToList().Count > 1)
			{
				cylatroErrorHandler.ShowMessage(Resources.Artikeldetails.TabBilder_Tabelle_Nummer_NachAnpassungDurchBenutzer_DoppeltVorhanden_Titel,
				Resources.Artikeldetails.TabBilder_Tabelle_Nummer_NachAnpassungDurchBenutzer_DoppeltVorhanden_Text);
				artikelbildViewModel.Nummer = artikelbildViewModel.NummerVorEingabe;
				return;
			}
			artikelbildViewModel.NummerVorEingabe = artikelbildViewModel.Nummer;
		}

		/// <summary>
		/// Runs before an entry leaves the shared list; if it belongs to the platform and shop
		/// shown here, the first row with the same hash is removed from the view models.
		/// </summary>
		private void ArtikelbilderOnBeforeRemoveItem(IArtikelbild artikelbild)
		{
			if (artikelbild == null)
				return;

			if (artikelbild.InternerPlattformTyp != _dataSource.InternerPlattformTyp || artikelbild.InternePlattformNummer != _dataSource.InternePlattformNummer)
				return;

			var viewModel = _viewModelList.FirstOrDefault(v => v.Bild.Hash == artikelbild.Bild.Hash);
			if (viewModel != null)
				_viewModelList.Remove(viewModel);
		}

		/// <summary>
		/// Mirrors additions to the shared list: a new entry of this control's platform and shop
		/// gets a new view model; other change types and entries of other platforms or shops are
		/// ignored.
		/// </summary>
		private void ArtikelbilderOnListChanged(object sender, ListChangedEventArgs listChangedEventArgs)
		{
			if (listChangedEventArgs.ListChangedType != ListChangedType.ItemAdded)
				return;

			// NewIndex points at the added entry in the shared list, which is the event's sender.
			var artikelbild = ((IList<IArtikelbild>)sender)[listChangedEventArgs.NewIndex];
			if (artikelbild == null)
				return;

			if (artikelbild.InternerPlattformTyp != _dataSource.InternerPlattformTyp || artikelbild.InternePlattformNummer != _dataSource.InternePlattformNummer)
				return;

			if (listChangedEventArgs.ListChangedType != ListChangedType.ItemAdded)
				return;

			var vm = new ArtikelbildViewModel(artikelbild);
			_viewModelList.Add(vm);
		}

		/// <summary>
		/// Adds columns depending on the platform: the sort-number column for quadeDor, OnlineShop,
		/// Export and Sonstiges; the status column only for Sonstiges. For Sonstiges with
		/// IstConnectorWebShop, an editable image-name column and one alt-text column per used
		/// language follow at display positions from 100 up, for example 100, 101 and 102 with two
		/// languages.
		/// </summary>
		private void listView_ColumnsGenerated(object sender, CYLATRO.Common.Forms.ListView.Events.ColumnsGeneratedEventArgs e)
		{
			if (DataSource == null)
				return;
			
			if (DataSource.InternerPlattformTyp == cylatroPlattform.PlattformTyp.Plattform_quadeDor
			 || DataSource.InternerPlattformTyp == cylatroPlattform.PlattformTyp.Plattform_OnlineShop
			 || DataSource.InternerPlattformTyp == cylatroPlattform.PlattformTyp.Plattform_Export
			 || DataSource.InternerPlattformTyp == cylatroPlattform.PlattformTyp.Plattform_Sonstiges)
			{
				e.Columns.Add(ListViewColumnSortierungsnummerText());
			}

			if (DataSource.InternerPlattformTyp != cylatroPlattform.PlattformTyp.Plattform_Sonstiges)
				return;
			
			e.Columns.Add(ListViewColumnStatusText());
			
			if (!DataSource.IstConnectorWebShop)
				return;

			int displayColumn = 100;
			e.Columns.Add(ListViewColumnBildname(displayColumn));
			foreach (var session in _spracheUsed)
			{
				displayColumn++;
				e.Columns.Add(ListViewColumnSeoLanguage(session, displayColumn));
			}
		}

		/// <summary>
		/// Editable column whose value is read from and written back to the row's Bildname.
		/// </summary>
		private ListViewColumn ListViewColumnBildname(int displayIndex)
		{
			var listViewColumn = ListViewColumn.CreateVirtual<string>(Resources.Artikeldetails.TabBilder_Tabelle_Bildname,
			                                                          rowObject => ((ArtikelbildViewModel)rowObject).Bildname,
			                                                          (rowObject, value) => ((ArtikelbildViewModel)rowObject).Bildname = value,
			                                                          value => value);
			listViewColumn.DisplayIndex = displayIndex;
			listViewColumn.IsEditable = true;
			listViewColumn.Width = -1;
			
			return listViewColumn;
		}

		/// <summary>
		/// Editable alt-text column for one language, titled with its cNameDeu; reading goes
		/// through GetOrCreateSeo with the language key and ISO code, and writing through SetSeo
		/// with the ISO code.
		/// </summary>
		private ListViewColumn ListViewColumnSeoLanguage(cylatroSpracheused sprache, int displayIndex)
		{
			var listViewColumn = ListViewColumn.CreateVirtual<string>(string.Format(Resources.Artikeldetails.TabBilder_Tabelle_Alternativtext, sprache.cNameDeu),
			                                                          rowObject => ((ArtikelbildViewModel) rowObject).GetOrCreateSeo(sprache.kSprache, sprache.cISO).cAlternativtext,
			                                                          (rowObject, value) => ((ArtikelbildViewModel) rowObject).SetSeo(sprache.cISO, value), 
			                                                          value => value.ToString());
			listViewColumn.DisplayIndex = displayIndex;
			listViewColumn.IsEditable = true;
			listViewColumn.Width = -1;
			
			return listViewColumn;
		}

		/// <summary>
		/// Read-only column showing NummerText at display position 2, identified by
		/// ConstDisplayNameSortNumber.
		/// </summary>
		private ListViewColumn ListViewColumnSortierungsnummerText()
		{
			var listViewColumn = ListViewColumn.CreateVirtual<string>(ArtikelbildViewModel.PropertyNameNummerText, rowObject => ((ArtikelbildViewModel)rowObject).NummerText);
			listViewColumn.DisplayIndex = 2;
			listViewColumn.IsEditable = false;
			listViewColumn.Width = -1;
			listViewColumn.Identifier = ConstDisplayNameSortNumber;
			listViewColumn.ValueToStringConverter = value => { return value.ToString(); };
			return listViewColumn;
		}

		/// <summary>
		/// Read-only column showing StatusText at display position 3, identified by
		/// ConstDisplayNameStatus.
		/// </summary>
		private ListViewColumn ListViewColumnStatusText()
		{
			var listViewColumn = ListViewColumn.CreateVirtual<string>(ArtikelbildViewModel.PropertyNameStatusText, rowObject => ((ArtikelbildViewModel)rowObject).StatusText);
			listViewColumn.DisplayIndex = 3;
			listViewColumn.IsEditable = false;
			listViewColumn.Width = -1;
			listViewColumn.Identifier = ConstDisplayNameStatus;
			listViewColumn.ValueToStringConverter = value => { return value.ToString(); };
			return listViewColumn;
		}
		
		private void listView_SelectionChanged(object sender, EventArgs e)
		{
			// More than one selected row counts as a multi-selection, which MultiSelected uses to
			// turn off the single-item buttons.
			MultiSelected = listView.SelectedItems.Count > 1;

			var handler = SelectedIndexChanged;
			handler?.Invoke(this, EventArgs.Empty);
		}

		/// <summary>
		/// Loads an image in two steps: raw bytes from the path, whose error text comes from the
		/// helper, and then GetValidImageData. Returns null on either failure with errorText set;
		/// on the second failure the text is the generic load error.
		/// </summary>
		private byte[] GetImageData(string path, out string errorText)
		{
			errorText = string.Empty;

			byte[] imageData;

			imageData = ImageHelper.GetImageDataFromSource(path, out errorText, true);

			if (imageData == null)
			{
				return null;
			}

			imageData = ImageHelper.GetValidImageData(imageData);

			if (imageData == null)
			{
				errorText = Resources.Artikeldetails.TabBilder_Fehler_FehlerBeimLadenDesBildes;
				return null;
			}

			return imageData;
		}

		/// <summary>
		/// Adds an image unless its hash already exists in the target. For Plattform_quadeDor it
		/// goes to every output path; otherwise to Plattform_quadeDor shop 0, if absent there, and
		/// to the current platform and shop. Each new entry is numbered one past the highest Nummer
		/// of its platform and shop, or 1 when there is none. One message naming bild.Quelle
		/// follows when the image was already present in a target.
		/// </summary>
		private void AddArtikelbild(IBild bild)
		{
			var exists = false;
			if (_dataSource.InternerPlattformTyp == cylatroPlattform.PlattformTyp.Plattform_quadeDor)
			{
				foreach (var ausgabeWeg in _ausgabeWege)
				{
					if (!_dataSource.Artikelbilder.Where(a => a.InternerPlattformTyp == ausgabeWeg.PlattformTyp && a.InternePlattformNummer == ausgabeWeg.ShopPk && a.Bild.Hash == bild.Hash).ToList().Any())
					{
						var neuesArtikelbild = _legacyArtikelObjectFactory.CreateArtikelbild(bild, _dataSource.Artikel.ArtikelKey, ausgabeWeg.PlattformTyp, new ShopKey(ausgabeWeg.ShopPk));
                        
						// Sorting descending before the filtered FirstOrDefault yields the entry
						// with the highest Nummer in that platform and shop.
						var maxNummer = _dataSource.Artikelbilder.OrderByDescending(a => a.Nummer).FirstOrDefault(a => a.InternerPlattformTyp == ausgabeWeg.PlattformTyp && a.InternePlattformNummer == ausgabeWeg.ShopPk);
						if (maxNummer != null)
							neuesArtikelbild.Nummer = maxNummer.Nummer + 1;
						else
							neuesArtikelbild.Nummer = 1;

						_dataSource.Artikelbilder.Add(neuesArtikelbild);
					}
					else
					{
						exists = true;
					}
				}
			}
			else
			{
				// For Wawi.
				if (!_dataSource.Artikelbilder.Where(a => a.InternerPlattformTyp == cylatroPlattform.PlattformTyp.Plattform_quadeDor && a.Bild.Hash == bild.Hash).ToList().Any())
				{
					var neuesArtikelbild = _legacyArtikelObjectFactory.CreateArtikelbild(bild, _dataSource.Artikel.ArtikelKey, cylatroPlattform.PlattformTyp.Plattform_quadeDor, new ShopKey(0));

					var maxNummer = _dataSource.Artikelbilder.OrderByDescending(a => a.Nummer).FirstOrDefault(a => a.InternerPlattformTyp == cylatroPlattform.PlattformTyp.Plattform_quadeDor);
					if (maxNummer != null)
						neuesArtikelbild.Nummer = maxNummer.Nummer + 1;
					else
						neuesArtikelbild.Nummer = 1;

					_dataSource.Artikelbilder.Add(neuesArtikelbild);
				}


				// Only a duplicate in the current platform and shop sets exists and leads to the
				// message.
				if (!_dataSource.Artikelbilder.Where(a => a.InternerPlattformTyp == _dataSource.InternerPlattformTyp && a.InternePlattformNummer == _dataSource.InternePlattformNummer && a.Bild.Hash == bild.Hash).ToList().Any())
				{
					var neuesArtikelbild = _legacyArtikelObjectFactory.CreateArtikelbild(bild, _dataSource.Artikel.ArtikelKey, _dataSource.InternerPlattformTyp, new ShopKey(_dataSource.InternePlattformNummer));

					var maxNummer = _dataSource.Artikelbilder.OrderByDescending(a => a.Nummer).FirstOrDefault(a => a.InternerPlattformTyp == _dataSource.InternerPlattformTyp && a.InternePlattformNummer == _dataSource.InternePlattformNummer);
					if (maxNummer != null)
						neuesArtikelbild.Nummer = maxNummer.Nummer + 1;
					else
						neuesArtikelbild.Nummer = 1;

					_dataSource.Artikelbilder.Add(neuesArtikelbild);
				}
				else
				{
					exists = true;
				}
			}

			if (exists)
				cylatroMessageBox.Show(string.Format(Resources.Artikeldetails.TabBilder_Hinzufuegen_BildBereitsVorhanden, bild.Quelle), MessageBoxButtons.OK, MessageBoxIcon.Error);
		}

		/// <summary>
		/// Replaces the selected row's image with one file, refused with a message when that file's
		/// hash already exists in the relevant target. For quadeDor, every entry with the old hash,
		/// on all platforms, gets ReplaceBild. Otherwise the selected row gets the new image;
		/// entries with the old hash are replaced only when none outside quadeDor still has it,
		/// else a quadeDor shop 0 entry is added for the new image when missing.
		/// </summary>
		private void Replace()
		{
			if (_typedListView.SelectedItem == null)
				return;

			var error = false;

			using (var dlg = new OpenFileDialog())
			{
				dlg.DefaultExt = ImageFormat.Jpeg.ToString().ToLower();

				dlg.Title = Resources.Artikeldetails.TabBilder_Ersetzen_Titel;
				dlg.Filter = ImageHelper.ConstImageFileFilter;
				dlg.CheckFileExists = true;
				dlg.FileName = string.Empty;
                dlg.Multiselect = false;
				dlg.RestoreDirectory = true;

				if (dlg.ShowDialog() != DialogResult.OK)
					return;

				byte[] imageData;
				string errorText;
				imageData = GetImageData(dlg.FileName, out errorText);

				if (imageData == null)
				{
					cylatroMessageBox.ShowError(Resources.Artikeldetails.TabBilder_Fehler_FehlerBeimLadenDesBildes, errorText);
					return;
				}

				var bild = new Bild(imageData, dlg.FileName);
				// Taken before the row's Bild is changed, since afterwards the selected item
				// carries the new hash.
				var hashOld = _typedListView.SelectedItem.Bild.Hash;

				try
				{
					if (_dataSource.InternerPlattformTyp == cylatroPlattform.PlattformTyp.Plattform_quadeDor)
					{
						if (!_dataSource.Artikelbilder.Any(a => a.InternerPlattformTyp == cylatroPlattform.PlattformTyp.Plattform_quadeDor && a.Bild.Hash == bild.Hash))
						{
							// Collected before the selected row changes, while the entries still
							// carry the old hash.
							var removeItems = _dataSource.Artikelbilder.Where(a => a.Bild.Hash == hashOld).ToList();

							_typedListView.SelectedItem.Bild = bild;

							foreach (var tmpArtikelbild in removeItems)
							{
								tmpArtikelbild.ReplaceBild(bild);
							}

							if (BildVorschauControl != null)
								BildVorschauControl.DataSource = _typedListView.SelectedItem.Bild;
						}
						else
						{
							error = true;
						}
					}
					else
					{
						if (!_dataSource.Artikelbilder.Any(a => a.InternerPlattformTyp == _dataSource.InternerPlattformTyp && a.InternePlattformNummer == _dataSource.InternePlattformNummer && a.Bild.Hash == bild.Hash))
						{
							var removeItem = _typedListView.SelectedItem;
							removeItem.Bild = new Bild(imageData, dlg.FileName);
							// Announces the change on the underlying Artikelbild after the view
							// model received the new Bild.
							removeItem.Artikelbild.RaiseChanged();

							if (BildVorschauControl != null)
								BildVorschauControl.DataSource = _typedListView.SelectedItem.Bild;

							if (!_dataSource.Artikelbilder.Any(a => a.InternerPlattformTyp != cylatroPlattform.PlattformTyp.Plattform_quadeDor && a.Bild.Hash == hashOld))
							{
								var removeItems = _dataSource.Artikelbilder.Where(a => a.Bild.Hash == hashOld).ToList();
								foreach (var tmpArtikelbild in removeItems)
								{
									tmpArtikelbild.ReplaceBild(new Bild(imageData, dlg.FileName));
								}
							}
							else if (!_dataSource.Artikelbilder.Any(a => a.InternerPlattformTyp == cylatroPlattform.PlattformTyp.Plattform_quadeDor && a.Bild.Hash == bild.Hash))
							{
								var neuesArtikelbild = _legacyArtikelObjectFactory.CreateArtikelbild(bild, _dataSource.Artikel.ArtikelKey, cylatroPlattform.PlattformTyp.Plattform_quadeDor, new ShopKey(0));

								// Same numbering as in AddArtikelbild: one past the highest
								// quadeDor Nummer, or 1.
								var maxNummer = _dataSource.Artikelbilder.OrderByDescending(a => a.Nummer).FirstOrDefault(a => a.InternerPlattformTyp == cylatroPlattform.PlattformTyp.Plattform_quadeDor);
								if (maxNummer != null)
									neuesArtikelbild.Nummer = maxNummer.Nummer + 1;
								else
									neuesArtikelbild.Nummer = 1;

								_dataSource.Artikelbilder.Add(neuesArtikelbild);
							}
						}
						else
						{
							error = true;
						}
					}

					if (error)
						cylatroMessageBox.Show(string.Format(Resources.Artikeldetails.TabBilder_Hinzufuegen_BildBereitsVorhanden, dlg.FileName), MessageBoxButtons.OK, MessageBoxIcon.Error);

				}
				catch (Exception ex)
				{
					cylatroErrorHandler.Show(ex);
				}
			}
		}

		/// <summary>
		/// Exports each selected image whose data passes IsValidFormat, named after the article's
		/// cName plus " - " and the row's Nummer, for example "… - 3"; other images are skipped
		/// without a message, and each failed export shows its own error.
		/// </summary>
		private void Export()
		{
			foreach (var artikelbildViewModel in _typedListView.SelectedItems)
			{
				if (ImageHelper.IsValidFormat(artikelbildViewModel.Bild.Bilddaten))
				{
					if (ImageHelper.Export(artikelbildViewModel.Bild.Bilddaten, $"{new jallaZa(artikelbildViewModel.InterneArtikelNummer).cName} - {artikelbildViewModel.Nummer}") == ImageExportResult.ExportError)
					{
						cylatroErrorHandler.ShowMessage(Resources.Artikeldetails.TabBilder_Export_Fehler_Titel, Resources.Artikeldetails.TabBilder_Export_Fehler_Text);
					}
				}
			}
		}

		/// <summary>
		/// Deletes the selected rows. On quadeDor every entry with the same hash is removed from
		/// all platforms and shops; otherwise only the entry of the current platform and shop. The
		/// rows leave the list through ArtikelbilderOnBeforeRemoveItem.
		/// </summary>
		private void Remove()
		{
			if (_typedListView.SelectedItem == null && _typedListView.SelectedItems.Count < 2)
				return;

			if (DataSource == null)
				return;

			foreach (var artikelbildViewModel in _typedListView.SelectedItems)
			{
				if (DataSource.InternerPlattformTyp == cylatroPlattform.PlattformTyp.Plattform_quadeDor)
				{
					// ToList snapshots the matches, so Artikelbilder is not changed while the
					// query runs over it.
					var artikelbilder = _dataSource.Artikelbilder.Where(a => a.Bild.Hash == artikelbildViewModel.Bild.Hash).ToList();
					foreach (var removeItem in artikelbilder)
					{
						_dataSource.Artikelbilder.Remove(removeItem);
					}
				}
				else
				{
					RemoveFromPlattformShop(artikelbildViewModel, DataSource.InternerPlattformTyp, DataSource.InternePlattformNummer);
				}
			}
		}

		/// <summary>
		/// Treats dropped files like files picked in AddFromFile, but only while the add button is
		/// enabled; failures are listed in one message through a different ShowMessage overload.
		/// </summary>
		private void listView_DragDrop(object sender, DragEventArgs e)
		{
			if (!btnAdd.Enabled)
				return;

			if (!e.Data.GetDataPresent(DataFormats.FileDrop))
				return;

			var dragFiles = (string[])e.Data.GetData(DataFormats.FileDrop);

			var list = new List<string>();
			foreach (var fileName in dragFiles)
			{
				byte[] imageData;
				string errorText;
				imageData = GetImageData(fileName, out errorText);

				if (imageData == null)
					list.Add(Path.GetFileName(fileName) + " " + errorText);
				else
				{
					var bild = new Bild(imageData, fileName);
					AddArtikelbild(bild);
				}
			}

			if (list.Any())
			{
				var resolver = new InstanceResolver();
				resolver.CreateInstance<CYLATRO.Wawi.Contracts.Windows.IMessageWindowService>().ShowMessage(string.Format(Resources.Artikeldetails.TabBilder_Hinzufuegen_AndereQuellen_FolgendeBilderWurdenNichtImportiert, MarkdownConstants.NewLine, string.Join(MarkdownConstants.NewLine, list)),
				                                                                                       Resources.Artikeldetails.TabBilder_Hinzufuegen_AndereQuellen_Fehler,
					                                                                                   false);
			}
		}

		/// <summary>
		/// Offers Copy only for file drops and None for anything else; while the add button is
		/// disabled the effect is left unchanged.
		/// </summary>
		private void listView_DragEnter(object sender, DragEventArgs e)
		{
			if (!btnAdd.Enabled)
				return;

			e.Effect = e.Data.GetDataPresent(DataFormats.FileDrop) ? DragDropEffects.Copy : DragDropEffects.None;
		}

		/// <summary>
		/// Clears Sync on every selected row.
		/// </summary>
		private void StatusCancel()
		{
			foreach (var item in _typedListView.SelectedItems)
			{
				item.Sync = false;
			}
		}

		/// <summary>
		/// Sets Sync on every selected row.
		/// </summary>
		private void StatusSend()
		{
			foreach (var item in _typedListView.SelectedItems)
			{
				item.Sync = true;
			}
		}

		/// <summary>
		/// Swaps the Nummer of the selected row with the row above it in display order. The first
		/// row returns early; First on an empty list throws, which is swallowed. Example: A=1, B=2
		/// with B selected: A is parked at 3, the maximum plus one, then B becomes 1 and A becomes
		/// 2.
		/// </summary>
		private void MoveUp()
		{
			if (_typedListView.DataSource != null)
			{
				try
				{
					if (_typedListView.OrderedItems.First() == _typedListView.SelectedItem)
						return;
				}
				catch (Exception)
				{
				}
			}

			ArtikelbildViewModel lastElement = null;
			ArtikelbildViewModel swapElement = null;

			// Stops at the selected row, leaving it in lastElement and its predecessor in
			// swapElement.
			foreach (ArtikelbildViewModel item in _typedListView.OrderedItems)
			{
				if (lastElement != null)
					swapElement = lastElement;

				lastElement = item;
				if (lastElement == _typedListView.SelectedItem)
					break;
			}

			// With the selection on the first row swapElement stays null and nothing changes.
			if (lastElement != null && swapElement != null && _typedListView.DataSource != null)
			{
				var tempInt = swapElement.Nummer;
				var tempInt2 = lastElement.Nummer;

				swapElement.Nummer = _typedListView.DataSource.Max(ab => ab.Nummer) + 1;
				lastElement.Nummer = tempInt;
				swapElement.Nummer = tempInt2;
			}
		}

		/// <summary>
		/// Swaps the Nummer of the selected row with the row below it. Example: A=1, B=2, C=3 with
		/// B selected: the loop ends with lastElement B and swapElement C; C is parked at 4, B
		/// becomes 3 and C becomes 2. The last row returns early, and Last on an empty list throws,
		/// which is swallowed.
		/// </summary>
		private void MoveDown()
		{
			if (_typedListView.DataSource != null)
			{
				try
				{
					if (_typedListView.OrderedItems.Last() == _typedListView.SelectedItem)
						return;
				}
				catch (Exception)
				{
				}
			}

			ArtikelbildViewModel lastElement = null;
			ArtikelbildViewModel swapElement = null;

			// lastElement trails one step behind swapElement; the loop breaks once lastElement is
			// the selected row, so swapElement then holds the next row.
			foreach (ArtikelbildViewModel item in _typedListView.OrderedItems)
			{
				if (swapElement != null)
					lastElement = swapElement;

				swapElement = item;
				if (lastElement == _typedListView.SelectedItem)
					break;
			}

			if (lastElement != null && swapElement != null && _typedListView.DataSource != null)
			{
				var tempInt = swapElement.Nummer;
				var tempInt2 = lastElement.Nummer;

				swapElement.Nummer = _typedListView.DataSource.Max(ab => ab.Nummer) + 1;
				_typedListView.SelectedItem.Nummer = tempInt;
				swapElement.Nummer = tempInt2;
			}
		}

		/// <summary>
		/// Das selektierte Artikelbild.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public ArtikelbildViewModel SelectedItem => _typedListView.SelectedItem;

		/// <summary>
		/// Setting this also resets the remembered initial value and switches the empty-list text
		/// between its two resource variants.
		/// </summary>
		[Browsable(true)]
		public bool ButtonsEnabled
		{
			get { return _buttonsEnabled; }
			set
			{
				_buttonsEnabled = value;
				_initialButtonsEnabled = ButtonsEnabled;
				listView.EmptyListMessage = ButtonsEnabled ? Resources.Artikeldetails.TabBilder_Tabelle_Wasserzeichen_WennLeer_Alternativ : Resources.Artikeldetails.TabBilder_Tabelle_Wasserzeichen_WennLeer;
			}
		}

		/// <summary>
		/// When buttons were enabled initially, a multi-selection turns _buttonsEnabled off and a
		/// single selection turns it back on; when they were not, the setter does nothing and
		/// MultiSelected stays false.
		/// </summary>
		public bool MultiSelected
		{
			get { return _multiSelected; }
			set
			{
				if (!_initialButtonsEnabled)
					return;

				_buttonsEnabled = !value && _initialButtonsEnabled;
				_multiSelected = value;
			}
		}

		/// <summary>
		/// Assigning rebuilds the rows through BuildDataSource; the getter returns the current
		/// source, and assignments in design mode are ignored.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		internal ArtikelbildpflegeControlDataSource DataSource
		{
			get { return _dataSource; }
			set
			{
				if (DesignMode)
					return;

				BuildDataSource(value);
			}
		}

		/// <summary>
		/// Sets all button, menu and empty-list texts from resources, replacing the texts given in
		/// InitializeComponent.
		/// </summary>
		public void InitializeLocalizations()
		{
			btnSaveSort.Text = Resources.Artikeldetails.TabBilder_Button_SortierungUebernehmen;
			btnAdd.Text = Resources.Artikeldetails.TabBilder_Button_Hinzufuegen;
			ausDateiToolStripMenuItem.Text = Resources.Artikeldetails.TabBilder_Button_Hinzufuegen_AusDatei;
			vonURLToolStripMenuItem.Text = Resources.Artikeldetails.TabBilder_Button_Hinzufuegen_AndereQuellen;
			vonArtikelToolStripMenuItem.Text = Resources.Artikeldetails.TabBilder_Button_Hinzufuegen_VonArtikel;
			btnReplace.Text = Resources.Artikeldetails.TabBilder_Button_Ersetzen;
			btnExport.Text = Resources.Artikeldetails.TabBilder_Button_Exportieren;
			btnRemove.Text = Resources.Artikeldetails.TabBilder_Button_Loeschen;
			btnStatus.Text = Resources.Artikeldetails.TabBilder_Button_ErneutSenden;
			tsmiStatusSetzenUebertragungAbbrechen.Text = Resources.Artikeldetails.TabBilder_Tabelle_Kontextmenue_SendenAbbrechen;
			listView.EmptyListMessage = Resources.Artikeldetails.TabBilder_Tabelle_Wasserzeichen_WennLeer;
		}

		/// <summary>
		/// Disposes the designer container, which owns the split buttons and context menus created
		/// with it.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
				components.Dispose();

			base.Dispose(disposing);
		}

		/// <summary>
		/// Designer layout: the list view fills row 0 of the main table and the button row sits in
		/// row 1; the list view's selection, column, drag-enter and drop events are wired here to
		/// this control's handlers.
		/// </summary>
		private void InitializeComponent()
		{
			components = new Container();
			tableLayoutPanelMain = new TableLayoutPanel();
			flowLayoutPanel1 = new FlowLayoutPanel();
			btnUp = new Button();
			btnDown = new Button();
			btnSaveSort = new Button();
			btnAdd = new SplitButton(components);
			contextMenuStripAdd = new ContextMenuStrip(components);
			ausDateiToolStripMenuItem = new ToolStripMenuItem();
			vonURLToolStripMenuItem = new ToolStripMenuItem();
			vonArtikelToolStripMenuItem = new ToolStripMenuItem();
			btnReplace = new Button();
			btnExport = new Button();
			btnRemove = new Button();
			btnStatus = new SplitButton(components);
			contextMenuStripStatus = new ContextMenuStrip(components);
			tsmiStatusSetzenUebertragungAbbrechen = new ToolStripMenuItem();
			listView = new CYLATRO.Common.Forms.ListView.DataListView();
			tableLayoutPanelMain.SuspendLayout();
			flowLayoutPanel1.SuspendLayout();
			contextMenuStripAdd.SuspendLayout();
			contextMenuStripStatus.SuspendLayout();
			SuspendLayout();
			// 
			// tableLayoutPanelMain
			// 
			tableLayoutPanelMain.AutoSize = true;
			tableLayoutPanelMain.ColumnCount = 1;
			tableLayoutPanelMain.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
			tableLayoutPanelMain.Controls.Add(flowLayoutPanel1, 0, 1);
			tableLayoutPanelMain.Controls.Add(listView, 0, 0);
			tableLayoutPanelMain.Dock = DockStyle.Fill;
			tableLayoutPanelMain.Location = new Point(0, 0);
			tableLayoutPanelMain.Name = "tableLayoutPanelMain";
			tableLayoutPanelMain.RowCount = 2;
			tableLayoutPanelMain.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
			tableLayoutPanelMain.RowStyles.Add(new RowStyle());
			tableLayoutPanelMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
			tableLayoutPanelMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
			tableLayoutPanelMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
			tableLayoutPanelMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
			tableLayoutPanelMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
			tableLayoutPanelMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
			tableLayoutPanelMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
			tableLayoutPanelMain.Size = new Size(658, 341);
			tableLayoutPanelMain.TabIndex = 1;
			// 
			// flowLayoutPanel1
			// 
			flowLayoutPanel1.AutoSize = true;
			flowLayoutPanel1.Controls.Add(btnUp);
			flowLayoutPanel1.Controls.Add(btnDown);
			flowLayoutPanel1.Controls.Add(btnSaveSort);
			flowLayoutPanel1.Controls.Add(btnAdd);
			flowLayoutPanel1.Controls.Add(btnReplace);
			flowLayoutPanel1.Controls.Add(btnExport);
			flowLayoutPanel1.Controls.Add(btnRemove);
			flowLayoutPanel1.Controls.Add(btnStatus);
			flowLayoutPanel1.Dock = DockStyle.Fill;
			flowLayoutPanel1.Location = new Point(3, 309);
			flowLayoutPanel1.Name = "flowLayoutPanel1";
			flowLayoutPanel1.Size = new Size(652, 29);
			flowLayoutPanel1.TabIndex = 0;
			// 
			// btnUp
			// 
			btnUp.Dock = DockStyle.Right;
			btnUp.Image = melveFen.Properties.Resources.arrow_t;
			btnUp.Location = new Point(3, 3);
			btnUp.Name = "btnUp";
			btnUp.Size = new Size(22, 23);
			btnUp.TabIndex = 5;
			btnUp.UseVisualStyleBackColor = true;
			// 
			// btnDown
			// 
			btnDown.Dock = DockStyle.Right;
			btnDown.Image = melveFen.Properties.Resources.arrow_b;
			btnDown.Location = new Point(31, 3);
			btnDown.Name = "btnDown";
			btnDown.Size = new Size(22, 23);
			btnDown.TabIndex = 6;
			btnDown.UseVisualStyleBackColor = true;
			// 
			// btnSaveSort
			// 
			btnSaveSort.Location = new Point(59, 3);
			btnSaveSort.Name = "btnSaveSort";
			btnSaveSort.Size = new Size(130, 23);
			btnSaveSort.TabIndex = 7;
			btnSaveSort.Text = "Sortierung &übernehmen";
			btnSaveSort.UseVisualStyleBackColor = true;
			// 
			// btnAdd
			// 
			btnAdd.AutoSize = true;
			btnAdd.ContextMenuStrip = contextMenuStripAdd;
			btnAdd.Location = new Point(195, 3);
			btnAdd.Name = "btnAdd";
			btnAdd.Size = new Size(89, 23);
			btnAdd.SplitMenuStrip = contextMenuStripAdd;
			btnAdd.TabIndex = 0;
			btnAdd.Text = "&Hinzufügen";
			btnAdd.UseVisualStyleBackColor = true;
			// 
			// contextMenuStripAdd
			// 
			contextMenuStripAdd.Items.AddRange(new ToolStripItem[] { ausDateiToolStripMenuItem, vonURLToolStripMenuItem, vonArtikelToolStripMenuItem });
			contextMenuStripAdd.Name = "contextMenuStripAdd";
			contextMenuStripAdd.Size = new Size(157, 70);
			// 
			// ausDateiToolStripMenuItem
			// 
			ausDateiToolStripMenuItem.Name = "ausDateiToolStripMenuItem";
			ausDateiToolStripMenuItem.Size = new Size(156, 22);
			ausDateiToolStripMenuItem.Text = "Aus Datei...";
			// 
			// vonURLToolStripMenuItem
			// 
			vonURLToolStripMenuItem.Name = "vonURLToolStripMenuItem";
			vonURLToolStripMenuItem.Size = new Size(156, 22);
			vonURLToolStripMenuItem.Text = "Andere Quellen";
			// 
			// vonArtikelToolStripMenuItem
			// 
			vonArtikelToolStripMenuItem.Name = "vonArtikelToolStripMenuItem";
			vonArtikelToolStripMenuItem.Size = new Size(156, 22);
			vonArtikelToolStripMenuItem.Text = "Von Artikel...";
			// 
			// btnReplace
			// 
			btnReplace.Location = new Point(290, 3);
			btnReplace.Name = "btnReplace";
			btnReplace.Size = new Size(74, 23);
			btnReplace.TabIndex = 1;
			btnReplace.Text = "E&rsetzen";
			btnReplace.UseVisualStyleBackColor = true;
			// 
			// btnExport
			// 
			btnExport.AutoSize = true;
			btnExport.Location = new Point(370, 3);
			btnExport.Name = "btnExport";
			btnExport.Size = new Size(79, 23);
			btnExport.TabIndex = 2;
			btnExport.Text = "E&xportieren";
			btnExport.UseVisualStyleBackColor = true;
			// 
			// btnRemove
			// 
			btnRemove.Location = new Point(455, 3);
			btnRemove.Name = "btnRemove";
			btnRemove.Size = new Size(75, 23);
			btnRemove.TabIndex = 3;
			btnRemove.Text = "Lösch&en";
			btnRemove.UseVisualStyleBackColor = true;
			// 
			// btnStatus
			// 
			btnStatus.AutoSize = true;
			btnStatus.ContextMenuStrip = contextMenuStripStatus;
			btnStatus.Location = new Point(536, 3);
			btnStatus.Name = "btnStatus";
			btnStatus.Size = new Size(104, 23);
			btnStatus.SplitMenuStrip = contextMenuStripStatus;
			btnStatus.TabIndex = 4;
			btnStatus.Text = "Erneut &senden";
			btnStatus.UseVisualStyleBackColor = true;
			// 
			// contextMenuStripStatus
			// 
			contextMenuStripStatus.Items.AddRange(new ToolStripItem[] { tsmiStatusSetzenUebertragungAbbrechen });
			contextMenuStripStatus.Name = "contextMenuStripStatus";
			contextMenuStripStatus.Size = new Size(173, 26);
			// 
			// tsmiStatusSetzenUebertragungAbbrechen
			// 
			tsmiStatusSetzenUebertragungAbbrechen.Name = "tsmiStatusSetzenUebertragungAbbrechen";
			tsmiStatusSetzenUebertragungAbbrechen.Size = new Size(172, 22);
			tsmiStatusSetzenUebertragungAbbrechen.Text = "Senden abbrechen";
			// 
			// listView
			// 
			listView.AllowDrop = true;
			listView.AllowRearrangingDragAndDrop = false;
			listView.AutoSelectAddedItem = true;
			listView.AutoSelectFirstItem = true;
			listView.AutoSelectNextItemAfterRemoval = true;
			listView.CheckBoxes = false;
			listView.ColumnHeaderStyle = ColumnHeaderStyle.Clickable;
			listView.DataMember = "";
			listView.DataSource = null;
			listView.Dock = DockStyle.Fill;
			listView.EditCommand = null;
			listView.EmptyListMessage = "Keine Bilder vorhanden.";
			listView.Filter = null;
			listView.InfoText = null;
			listView.IsLoading = false;
			listView.Location = new Point(3, 3);
			listView.MultiSelect = true;
			listView.Name = "listView";
			listView.RemoveCommand = null;
			listView.SelectedItem = null;
			listView.Size = new Size(652, 300);
			listView.TabIndex = 0;
			listView.SelectionChanged += listView_SelectionChanged;
			listView.ColumnsGenerated += listView_ColumnsGenerated;
			listView.DragDrop += listView_DragDrop;
			listView.DragEnter += listView_DragEnter;
			// 
			// ArtikelbildpflegeControl
			// 
			AutoScaleDimensions = new SizeF(6F, 13F);
			AutoScaleMode = AutoScaleMode.Font;
			Controls.Add(tableLayoutPanelMain);
			Name = "ArtikelbildpflegeControl";
			Size = new Size(658, 341);
			tableLayoutPanelMain.ResumeLayout(false);
			tableLayoutPanelMain.PerformLayout();
			flowLayoutPanel1.ResumeLayout(false);
			flowLayoutPanel1.PerformLayout();
			contextMenuStripAdd.ResumeLayout(false);
			contextMenuStripStatus.ResumeLayout(false);
			ResumeLayout(false);
			PerformLayout();
		}
	}
}
