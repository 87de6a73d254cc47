/*
 * A Windows Forms dialog that lists images and narrows them by a category picked in a list and by
 * a minimum size set in a filter control. It offers three footer-bound actions that act on the
 * images the user has checked. Setting DataSource drives the flow: it fills the category list,
 * creates a new filter, subscribes OnFilterChanged to it and runs that handler once. The handler
 * rebuilds the image list, clears all checks, refreshes the preview and points every action at the
 * new list. Choosing a category writes the static SelectedKategorie and then the filter's
 * Kategorie.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using JetBrains.Annotations;
using talteNor.Actions;
using privaNix;
using melveFen.Forms.Bilder.Controls;
using prireTec.classes.Models.Bilder;
using CYLATRO.Common.Forms.ListView;

namespace melveFen.Forms.Bilder.BilderVerwaltung
{
    public class BilderVerwaltungView : talteNor.cylatroForm.cylatroForm
    {
        /// <summary>
        /// For a null source this yields an empty list. Otherwise each checked item becomes an
        /// export entry with its image, its references and the category. The lambda reads the
        /// static SelectedKategorie when it runs, so the entry records the category selected at
        /// export time. The second delegate is true only when the list has at least one entry.
        /// </summary>
        private readonly ElementAction<IEnumerable<BilderverwaltungBildViewModel>, IList<BilderverwaltungExportBild>> _actionBilderExportieren =
            ActionFactory.Create<IEnumerable<BilderverwaltungBildViewModel>, IList<BilderverwaltungExportBild>>(
                source =>
                {
                    if (source == null)
                    {
                        return new List<BilderverwaltungExportBild>();
                    }

                    return source
                        .Where(item => item.Checked)
                        .Select(item => new BilderverwaltungExportBild(item.Bild, SelectedKategorie, item.Verweise))
                        .ToList();
                },
                bilder => bilder.Any());

        /// <summary>
        /// Yields the checked images, or an empty list for a null source. The second delegate
        /// requires at least one image.
        /// </summary>
        private readonly ElementAction<IEnumerable<BilderverwaltungBildViewModel>, IList<IBild>> _actionBilderKonvertieren =
            ActionFactory.Create<IEnumerable<BilderverwaltungBildViewModel>, IList<IBild>>(
                source =>
                {
                    if (source == null)
                    {
                        return new List<IBild>();
                    }

                    return source
                        .Where(item => item.Checked)
                        .Select(item => item.Bild)
                        .ToList();
                },
                bilder => bilder.Any());

        /// <summary>
        /// Uses the same selection as the convert action and differs only in the footer button it
        /// is bound to.
        /// </summary>
        private readonly ElementAction<IEnumerable<BilderverwaltungBildViewModel>, IList<IBild>> _actionVorschaubildAnpassen =
            ActionFactory.Create<IEnumerable<BilderverwaltungBildViewModel>, IList<IBild>>(
                source =>
                {
                    if (source == null)
                    {
                        return new List<IBild>();
                    }

                    return source
                        .Where(item => item.Checked)
                        .Select(item => item.Bild)
                        .ToList();
                },
                bilder => bilder.Any());

        private readonly TypedDataListView<BilderverwaltungBildViewModel> _bilderListView;
        private readonly TypedDataListView<BilderverwaltungFilterViewModel> _kategorienListView;
        private readonly TypedDataListView<BilderverwaltungVerweiseViewModel> _verweiseListView;
        /// <summary>
        /// Every image the caller supplies, mapped to its row view model. Category and size filters
        /// work on its values.
        /// </summary>
        private Dictionary<IBild, BilderverwaltungBildViewModel> _dataSource;
        private BilderVerwaltungFilter _filter;

        /// <summary>
        /// Static, so it is shared by every instance of this view. Unbekannt stands for no selected
        /// category.
        /// </summary>
        private static BilderverwaltungKategorie SelectedKategorie;

        private IContainer components;
        private cylatroDialogHeader dialogHeader;
        private TableLayoutPanel tableLayoutPanelMain;
        private GroupBox groupBoxFilter;
        private DataListView dataListViewKategorien;
        private GroupBox groupBoxVorschau;
        private BildVorschauControl bildVorschauControlVorschau;
        private GroupBox groupBoxVerweise;
        private DataListView dataListViewVerweise;
        private cylatroDialogFooter dialogFooter;
        private GroupBox groupBoxBild;
        private BildVorschauControl bildVorschauControlBild;
        private BilderverwaltungFilterControl filterControl;
        private GroupBox groupBoxBilder;
        private DataListView dataListViewBilder;
        private TableLayoutPanel tableLayoutPanelFilter;

        public BilderVerwaltungView()
        {
            InitializeComponent();

            // Under design mode the constructor stops here, so no list wrappers, handlers or
            // action bindings are created.
            if (DesignMode)
            {
                return;
            }

            // Gives the Positive3 footer button DialogResult.OK, so clicking it closes the dialog
            // when it is shown modally.
            ResizeDialogFooterAction();
            this._kategorienListView = new TypedDataListView<BilderverwaltungFilterViewModel>(this.dataListViewKategorien);
            this._bilderListView = new TypedDataListView<BilderverwaltungBildViewModel>(this.dataListViewBilder);
            this._verweiseListView = new TypedDataListView<BilderverwaltungVerweiseViewModel>(this.dataListViewVerweise);
            this.dataListViewKategorien.SelectionChanged += new EventHandler<EventArgs>(this.OnKategorieSelectionChanged);
            this.dataListViewBilder.SelectionChanged += new EventHandler<EventArgs>(this.OnBildSelectionChanged);
            bildVorschauControlVorschau.UsePreview = true;
            // Each action gets its own footer button: Neutral exports, Positive converts and
            // Positive2 adjusts the preview image.
            this._actionBilderExportieren.Bind(this.dialogFooter.getButton(cylatroFooterType.Neutral));
            this._actionBilderKonvertieren.Bind(this.dialogFooter.getButton(cylatroFooterType.Positive));
            this._actionVorschaubildAnpassen.Bind(this.dialogFooter.getButton(cylatroFooterType.Positive2));
        }

        /// <summary>
        /// <para>
        /// Wird durch den Aufrufer entsprechend des Bildtyps gesetzt.
        /// </para>
        /// </summary>
        public Dictionary<IBild, BilderverwaltungBildViewModel> DataSource
        {
            // The backing field must be set first because the category query below reads it
            // through this getter. A null value would make Any throw.
            private get => _dataSource;
            set
            {
                _dataSource = value;

                // Lists only the enum values that at least one image has. For example, if the
                // images carry just two of the categories, only those two appear.
                _kategorienListView.DataSource = Enum.GetValues(typeof(BilderverwaltungKategorie))
                    .Cast<BilderverwaltungKategorie>()
                    .Where(kategorie => DataSource.Any(b => b.Value.HatKategorie(kategorie)))
                    .Select(kategorie => new BilderverwaltungFilterViewModel(kategorie))
                    .ToList();

                // Each assignment replaces the filter with a new one and subscribes it. A direct
                // run of the handler then fills the image list before any filter change happens.
                Filter = new BilderVerwaltungFilter();
                Filter.PropertyChanged += this.OnFilterChanged;
                this.OnFilterChanged(null, null);

                filterControl.DataSource = this.Filter;
            }
        }

        /// <summary>
        /// Setting this directly does not subscribe OnFilterChanged; only the DataSource setter
        /// does.
        /// </summary>
        public BilderVerwaltungFilter Filter
        {
            get => _filter;
            set => _filter = value;
        }

        [NotNull]
        public talteNor.Actions.IElementAction<IList<IBild>> ActionBilderKonvertieren =>
            this._actionBilderKonvertieren;

        [NotNull]
        public talteNor.Actions.IElementAction<IList<BilderverwaltungExportBild>> ActionBilderExportieren =>
            this._actionBilderExportieren;

        [NotNull]
        public talteNor.Actions.IElementAction<IList<IBild>> ActionVorschaubildAnpassen =>
            this._actionVorschaubildAnpassen;

        /// <summary>
        /// With no category selected, this returns the name of the image's first reference.
        /// Otherwise it returns the first reference in the selected category. First throws if there
        /// is no reference or no match.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static string GetBezeichnung(BilderverwaltungBildViewModel bild)
        {
            if (SelectedKategorie == BilderverwaltungKategorie.Unbekannt)
            {
                return bild.Verweise.First().Bezeichnung;
            }

            return bild.Verweise.First(kat => kat.Kategorie == SelectedKategorie).Bezeichnung;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void OnFilterChanged(object sender, PropertyChangedEventArgs e)
        {
            // Every image in the whole source is unchecked, including those filtered out, so a new
            // listing starts with nothing checked.
            foreach (KeyValuePair<IBild, BilderverwaltungBildViewModel> valuePair in this.DataSource)
            {
                valuePair.Value.Checked = false;
            }
            // An image stays if it has the filter's category and its size is not below
            // GroesseInKbInt. With a limit of 100, size 99 is dropped and size 100 is kept.
            _bilderListView.DataSource = new BindingList<BilderverwaltungBildViewModel>(DataSource
               .Where(b => b.Value.HatKategorie(this.Filter.Kategorie) && !(b.Value.Groesse < this.Filter.GroesseInKbInt))
                  .Select(bild => bild.Value)
                     .ToList());
            // Updates the preview and references for whatever is selected in the rebuilt list.
            this.OnBildSelectionChanged(null, null);
            // Each action gets the new list, so its result is computed from the rows currently
            // shown.
            this._actionBilderExportieren.Element = this._bilderListView.DataSource;
            this._actionBilderKonvertieren.Element = this._bilderListView.DataSource;
            this._actionVorschaubildAnpassen.Element = this._bilderListView.DataSource;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void OnBildSelectionChanged(object sender, EventArgs e)
        {
            // Both preview controls show the same image; the top one has UsePreview on. With
            // nothing selected, both previews and the reference list are cleared.
            if (this._bilderListView.SelectedItem != null)
            {
                bildVorschauControlVorschau.DataSource = this._bilderListView.SelectedItem.Bild;
                this.bildVorschauControlBild.DataSource = _bilderListView.SelectedItem.Bild;
                _verweiseListView.DataSource = this._bilderListView.SelectedItem.Verweise;
            }
            else
            {
                bildVorschauControlVorschau.DataSource = null;
                this.bildVorschauControlBild.DataSource = null;
                _verweiseListView.DataSource = null;
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void OnKategorieSelectionChanged(object sender, EventArgs e)
        {
            // The static field is written before Filter.Kategorie, so the export action and any
            // reaction to the filter change see the new category. This assumes Filter has already
            // been created by the DataSource setter.
            SelectedKategorie = _kategorienListView.SelectedItem != null ? _kategorienListView.SelectedItem.Kategorie : BilderverwaltungKategorie.Unbekannt;
            this.Filter.Kategorie = SelectedKategorie;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void ResizeDialogFooterAction()
        {
            this.dialogFooter.getButton(cylatroFooterType.Positive3).DialogResult = System.Windows.Forms.DialogResult.OK;
        }

        protected override void Dispose(bool disposing)
        {
            // Designer components are released only on an explicit dispose. The base class is
            // always called.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds a three-column layout: a 200 px filter column, a stretching image list and a 240
        /// px column for the previews and references. The filter and image list span three rows,
        /// and the footer spans all columns in the 42 px row. Four footer buttons come from the
        /// form's resources.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(BilderVerwaltungView));
            this.dialogHeader = new cylatroDialogHeader();
            this.tableLayoutPanelMain = new TableLayoutPanel();
            this.groupBoxBilder = new GroupBox();
            this.dataListViewBilder = new DataListView();
            this.groupBoxBild = new GroupBox();
            this.bildVorschauControlBild = new BildVorschauControl();
            this.dialogFooter = new cylatroDialogFooter();
            this.groupBoxFilter = new GroupBox();
            this.tableLayoutPanelFilter = new TableLayoutPanel();
            this.filterControl = new BilderverwaltungFilterControl();
            this.dataListViewKategorien = new DataListView();
            this.groupBoxVorschau = new GroupBox();
            this.bildVorschauControlVorschau = new BildVorschauControl();
            this.groupBoxVerweise = new GroupBox();
            this.dataListViewVerweise = new DataListView();
            this.tableLayoutPanelMain.SuspendLayout();
            this.groupBoxBilder.SuspendLayout();
            this.groupBoxBild.SuspendLayout();
            this.groupBoxFilter.SuspendLayout();
            this.tableLayoutPanelFilter.SuspendLayout();
            this.groupBoxVorschau.SuspendLayout();
            this.groupBoxVerweise.SuspendLayout();
            this.SuspendLayout();
            // 
            // dialogHeader
            // 
            this.dialogHeader.BackColor = Color.White;
            this.dialogHeader.Description = "";
            this.dialogHeader.Dock = DockStyle.Top;
            this.dialogHeader.HelpText = "";
            this.dialogHeader.HelpUrl = "";
            this.dialogHeader.Location = new Point(0, 0);
            this.dialogHeader.Margin = new Padding(0);
            this.dialogHeader.Name = "";
            this.dialogHeader.Size = new Size(784, 50);
            this.dialogHeader.TabIndex = 0;
            this.dialogHeader.Text = "";
            // 
            // tableLayoutPanelMain
            // 
            this.tableLayoutPanelMain.ColumnCount = 3;
            this.tableLayoutPanelMain.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 200F));
            this.tableLayoutPanelMain.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanelMain.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 240F));
            this.tableLayoutPanelMain.Controls.Add(this.groupBoxBilder, 1, 0);
            this.tableLayoutPanelMain.Controls.Add(this.groupBoxBild, 2, 1);
            this.tableLayoutPanelMain.Controls.Add(this.dialogFooter, 0, 3);
            this.tableLayoutPanelMain.Controls.Add(this.groupBoxFilter, 0, 0);
            this.tableLayoutPanelMain.Controls.Add(this.groupBoxVorschau, 2, 0);
            this.tableLayoutPanelMain.Controls.Add(this.groupBoxVerweise, 2, 2);
            this.tableLayoutPanelMain.Dock = DockStyle.Fill;
            this.tableLayoutPanelMain.Location = new Point(0, 50);
            this.tableLayoutPanelMain.Name = "";
            this.tableLayoutPanelMain.RowCount = 4;
            this.tableLayoutPanelMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 200F));
            this.tableLayoutPanelMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 200F));
            this.tableLayoutPanelMain.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableLayoutPanelMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 42F));
            this.tableLayoutPanelMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            this.tableLayoutPanelMain.Size = new Size(784, 511);
            this.tableLayoutPanelMain.TabIndex = 2;
            // 
            // groupBoxBilder
            // 
            this.groupBoxBilder.Controls.Add(this.dataListViewBilder);
            this.groupBoxBilder.Dock = DockStyle.Fill;
            this.groupBoxBilder.Location = new Point(203, 3);
            this.groupBoxBilder.Name = "";
            this.tableLayoutPanelMain.SetRowSpan(this.groupBoxBilder, 3);
            this.groupBoxBilder.Size = new Size(338, 463);
            this.groupBoxBilder.TabIndex = 1;
            this.groupBoxBilder.TabStop = false;
            this.groupBoxBilder.Text = "";
            // 
            // dataListViewBilder
            // 
            this.dataListViewBilder.AllowRearrangingDragAndDrop = false;
            this.dataListViewBilder.AutoSelectAddedItem = true;
            this.dataListViewBilder.AutoSelectFirstItem = true;
            this.dataListViewBilder.AutoSelectNextItemAfterRemoval = true;
            this.dataListViewBilder.CheckBoxes = true;
            this.dataListViewBilder.ColumnHeaderStyle = ColumnHeaderStyle.Clickable;
            this.dataListViewBilder.DataMember = "";
            this.dataListViewBilder.DataSource = null;
            this.dataListViewBilder.Dock = DockStyle.Fill;
            this.dataListViewBilder.EditCommand = null;
            this.dataListViewBilder.EmptyListMessage = "";
            this.dataListViewBilder.Filter = null;
            this.dataListViewBilder.InfoText = null;
            this.dataListViewBilder.IsLoading = false;
            this.dataListViewBilder.Location = new Point(3, 16);
            this.dataListViewBilder.MultiSelect = true;
            this.dataListViewBilder.Name = "";
            this.dataListViewBilder.RemoveCommand = null;
            this.dataListViewBilder.SelectedItem = null;
            this.dataListViewBilder.Size = new Size(332, 444);
            this.dataListViewBilder.TabIndex = 0;
            // 
            // groupBoxBild
            // 
            this.groupBoxBild.Controls.Add(this.bildVorschauControlBild);
            this.groupBoxBild.Dock = DockStyle.Fill;
            this.groupBoxBild.Location = new Point(547, 203);
            this.groupBoxBild.Name = "";
            this.groupBoxBild.Size = new Size(234, 194);
            this.groupBoxBild.TabIndex = 5;
            this.groupBoxBild.TabStop = false;
            this.groupBoxBild.Text = "";
            // 
            // bildVorschauControlBild
            // 
            this.bildVorschauControlBild.Dock = DockStyle.Fill;
            this.bildVorschauControlBild.Location = new Point(3, 16);
            this.bildVorschauControlBild.Name = "";
            this.bildVorschauControlBild.Size = new Size(228, 175);
            this.bildVorschauControlBild.TabIndex = 0;
            // 
            // dialogFooter
            // 
            this.dialogFooter.BackColor = SystemColors.Control;
            this.dialogFooter.Buttons.Add((cylatroFooterItem)resources.GetObject(""));
            this.dialogFooter.Buttons.Add((cylatroFooterItem)resources.GetObject(""));
            this.dialogFooter.Buttons.Add((cylatroFooterItem)resources.GetObject(""));
            this.dialogFooter.Buttons.Add((cylatroFooterItem)resources.GetObject(""));
            this.tableLayoutPanelMain.SetColumnSpan(this.dialogFooter, 3);
            this.dialogFooter.Dock = DockStyle.Fill;
            this.dialogFooter.Location = new Point(3, 472);
            this.dialogFooter.Name = "";
            this.dialogFooter.Size = new Size(778, 36);
            this.dialogFooter.TabIndex = 4;
            this.dialogFooter.Text = "";
            // 
            // groupBoxFilter
            // 
            this.groupBoxFilter.Controls.Add(this.tableLayoutPanelFilter);
            this.groupBoxFilter.Dock = DockStyle.Fill;
            this.groupBoxFilter.Location = new Point(3, 3);
            this.groupBoxFilter.Name = "";
            this.tableLayoutPanelMain.SetRowSpan(this.groupBoxFilter, 3);
            this.groupBoxFilter.Size = new Size(194, 463);
            this.groupBoxFilter.TabIndex = 0;
            this.groupBoxFilter.TabStop = false;
            this.groupBoxFilter.Text = "";
            // 
            // tableLayoutPanelFilter
            // 
            this.tableLayoutPanelFilter.ColumnCount = 1;
            this.tableLayoutPanelFilter.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanelFilter.Controls.Add(this.filterControl, 0, 0);
            this.tableLayoutPanelFilter.Controls.Add(this.dataListViewKategorien, 0, 1);
            this.tableLayoutPanelFilter.Dock = DockStyle.Fill;
            this.tableLayoutPanelFilter.Location = new Point(3, 16);
            this.tableLayoutPanelFilter.Name = "";
            this.tableLayoutPanelFilter.RowCount = 2;
            this.tableLayoutPanelFilter.RowStyles.Add(new RowStyle());
            this.tableLayoutPanelFilter.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableLayoutPanelFilter.Size = new Size(188, 444);
            this.tableLayoutPanelFilter.TabIndex = 1;
            // 
            // filterControl
            // 
            this.filterControl.Dock = DockStyle.Fill;
            this.filterControl.Location = new Point(3, 3);
            this.filterControl.Name = "";
            this.filterControl.Size = new Size(182, 32);
            this.filterControl.TabIndex = 1;
            // 
            // dataListViewKategorien
            // 
            this.dataListViewKategorien.AllowRearrangingDragAndDrop = false;
            this.dataListViewKategorien.AutoSelectAddedItem = true;
            this.dataListViewKategorien.AutoSelectFirstItem = true;
            this.dataListViewKategorien.AutoSelectNextItemAfterRemoval = true;
            this.dataListViewKategorien.CheckBoxes = false;
            this.dataListViewKategorien.ColumnHeaderStyle = ColumnHeaderStyle.Nonclickable;
            this.dataListViewKategorien.DataMember = "";
            this.dataListViewKategorien.DataSource = null;
            this.dataListViewKategorien.Dock = DockStyle.Fill;
            this.dataListViewKategorien.EditCommand = null;
            this.dataListViewKategorien.EmptyListMessage = "";
            this.dataListViewKategorien.Filter = null;
            this.dataListViewKategorien.InfoText = null;
            this.dataListViewKategorien.IsLoading = false;
            this.dataListViewKategorien.Location = new Point(3, 41);
            this.dataListViewKategorien.MultiSelect = true;
            this.dataListViewKategorien.Name = "";
            this.dataListViewKategorien.RemoveCommand = null;
            this.dataListViewKategorien.SelectedItem = null;
            this.dataListViewKategorien.Size = new Size(182, 400);
            this.dataListViewKategorien.TabIndex = 0;
            // 
            // groupBoxVorschau
            // 
            this.groupBoxVorschau.Controls.Add(this.bildVorschauControlVorschau);
            this.groupBoxVorschau.Dock = DockStyle.Fill;
            this.groupBoxVorschau.Location = new Point(547, 3);
            this.groupBoxVorschau.Name = "";
            this.groupBoxVorschau.Size = new Size(234, 194);
            this.groupBoxVorschau.TabIndex = 2;
            this.groupBoxVorschau.TabStop = false;
            this.groupBoxVorschau.Text = "";
            // 
            // bildVorschauControlVorschau
            // 
            this.bildVorschauControlVorschau.Dock = DockStyle.Fill;
            this.bildVorschauControlVorschau.Location = new Point(3, 16);
            this.bildVorschauControlVorschau.Name = "";
            this.bildVorschauControlVorschau.Size = new Size(228, 175);
            this.bildVorschauControlVorschau.TabIndex = 0;
            // 
            // groupBoxVerweise
            // 
            this.groupBoxVerweise.Controls.Add(this.dataListViewVerweise);
            this.groupBoxVerweise.Dock = DockStyle.Fill;
            this.groupBoxVerweise.Location = new Point(547, 403);
            this.groupBoxVerweise.Name = "";
            this.groupBoxVerweise.Size = new Size(234, 63);
            this.groupBoxVerweise.TabIndex = 3;
            this.groupBoxVerweise.TabStop = false;
            this.groupBoxVerweise.Text = "";
            // 
            // dataListViewVerweise
            // 
            this.dataListViewVerweise.AllowRearrangingDragAndDrop = false;
            this.dataListViewVerweise.AutoSelectAddedItem = true;
            this.dataListViewVerweise.AutoSelectFirstItem = true;
            this.dataListViewVerweise.AutoSelectNextItemAfterRemoval = true;
            this.dataListViewVerweise.CheckBoxes = false;
            this.dataListViewVerweise.ColumnHeaderStyle = ColumnHeaderStyle.Clickable;
            this.dataListViewVerweise.DataMember = "";
            this.dataListViewVerweise.DataSource = null;
            this.dataListViewVerweise.Dock = DockStyle.Fill;
            this.dataListViewVerweise.EditCommand = null;
            this.dataListViewVerweise.EmptyListMessage = "";
            this.dataListViewVerweise.Filter = null;
            this.dataListViewVerweise.InfoText = null;
            this.dataListViewVerweise.IsLoading = false;
            this.dataListViewVerweise.Location = new Point(3, 16);
            this.dataListViewVerweise.MultiSelect = true;
            this.dataListViewVerweise.Name = "";
            this.dataListViewVerweise.RemoveCommand = null;
            this.dataListViewVerweise.SelectedItem = null;
            this.dataListViewVerweise.Size = new Size(228, 44);
            this.dataListViewVerweise.TabIndex = 0;
            // 
            // BilderVerwaltungView
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(784, 561);
            this.Controls.Add(this.tableLayoutPanelMain);
            this.Controls.Add(this.dialogHeader);
            this.Name = "";
            this.Text = "";
            this.tableLayoutPanelMain.ResumeLayout(false);
            this.groupBoxBilder.ResumeLayout(false);
            this.groupBoxBild.ResumeLayout(false);
            this.groupBoxFilter.ResumeLayout(false);
            this.tableLayoutPanelFilter.ResumeLayout(false);
            this.groupBoxVorschau.ResumeLayout(false);
            this.groupBoxVerweise.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
