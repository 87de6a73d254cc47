/*
 * Shows Amazon VCS-Lite upload records in a data list view, with a filter control above it and a
 * read-only message box below it, and exposes upload, print and open-overview actions that the
 * hosting code handles. The constructor builds the designer controls and wraps the list view in a
 * typed view. It then binds each action to its button and menu items, using the selected rows as
 * the action's element, and hooks selection changes so the chosen row's message is shown. Setting
 * DataSource hands the filter model to the filter control and creates a data manager that fills
 * the list and the count label. Replacing the data source disposes the previous manager.
 */
using melveFen.Classes.ListView;
using melveFen.ControllerClasses;
using melveFen.ControllerClasses.Amazon;
using melveFen.Forms.Marktplatzverwaltung.AmazonBelegupload.Models;
using melveFen.Forms.Marktplatzverwaltung.Resources;
using CYLATRO.Common.Forms.ListView;
using CYLATRO.Wawi.Contracts;
using talteNor.Actions;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

#nullable enable

namespace melveFen.Forms.Marktplatzverwaltung.AmazonBelegupload.Forms
{
    [ToolboxItem(false)]
    public partial class VcsLiteBeleguploadControl : privaNix.cylatroUserControl, ILocalizable
    {
        /// <summary>
        /// Assigned only in InitializeListviewsAndButtonActions, so that call must come before
        /// anything that raises SelectionChanged, because PositionsChanged reads this field.
        /// </summary>
        private TypedDataListView<VcsLiteBeleguploadViewModel> _typedDataListViewBuchungsdaten;
        private VcsLiteBeleguploadDatasource? _dataSource;
        /// <summary>
        /// Owned by this control: disposed whenever DataSource is set, and again in Dispose(bool)
        /// in the designer part.
        /// </summary>
        private ListViewAsyncDataManager<VcsLiteBeleguploadViewModel>? _listViewAsyncDataManagerBuchungsdaten;

        /// <summary>
        /// Enabled when at least one selected row has a UiStatus that allows a new upload;
        /// selecting three rows of which only one qualifies still enables it. On an empty list Any
        /// returns false.
        /// </summary>
        private readonly ElementAction<IList<VcsLiteBeleguploadViewModel>> _actionUploadAgain = ActionFactory.ForAtLeastOneArgument<VcsLiteBeleguploadViewModel>(item => item.Any(s => AmazonBeleguploadService.CanUploadAgain(s.UiStatus)));
        private readonly ElementAction<IList<VcsLiteBeleguploadViewModel>> _actionPrintAndUploadAgain = ActionFactory.ForAtLeastOneArgument<VcsLiteBeleguploadViewModel>(item => item.Any(s => AmazonBeleguploadService.CanPrintAgain(s.UiStatus)));
        /// <summary>
        /// The background and foreground variants use the same predicate, so both selected-rows
        /// print entries are enabled or disabled together.
        /// </summary>
        private readonly ElementAction<IList<VcsLiteBeleguploadViewModel>> _actionStartPrintingAusgewaehlteBackground = ActionFactory.ForAtLeastOneArgument<VcsLiteBeleguploadViewModel>(item => item.Any(s => AmazonBeleguploadService.CanStartPrinting(s.UiStatus)));
        private readonly ElementAction<IList<VcsLiteBeleguploadViewModel>> _actionStartPrintingAusgewaehlteForeground = ActionFactory.ForAtLeastOneArgument<VcsLiteBeleguploadViewModel>(item => item.Any(s => AmazonBeleguploadService.CanStartPrinting(s.UiStatus)));
        /// <summary>
        /// This predicate only checks that the list is not empty and applies no status check,
        /// unlike the other element actions.
        /// </summary>
        private readonly ElementAction<IList<VcsLiteBeleguploadViewModel>> _actionAmazonUebersichtOeffnen = ActionFactory.ForSingleArgument<VcsLiteBeleguploadViewModel>(item => item.Any());

        /// <summary>
        /// The print-all actions take no element and no predicate here, so they do not depend on
        /// the list selection.
        /// </summary>
        private readonly SimpleAction _startPrintingAllBackgroundAction = new();
        private readonly SimpleAction _startPrintingAllForegroundAction = new();

