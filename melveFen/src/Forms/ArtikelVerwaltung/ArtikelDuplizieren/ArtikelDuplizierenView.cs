/*
 * Runs a dialog in which a source article's properties can be ticked for copying into a new target
 * article, whose number and name are edited in text boxes. The constructor builds the controls,
 * fills in localized texts and, at run time only, creates the binders, the typed list wrapper, the
 * footer buttons and the bindings. The caller then assigns ViewModel, which feeds the target
 * article to its binder, hooks the source article so name changes update the header title, and
 * rebuilds the property list from SelectableItems. The two checkboxes are bound to the view model,
 * and the footer buttons end ShowDialog with OK or Cancel.
 */
namespace melveFen.Forms.ArtikelVerwaltung.ArtikelDuplizieren
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Linq;
    using System.Windows.Forms;
    using CYLATRO.Common.Forms.ListView;
    using talteNor.Binding;
    using melveFen.Forms.Binder;
    using talteNor.cylatroForm;
    using privaNix;
    using melveFen.Models.MVCModels.ArtikeldetailsKopieren;
    using melveFen.WPF.DialogHeader;
    using prireTec.classes.Models.Artikeldetails;
    using CYLATRO.Wawi.Contracts;

    /// <summary>
    /// Dialog for duplicating an article. It binds the target article's number and name, the view
    /// model's two options and the list of properties to copy.
    /// </summary>
    public class ArtikelDuplizierenView : cylatroForm, ILocalizable
    {
	    /// <summary>
	    /// Holds the source article, but no Bind calls are made on it, so it only stores the value
	    /// behind SourceArtikel and lets Dispose find the article to unhook.
	    /// </summary>
	    private readonly SimpleObjectBinder<IArtikel> SourceArtikelBinder;
        private readonly SimpleObjectBinder<IArtikel> ZielArtikelBinder;
        /// <summary>
        /// Typed wrapper over EigenschaftenListView in which each row wraps one SelectableItems
        /// entry; it is null in design mode.
        /// </summary>
        private readonly TypedDataListView<ArtikelDetailsKopierenPropertySelectorColumnDefinitionWrapper> ListView;
        private readonly SimpleObjectBinder<ArtikelDuplizierenViewModel> ViewModelBinder;

        private IContainer components;
        private DialogHeader HeaderDialog;
        private cylatroDialogFooter DialogFooter;
        private TableLayoutPanel HauptTableLayoutPanel;
        private TableLayoutPanel EingabeTableLayoutPanel;
        private Label NummerLabel;
        private Label NameLabel;
        private CheckBox ZielArtikelOeffnenCheckbox;
        private TextBox NummerTextBox;
        private TextBox NameTextBox;
        private CheckBox NameUebernehmenCheckbox;
        private DataListView EigenschaftenListView;
        
        public ArtikelDuplizierenView()
        {
			InitializeComponent();
			// Must follow InitializeComponent, which resets every label, checkbox and header text
			// to empty.
			InitializeLocalizations();

            // Binders, list view wrapper, buttons and bindings are only set up at run time.
            // Without them, ViewModel and the article properties must not be used.
            if (!this.DesignMode)
            {
                this.ViewModelBinder = new SimpleObjectBinder<ArtikelDuplizierenViewModel>(this, new ErrorProvider());
                this.ZielArtikelBinder = new SimpleObjectBinder<IArtikel>(this, new ErrorProvider());
                this.SourceArtikelBinder = new SimpleObjectBinder<IArtikel>(this, new ErrorProvider());
                // The designer leaves CheckBoxes off; it is switched on here so each property row
                // can be ticked for copying.
                this.EigenschaftenListView.CheckBoxes = true;
                this.ListView = new TypedDataListView<ArtikelDetailsKopierenPropertySelectorColumnDefinitionWrapper>(this.EigenschaftenListView);
                // The binders created above must exist before SetupDataBindings, because it calls
                // Bind on them.
                this.SetupDialogButtons();
                this.SetupDataBindings();
            }
        }

        /// <summary>
        /// Reads and writes the checkbox directly, and SetupDataBindings names this property as the
        /// control side of its binding. The designer starts the checkbox checked.
        /// </summary>
        public bool OpenArtikelAfterCreation
        {
            get => this.ZielArtikelOeffnenCheckbox.Checked;
            set => this.ZielArtikelOeffnenCheckbox.Checked = value;
        }
		
		/// <summary>
		/// Forwards to NameUebernehmenCheckbox, which the designer leaves unchecked.
		/// </summary>
		public bool OverWriteAllNames
        {
            get => this.NameUebernehmenCheckbox.Checked;
            set => this.NameUebernehmenCheckbox.Checked = value;
        }

        /// <summary>
        /// Plain pass-through to the name text box, used as the control side of the name binding.
        /// </summary>
        private string Artikelname
        {
            get => this.NameTextBox.Text;
            set => this.NameTextBox.Text = value;
        }

        private string Artikelnummer
        {
            get => this.NummerTextBox.Text;
            set => this.NummerTextBox.Text = value;
        }

        /// <summary>
        /// On each change of article, the handler is moved from the old article to the new one, so
        /// at most one source article calls back into this form.
        /// </summary>
        private IArtikel SourceArtikel
        {
            get => this.SourceArtikelBinder.DataSource;
            set
            {
                // Reference comparison, so assigning the same article again neither rebinds nor
                // adds another handler.
                if (this.SourceArtikel != value)
                {
                    if (this.SourceArtikel != null)
                    {
                        this.SourceArtikel.PropertyChanged -= this.SourceArtikel_PropertyChanged;
                    }
                    this.SourceArtikelBinder.DataSource = value;
                    // Keeps the header title in step when the source article's name changes while
                    // the dialog is open. Other property changes are ignored.
                    this.SourceArtikel.PropertyChanged += this.SourceArtikel_PropertyChanged;
                    this.RefreshHeaderText();
                }
            }
        }

        /// <summary>
        /// Compares only the property name, so a change to any other property of the source article
        /// leaves the header untouched.
        /// </summary>
        private void SourceArtikel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == nameof(IArtikelProperties.Name))
            {
                this.RefreshHeaderText();
            }
        }

        /// <summary>
        /// Unlike SourceArtikel, subscribes to no events, so no cleanup is needed when the target
        /// changes.
        /// </summary>
        private IArtikel ZielArtikel
        {
            get => this.ZielArtikelBinder.DataSource;
            set
            {
                if (this.ZielArtikel != value)
                {
                    this.ZielArtikelBinder.DataSource = value;
                }
            }
        }

        /// <summary>
        /// Returns null until a view model is first assigned. Assigning the same instance a second
        /// time skips every step, so the list is not rebuilt.
        /// </summary>
        internal ArtikelDuplizierenViewModel ViewModel
        {
            get => this.ViewModelBinder.DataSource;
            set
            {
                if (this.ViewModel != value)
                {
                    this.ViewModelBinder.DataSource = value;
                    // A null view model throws here. The target is bound before the source, and
                    // the list is rebuilt only after the binder holds the new view model, because
                    // RefreshListViewItems reads SelectableItems through the ViewModel property.
                    this.ZielArtikel = value.TargetArtikel;
                    this.SourceArtikel = value.SourceArtikel;
                    this.RefreshListViewItems();
                }
            }
        }
        
        /// <summary>
        /// Calling this again after a source article is set puts back the generic header title
        /// until the next RefreshHeaderText call.
        /// </summary>
        public void InitializeLocalizations()
        {
            // HeaderTitle is replaced by RefreshHeaderText as soon as a source article is
            // assigned; this text shows only until then.
            this.HeaderDialog.HeaderDescription = ArtikelDuplizierenResources.Header_InitializeLocalizations_Description;
            this.HeaderDialog.HeaderTitle = ArtikelDuplizierenResources.Header_InitializeLocalizations_Title;
            this.HeaderDialog.HotlinkTitle = ArtikelDuplizierenResources.Header_InitializeLocalizations_HotlinkTitle;
            
            this.NummerLabel.Text = ArtikelDuplizierenResources.LabelArtikelnummer_InitializeLocalizations_Text;
            this.NameLabel.Text = ArtikelDuplizierenResources.LabelArtikelname_InitializeLocalizations_Text;
            this.ZielArtikelOeffnenCheckbox.Text = ArtikelDuplizierenResources.CheckBoxNachErstellenOeffnen_InitializeLocalizations_Text;
            this.NameUebernehmenCheckbox.Text = ArtikelDuplizierenResources.CheckBoxNameUebernehmen_InitializeLocalizations_Text;
            this.EigenschaftenListView.EmptyListMessage = ArtikelDuplizierenResources.Eigenschaftenliste_InitializeLocalizations_Leer;
            this.Text = ArtikelDuplizierenResources.Dialog_InitializeLocalizations_Ueberschrift;
        }

        /// <summary>
        /// The source article's Name is passed as the single format argument, so a renamed source
        /// gives a new title on the next call.
        /// </summary>
        internal void RefreshHeaderText()
        {
            // Needs a source article. With a null SourceArtikel this throws, so it is only called
            // after the source has been set.
            this.HeaderDialog.HeaderTitle = string.Format(ArtikelDuplizierenResources.Header_MitArtikelName_Text, this.SourceArtikel.Name);
        }

        /// <summary>
        /// Adds the OK item first, then Abort, and looks each button up afterwards by its footer
        /// type.
        /// </summary>
        private void SetupDialogButtons()
        {
            this.DialogFooter.Buttons.Add(new cylatroFooterItem() { Name = ArtikelDuplizierenResources.ButtonDuplizieren_Text, Type = cylatroFooterType.OK });
            this.DialogFooter.Buttons.Add(new cylatroFooterItem() { Name = ArtikelDuplizierenResources.ButtonAbbrechen_Text, Type = cylatroFooterType.Abort });
            
            // Giving the footer buttons DialogResult values lets ShowDialog return OK or Cancel
            // without click handlers.
            this.DialogFooter.getButton(cylatroFooterType.OK).DialogResult = DialogResult.OK;
            this.DialogFooter.getButton(cylatroFooterType.Abort).DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// Each Bind call pairs a model expression, a control-side property of this form and the
        /// control that shows it.
        /// </summary>
        private void SetupDataBindings()
        {
            // Overrides the designer's limit of 30 for the number field, so this must run after
            // InitializeComponent or the designer value would win.
            this.NummerTextBox.MaxLength = 100;
            this.NameTextBox.MaxLength = 255;
            
            // Number and name of the target article go into text boxes limited to 100 and 255
            // characters by the lines above.
            this.ZielArtikelBinder.Bind(() => this.ZielArtikel.Artikelnummer, () => this.Artikelnummer, this.NummerTextBox);
            this.ZielArtikelBinder.Bind(() => this.ZielArtikel.Name, () => this.Artikelname, this.NameTextBox);

            // The checkbox states are bound to the view model, so the caller reads these options
            // from there.
            this.ViewModelBinder.Bind(() => this.ViewModel.OpenArtikelAfterCreation, () => this.OpenArtikelAfterCreation, this.ZielArtikelOeffnenCheckbox);
            this.ViewModelBinder.Bind(() => this.ViewModel.OverWriteAllNames, () => this.OverWriteAllNames, this.NameUebernehmenCheckbox);
        }

        /// <summary>
        /// Each call replaces the data source with a new list of wrappers. With an empty
        /// SelectableItems the list has no rows and relies on the EmptyListMessage set in
        /// InitializeLocalizations, and a null SelectableItems makes Select throw.
        /// </summary>
        private void RefreshListViewItems()
        {
            var columnsDefinition = this.ViewModel.SelectableItems;
            // ToList takes a snapshot. Later changes to SelectableItems show only after another
            // view model is assigned.
            this.ListView.DataSource = columnsDefinition.Select(itm => new ArtikelDetailsKopierenPropertySelectorColumnDefinitionWrapper(itm)).ToList();
        }

        /// <summary>
        /// The handler is taken off the source article first, so the article no longer calls back
        /// into a disposed form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Only the designer container is disposed here; the binders and their ErrorProviders
            // are not added to it.
            if (disposing && this.SourceArtikelBinder?.DataSource != null)
            {
                this.SourceArtikelBinder.DataSource.PropertyChanged -= this.SourceArtikel_PropertyChanged;
            }
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out a 50 px header at the top, a 42 px footer at the bottom and a main grid that
        /// fills the rest, with the input rows on top and the property list taking the remaining
        /// height. Minimum and maximum height are both 680, so the dialog can change only its
        /// width, from 580 to 1000. Texts are empty here and filled in by InitializeLocalizations.
        /// </summary>
        private void InitializeComponent()
        {
            var resources = new ComponentResourceManager(typeof(ArtikelDuplizierenView));
            this.HeaderDialog = new DialogHeader();
            this.DialogFooter = new cylatroDialogFooter();
            this.HauptTableLayoutPanel = new TableLayoutPanel();
            this.EingabeTableLayoutPanel = new TableLayoutPanel();
            this.NummerLabel = new Label();
            this.NameLabel = new Label();
            this.ZielArtikelOeffnenCheckbox = new CheckBox();
            this.NummerTextBox = new TextBox();
            this.NameTextBox = new TextBox();
            this.NameUebernehmenCheckbox = new CheckBox();
            this.EigenschaftenListView = new DataListView();
            this.HauptTableLayoutPanel.SuspendLayout();
            this.EingabeTableLayoutPanel.SuspendLayout();
            this.SuspendLayout();

            this.HeaderDialog.Dock = DockStyle.Top;
            this.HeaderDialog.HeaderDescription = string.Empty;
            this.HeaderDialog.HeaderTitle = string.Empty;
            this.HeaderDialog.HotlinkTitle = string.Empty;
            this.HeaderDialog.HotlinkUrl = string.Empty;
            this.HeaderDialog.IconImage = melveFen.Properties.Resources.jtlicon;
            this.HeaderDialog.Location = new Point(0, 0);
            this.HeaderDialog.MaximumSize = new Size(4000, 50);
            this.HeaderDialog.Name = "HeaderDialog";
            this.HeaderDialog.Size = new Size(572, 50);
            this.HeaderDialog.TabIndex = 3;

            this.DialogFooter.BackColor = SystemColors.Control;
            this.DialogFooter.Dock = DockStyle.Bottom;
            this.DialogFooter.Location = new Point(0, 599);
            this.DialogFooter.Name = "DialogFooter";
            this.DialogFooter.Size = new Size(572, 42);
            this.DialogFooter.TabIndex = 4;
            this.DialogFooter.Text = string.Empty;

            this.HauptTableLayoutPanel.ColumnCount = 1;
            this.HauptTableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.HauptTableLayoutPanel.Controls.Add(this.EingabeTableLayoutPanel, 0, 0);
            this.HauptTableLayoutPanel.Controls.Add(this.EigenschaftenListView, 0, 1);
            this.HauptTableLayoutPanel.Dock = DockStyle.Fill;
            this.HauptTableLayoutPanel.Location = new Point(0, 50);
            this.HauptTableLayoutPanel.Name = "HauptTableLayoutPanel";
            this.HauptTableLayoutPanel.RowCount = 2;
            this.HauptTableLayoutPanel.RowStyles.Add(new RowStyle());
            this.HauptTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.HauptTableLayoutPanel.Size = new Size(572, 549);
            this.HauptTableLayoutPanel.TabIndex = 5;

            this.EingabeTableLayoutPanel.ColumnCount = 3;
            this.EingabeTableLayoutPanel.ColumnStyles.Add(new ColumnStyle());
            this.EingabeTableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.EingabeTableLayoutPanel.ColumnStyles.Add(new ColumnStyle());
            this.EingabeTableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 20F));
            this.EingabeTableLayoutPanel.Controls.Add(this.NummerLabel, 0, 0);
            this.EingabeTableLayoutPanel.Controls.Add(this.NameLabel, 0, 1);
            this.EingabeTableLayoutPanel.Controls.Add(this.ZielArtikelOeffnenCheckbox, 2, 0);
            this.EingabeTableLayoutPanel.Controls.Add(this.NummerTextBox, 1, 0);
            this.EingabeTableLayoutPanel.Controls.Add(this.NameTextBox, 1, 1);
            this.EingabeTableLayoutPanel.Controls.Add(this.NameUebernehmenCheckbox, 1, 2);
            this.EingabeTableLayoutPanel.Dock = DockStyle.Top;
            this.EingabeTableLayoutPanel.Location = new Point(0, 0);
            this.EingabeTableLayoutPanel.Margin = new Padding(0);
            this.EingabeTableLayoutPanel.Name = "EingabeTableLayoutPanel";
            this.EingabeTableLayoutPanel.RowCount = 3;
            this.EingabeTableLayoutPanel.RowStyles.Add(new RowStyle());
            this.EingabeTableLayoutPanel.RowStyles.Add(new RowStyle());
            this.EingabeTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.EingabeTableLayoutPanel.Size = new Size(572, 79);
            this.EingabeTableLayoutPanel.TabIndex = 8;

            this.NummerLabel.AutoSize = true;
            this.NummerLabel.Location = new Point(3, 6);
            this.NummerLabel.Margin = new Padding(3, 6, 3, 0);
            this.NummerLabel.Name = "NummerLabel";
            this.NummerLabel.Size = new Size(76, 13);
            this.NummerLabel.TabIndex = 0;
            this.NummerLabel.Text = string.Empty;

            this.NameLabel.AutoSize = true;
            this.NameLabel.Location = new Point(3, 32);
            this.NameLabel.Margin = new Padding(3, 6, 14, 0);
            this.NameLabel.Name = "NameLabel";
            this.NameLabel.Size = new Size(65, 13);
            this.NameLabel.TabIndex = 2;
            this.NameLabel.Text = string.Empty;

            this.ZielArtikelOeffnenCheckbox.AutoSize = true;
            this.ZielArtikelOeffnenCheckbox.Checked = true;
            this.ZielArtikelOeffnenCheckbox.CheckState = CheckState.Checked;
            this.ZielArtikelOeffnenCheckbox.Location = new Point(406, 6);
            this.ZielArtikelOeffnenCheckbox.Margin = new Padding(3, 6, 3, 3);
            this.ZielArtikelOeffnenCheckbox.Name = "ZielArtikelOeffnenCheckbox";
            this.ZielArtikelOeffnenCheckbox.Size = new Size(163, 17);
            this.ZielArtikelOeffnenCheckbox.TabIndex = 1;
            this.ZielArtikelOeffnenCheckbox.Text = string.Empty;
            this.ZielArtikelOeffnenCheckbox.UseVisualStyleBackColor = true;

            this.NummerTextBox.Dock = DockStyle.Fill;
            this.NummerTextBox.Location = new Point(85, 3);
            this.NummerTextBox.MaxLength = 30;
            this.NummerTextBox.Name = "NummerTextBox";
            this.NummerTextBox.Size = new Size(315, 20);
            this.NummerTextBox.TabIndex = 0;

            this.EingabeTableLayoutPanel.SetColumnSpan(this.NameTextBox, 2);
            this.NameTextBox.Dock = DockStyle.Fill;
            this.NameTextBox.Location = new Point(85, 29);
            this.NameTextBox.Name = "NameTextBox";
            this.NameTextBox.Size = new Size(484, 20);
            this.NameTextBox.TabIndex = 2;

            this.NameUebernehmenCheckbox.AutoSize = true;
            this.NameUebernehmenCheckbox.Dock = DockStyle.Fill;
            this.NameUebernehmenCheckbox.Location = new Point(85, 55);
            this.NameUebernehmenCheckbox.Name = "NameUebernehmenCheckbox";
            this.NameUebernehmenCheckbox.Size = new Size(315, 21);
            this.NameUebernehmenCheckbox.TabIndex = 4;
            this.NameUebernehmenCheckbox.Text = string.Empty;
            this.NameUebernehmenCheckbox.UseVisualStyleBackColor = true;

            this.EigenschaftenListView.AllowRearrangingDragAndDrop = false;
            this.EigenschaftenListView.AutoSelectAddedItem = true;
            this.EigenschaftenListView.AutoSelectFirstItem = true;
            this.EigenschaftenListView.AutoSelectNextItemAfterRemoval = true;
            this.EigenschaftenListView.CheckBoxes = false;
            this.EigenschaftenListView.ColumnHeaderStyle = ColumnHeaderStyle.Clickable;
            this.EigenschaftenListView.DataMember = "";
            this.EigenschaftenListView.DataSource = null;
            this.EigenschaftenListView.Dock = DockStyle.Fill;
            this.EigenschaftenListView.EditCommand = null;
            this.EigenschaftenListView.EmptyListMessage = string.Empty;
            this.EigenschaftenListView.Filter = null;
            this.EigenschaftenListView.InfoText = null;
            this.EigenschaftenListView.IsLoading = false;
            this.EigenschaftenListView.Location = new Point(3, 82);
            this.EigenschaftenListView.MultiSelect = true;
            this.EigenschaftenListView.Name = "EigenschaftenListView";
            this.EigenschaftenListView.RemoveCommand = null;
            this.EigenschaftenListView.SelectedItem = null;
            this.EigenschaftenListView.Size = new Size(566, 464);
            this.EigenschaftenListView.TabIndex = 7;

            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(572, 641);
            this.Controls.Add(this.HauptTableLayoutPanel);
            this.Controls.Add(this.DialogFooter);
            this.Controls.Add(this.HeaderDialog);
            this.Icon = (Icon)resources.GetObject("$this.Icon");
            this.MaximumSize = new Size(1000, 680);
            this.MinimumSize = new Size(580, 680);
            this.Name = "ArtikelDuplizierenView";
            this.Text = string.Empty;
            this.HauptTableLayoutPanel.ResumeLayout(false);
            this.EingabeTableLayoutPanel.ResumeLayout(false);
            this.EingabeTableLayoutPanel.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