        public VcsLiteBeleguploadControl()
        {
            InitializeComponent();
            // Must follow InitializeComponent because it binds designer-created controls. It must
            // also come before the handler below, which uses the typed view this call creates.
            InitializeListviewsAndButtonActions();

            dlvBuchungsdaten.SelectionChanged += PositionsChanged;

            // Runs last so the resource strings overwrite the texts set in the designer.
            InitializeLocalizations();
        }

        public IElementAction<IList<VcsLiteBeleguploadViewModel>> ActionUploadAgain => _actionUploadAgain;
        public IElementAction<IList<VcsLiteBeleguploadViewModel>> ActionPrintAndUploadAgain => _actionPrintAndUploadAgain;
        public IElementAction<IList<VcsLiteBeleguploadViewModel>> ActionStartPrintingAusgewaehlteBackground => _actionStartPrintingAusgewaehlteBackground;
        public IElementAction<IList<VcsLiteBeleguploadViewModel>> ActionStartPrintingAusgewaehlteForeground => _actionStartPrintingAusgewaehlteForeground;
        public IElementAction<IList<VcsLiteBeleguploadViewModel>> ActionAmazonUebersichtOeffnen => _actionAmazonUebersichtOeffnen;
        public ISimpleAction ActionStartPrintingAllBackground => _startPrintingAllBackgroundAction;
        public ISimpleAction ActionStartPrintingAllForeground => _startPrintingAllForegroundAction;

        /// <summary>
        /// Hidden so the designer does not write this property into InitializeComponent; the data
        /// source is only set at run time.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public VcsLiteBeleguploadDatasource? DataSource
        {
            get => _dataSource;
            set
            {
                _dataSource = value;
                // The previous manager is disposed before the new one is created, so only one
                // manager stays attached to the list view and count label.
                _listViewAsyncDataManagerBuchungsdaten?.Dispose();

                if (value != null)
                {
                    _VcsLiteBeleguploadFilterControl1.DataSource = value.Filter;
                    // The manager receives the list view, the data source and the count label, and
                    // from then on supplies their content.
                    _listViewAsyncDataManagerBuchungsdaten = new ListViewAsyncDataManager<VcsLiteBeleguploadViewModel>(dlvBuchungsdaten, value, lblAnzahlBuchungsdaten);
                }
                else
                {
                    // Without a data source no manager is created, so the list and the filter
                    // control are cleared directly.
                    dlvBuchungsdaten.DataSource = null;
                    _VcsLiteBeleguploadFilterControl1.DataSource = null;
                }
            }
        }

        private void PositionsChanged(object? sender, EventArgs e)
        {
            // The message is only updated when exactly one row is selected. With no rows or
            // several rows, rtbMessage keeps the last message shown.
            if (_typedDataListViewBuchungsdaten.SelectedItems.Count != 1 || _dataSource == null)
                return;

            // Single cannot throw here because the count was checked to be 1. A null row or a null
            // Meldung both result in an empty text.
            var selectedItem = _typedDataListViewBuchungsdaten.SelectedItems.Single();
            rtbMessage.Text = selectedItem?.Meldung ?? string.Empty;
        }

        private void InitializeListviewsAndButtonActions()
        {
            // Every element action below receives the same SelectedItems list from this wrapper as
            // its element.
            _typedDataListViewBuchungsdaten = new TypedDataListView<VcsLiteBeleguploadViewModel>(dlvBuchungsdaten);

            _actionUploadAgain.Element = _typedDataListViewBuchungsdaten.SelectedItems;
            _actionUploadAgain.Bind(btnUpload, tsmiUpload);

            _actionPrintAndUploadAgain.Element = _typedDataListViewBuchungsdaten.SelectedItems;
            _actionPrintAndUploadAgain.Bind(btnPrintAndUpload, tsmiPrintAndUpload);

            _actionStartPrintingAusgewaehlteBackground.Element = _typedDataListViewBuchungsdaten.SelectedItems;
            // The background action is also bound to the parent submenu item
            // tsmiPrintingAusgewaehlte, while the foreground action is bound only to its own item.
            _actionStartPrintingAusgewaehlteBackground.Bind(tsmiPrintingAusgewaehlteBackground, tsmiPrintingAusgewaehlte);

            _actionStartPrintingAusgewaehlteForeground.Element = _typedDataListViewBuchungsdaten.SelectedItems;
            _actionStartPrintingAusgewaehlteForeground.Bind(tsmiPrintingAusgewaehlteForeground);

            _actionAmazonUebersichtOeffnen.Element = _typedDataListViewBuchungsdaten.SelectedItems;
            _actionAmazonUebersichtOeffnen.Bind(btnAmazonUebersichtOeffnen, tsmiAmazonUebersichtOeffnen);

            // Only the submenu leaf items are bound. The split button and tsmiStartPrinting both
            // open cmsPrinting and are not bound to any action.
            _startPrintingAllBackgroundAction.Bind(tsmiPrintingAlleBackground);
            _startPrintingAllForegroundAction.Bind(tsmiPrintingAlleForeground);
        }

        #region Localization

        /// <summary>
        /// Public as part of ILocalizable. It sets every visible caption, tooltip and the
        /// empty-list message from MarktplatzAmazonResources.
        /// </summary>
        public void InitializeLocalizations()
        {
            dlvBuchungsdaten.EmptyListMessage = MarktplatzAmazonResources.DataListView_EmptyListMessage;

            gbUpload.Text = MarktplatzAmazonResources.AmazonVcsLiteBelegupload_GroupBox_Upload;
            gbMessage.Text = MarktplatzAmazonResources.AmazonVcsLiteBelegupload_GroupBox_Meldung;           

            // ContextMenu
            tsmiPrintAndUpload.Text = MarktplatzAmazonResources.AmazonVcsLiteBelegupload_Button_PrintAndUploadAgain;
            btnPrintAndUpload.Text = MarktplatzAmazonResources.AmazonVcsLiteBelegupload_Button_PrintAndUploadAgain;
            
            btnUpload.Text = MarktplatzAmazonResources.AmazonVcsLiteBelegupload_Button_UploadAgain;            
            tsmiUpload.Text = MarktplatzAmazonResources.AmazonVcsLiteBelegupload_Button_UploadAgain;                        

            // The context-menu entry and the split button share one caption, and both lead to the
            // same cmsPrinting menu.
            tsmiStartPrinting.Text = MarktplatzAmazonResources.AmazonVcsLiteBelegupload_Button_StartPrinting;
            sbtnStartPrinting.Text = MarktplatzAmazonResources.AmazonVcsLiteBelegupload_Button_StartPrinting;
            tsmiPrintingAlle.Text = MarktplatzAmazonResources.AmazonVcsLiteBelegupload_Button_StartPrinting_Alle;
            tsmiPrintingAusgewaehlte.Text = MarktplatzAmazonResources.AmazonVcsLiteBelegupload_Button_StartPrinting_Ausgewaehlte;
            tsmiPrintingAlleBackground.Text = MarktplatzAmazonResources.AmazonVcsLiteBelegupload_Button_StartPrinting_Alle_Hintergrund;
            tsmiPrintingAlleBackground.ToolTipText = MarktplatzAmazonResources.AmazonVcsLiteBelegupload_Button_Tooltip_StartPrinting_Hintergrund;
            tsmiPrintingAlleForeground.Text = MarktplatzAmazonResources.AmazonVcsLiteBelegupload_Button_StartPrinting_Alle_Vordergrund;
            tsmiPrintingAlleForeground.ToolTipText = MarktplatzAmazonResources.AmazonVcsLiteBelegupload_Button_Tooltip_StartPrinting_Alle_Vordergrund;
            tsmiPrintingAusgewaehlteBackground.Text = MarktplatzAmazonResources.AmazonVcsLiteBelegupload_Button_StartPrinting_Aausgewaehlte_Hintergrund;
            tsmiPrintingAusgewaehlteBackground.ToolTipText = MarktplatzAmazonResources.AmazonVcsLiteBelegupload_Button_Tooltip_StartPrinting_Hintergrund;
            tsmiPrintingAusgewaehlteForeground.Text = MarktplatzAmazonResources.AmazonVcsLiteBelegupload_Button_StartPrinting_Aausgewaehlte_Vordergrund;
            tsmiPrintingAusgewaehlteForeground.ToolTipText = MarktplatzAmazonResources.AmazonVcsLiteBelegupload_Button_Tooltip_StartPrinting_Alle_Vordergrund;

            tsmiAmazonUebersichtOeffnen.Text = MarktplatzAmazonResources.AmazonVcsLiteBelegupload_Button_AmazonUebersichtOeffnen;
            btnAmazonUebersichtOeffnen.Text = MarktplatzAmazonResources.AmazonVcsLiteBelegupload_Button_AmazonUebersichtOeffnen;
        }

        #endregion
    }
}
