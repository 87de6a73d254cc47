/*
 * A user control that arranges article-picture selection in one grid: a category tree, an article
 * filter above an article list, a picture list with preview, and a selected-pictures list below
 * them. It holds no data of its own. Each data-source property passes straight through to the
 * child control that shows it, and each action property exposes that child's action so a caller
 * can react to article selection, pictures being taken over, or pictures being removed. The
 * category tree must be set up with InitializeAsync before use.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Threading.Tasks;
using System.Windows.Forms;
using melveFen.Classes.ListView;
using melveFen.Forms.Browser.Kategorie;
using melveFen.Forms.ArtikelVerwaltung.Artikeldetails.UserControls.Bilder.ArtikelbilderFromArtikel.Models.Interfaces;
using talteNor.Actions;
using prireTec.BusinessLayer.Artikelverwaltung.Artikelbilder.Filter;
using CYLATRO.Wawi.Contracts;
using privaNix;

namespace melveFen.Forms.ArtikelVerwaltung.Artikeldetails.UserControls.Bilder.ArtikelbilderFromArtikel.Controls;
[ToolboxItem(false)]
public class ArtikelBilderSelection : cylatroUserControl, ILocalizable
{
    private readonly IContainer components;
    private TableLayoutPanel tlpArtikelBilderSelection;
    private TableLayoutPanel tlpArtikelSelection;
    private GroupBox gbKategorieTree;
    private KategorieSelectorView kategorieSelectorViewForArtikelSelection;
    private TableLayoutPanel tableLayoutPanel1;
    private PicturelistWithPreview previewPicturelist;
    private RestrictedArtikelFilterControl rafArtikelFilter;
    private SelectedBilderListView sblvArtikelBilder;
    private RestrictedArtikelListView ralvRestrictedArtikel;

    public ArtikelBilderSelection()
    {
        InitializeComponent();
        // Must run after InitializeComponent, because it overwrites the hardcoded "Kategorien"
        // group header with the resource string; the other order would leave the designer text in
        // place.
        InitializeLocalizations();
    }

    /// <summary>
    /// These attributes keep the runtime-only pass-through properties out of the property grid and
    /// out of designer-generated code.
    /// </summary>
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [Browsable(false)]
    public RestrictedArtikelFilter ArtikelFilterDataSource
    {
        get => rafArtikelFilter.DataSource;
        set => rafArtikelFilter.DataSource = value;
    }

    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [Browsable(false)]
    public IListViewDataSource<IRestrictedArtikelForListView> RestrictedArtikelListDataSource
    {
        get => ralvRestrictedArtikel.ListViewDataSource;
        set => ralvRestrictedArtikel.ListViewDataSource = value;
    }

    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [Browsable(false)]
    public IListViewDataSource<IBilderForListView> BilderForSelectedArtikelListViewDataSource
    {
        get => previewPicturelist.BilderForSelectedArtikelListViewDataSource;
        set => previewPicturelist.BilderForSelectedArtikelListViewDataSource = value;
    }

    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [Browsable(false)]
    public IListViewDataSource<ISelectedBilderForListView> SelectedBilderListViewDataSource
    {
        get => sblvArtikelBilder.ListViewDataSource;
        set => sblvArtikelBilder.ListViewDataSource = value;
    }

    /// <summary>
    /// Read-only: returns the child's own action object, so subscribers attach directly to that
    /// list's action.
    /// </summary>
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [Browsable(false)]
    public ElementAction<IRestrictedArtikelForListView> ActionRestrictedArtikelSelectionChanged 
        => ralvRestrictedArtikel.ActionRestrictedArtikelSelectionChanged;

    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [Browsable(false)]
    public IElementAction<IList<IBilderForListView>> ActionBildWillBeUsed 
        => previewPicturelist.ActionBildWillBeUsed;

    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [Browsable(false)]
    public ElementAction<IList<ISelectedBilderForListView>> ActionBildWillBeDeleted
        => sblvArtikelBilder.ActionBildWillBeDeleted;

    internal async Task InitializeAsync(KategorieSelectorViewModel viewModelForKategorieSelector)
    {
        // ConfigureAwait(true) resumes on the captured context, which is the UI thread when called
        // from it.
        await kategorieSelectorViewForArtikelSelection.InitializeAsync(viewModelForKategorieSelector).ConfigureAwait(true);
    }

    public void InitializeLocalizations()
    {
        gbKategorieTree.Text = ArtikelVerwaltung.Resources.Artikeldetails.TabBilder_Hinzufuegen_VonArtikel_GruppeKategorien_Header; //"Kategorien";
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// The outer grid has columns of 20/50/30 percent and rows of 65/35 percent; with 1288x582 that
    /// gives cells about 257, 644 and 386 wide and 378 high, matching the child sizes plus 3-pixel
    /// margins. The bottom list spans all 3 columns.
    /// </summary>
    private void InitializeComponent()
    {
        tlpArtikelBilderSelection = new TableLayoutPanel();
        tlpArtikelSelection = new TableLayoutPanel();
        rafArtikelFilter = new RestrictedArtikelFilterControl();
        ralvRestrictedArtikel = new RestrictedArtikelListView();
        gbKategorieTree = new GroupBox();
        kategorieSelectorViewForArtikelSelection = new KategorieSelectorView();
        tableLayoutPanel1 = new TableLayoutPanel();
        previewPicturelist = new PicturelistWithPreview();
        sblvArtikelBilder = new SelectedBilderListView();
        tlpArtikelBilderSelection.SuspendLayout();
        tlpArtikelSelection.SuspendLayout();
        gbKategorieTree.SuspendLayout();
        tableLayoutPanel1.SuspendLayout();
        SuspendLayout();
        // 
        // tlpArtikelBilderSelection
        // 
        tlpArtikelBilderSelection.ColumnCount = 3;
        tlpArtikelBilderSelection.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 20F));
        tlpArtikelBilderSelection.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
        tlpArtikelBilderSelection.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 30F));
        tlpArtikelBilderSelection.Controls.Add(tlpArtikelSelection, 1, 0);
        tlpArtikelBilderSelection.Controls.Add(gbKategorieTree, 0, 0);
        tlpArtikelBilderSelection.Controls.Add(tableLayoutPanel1, 2, 0);
        tlpArtikelBilderSelection.Controls.Add(sblvArtikelBilder, 0, 1);
        tlpArtikelBilderSelection.Dock = DockStyle.Fill;
        tlpArtikelBilderSelection.Location = new Point(0, 0);
        tlpArtikelBilderSelection.Name = "tlpArtikelBilderSelection";
        tlpArtikelBilderSelection.RowCount = 2;
        tlpArtikelBilderSelection.RowStyles.Add(new RowStyle(SizeType.Percent, 65F));
        tlpArtikelBilderSelection.RowStyles.Add(new RowStyle(SizeType.Percent, 35F));
        tlpArtikelBilderSelection.Size = new Size(1288, 582);
        tlpArtikelBilderSelection.TabIndex = 6;
        // 
        // tlpArtikelSelection
        // 
        tlpArtikelSelection.ColumnCount = 1;
        tlpArtikelSelection.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
        tlpArtikelSelection.Controls.Add(rafArtikelFilter, 0, 0);
        tlpArtikelSelection.Controls.Add(ralvRestrictedArtikel, 0, 1);
        tlpArtikelSelection.Dock = DockStyle.Fill;
        tlpArtikelSelection.Location = new Point(260, 3);
        tlpArtikelSelection.Name = "tlpArtikelSelection";
        tlpArtikelSelection.RowCount = 2;
        tlpArtikelSelection.RowStyles.Add(new RowStyle(SizeType.Percent, 15F));
        tlpArtikelSelection.RowStyles.Add(new RowStyle(SizeType.Percent, 85F));
        tlpArtikelSelection.Size = new Size(638, 372);
        tlpArtikelSelection.TabIndex = 8;
        // 
        // rafArtikelFilter
        // 
        rafArtikelFilter.HanEANUpcSearchString = string.Empty;
        rafArtikelFilter.NameArtNrSearchString = string.Empty;
        rafArtikelFilter.Dock = DockStyle.Fill;
        rafArtikelFilter.Location = new Point(3, 3);
        rafArtikelFilter.Name = "rafArtikelFilter";
        rafArtikelFilter.ShowVarKombi = false;
        rafArtikelFilter.Size = new Size(632, 49);
        rafArtikelFilter.TabIndex = 9;
        // 
        // ralvRestrictedArtikel
        // 
        ralvRestrictedArtikel.Dock = DockStyle.Fill;
        ralvRestrictedArtikel.Location = new Point(3, 58);
        ralvRestrictedArtikel.Name = "ralvRestrictedArtikel";
        ralvRestrictedArtikel.Size = new Size(632, 311);
        ralvRestrictedArtikel.TabIndex = 10;
        // 
        // gbKategorieTree
        // 
        gbKategorieTree.Controls.Add(kategorieSelectorViewForArtikelSelection);
        gbKategorieTree.Dock = DockStyle.Fill;
        gbKategorieTree.Location = new Point(3, 3);
        gbKategorieTree.Name = "gbKategorieTree";
        gbKategorieTree.Size = new Size(251, 372);
        gbKategorieTree.TabIndex = 11;
        gbKategorieTree.TabStop = false;
        gbKategorieTree.Text = "Kategorien";
        // 
        // kategorieSelectorViewForArtikelSelection
        // 
        kategorieSelectorViewForArtikelSelection.Dock = DockStyle.Fill;
        kategorieSelectorViewForArtikelSelection.Location = new Point(3, 16);
        kategorieSelectorViewForArtikelSelection.Name = "kategorieSelectorViewForArtikelSelection";
        kategorieSelectorViewForArtikelSelection.Size = new Size(245, 353);
        kategorieSelectorViewForArtikelSelection.TabIndex = 0;
        // 
        // tableLayoutPanel1
        // 
        tableLayoutPanel1.ColumnCount = 1;
        tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
        tableLayoutPanel1.Controls.Add(previewPicturelist, 0, 0);
        tableLayoutPanel1.Dock = DockStyle.Fill;
        tableLayoutPanel1.Location = new Point(904, 3);
        tableLayoutPanel1.Name = "tableLayoutPanel1";
        tableLayoutPanel1.RowCount = 1;
        tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
        tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 418F));
        tableLayoutPanel1.Size = new Size(381, 372);
        tableLayoutPanel1.TabIndex = 12;
        // 
        // previewPicturelist
        // 
        previewPicturelist.Dock = DockStyle.Fill;
        previewPicturelist.Location = new Point(3, 3);
        previewPicturelist.Name = "previewPicturelist";
        previewPicturelist.Size = new Size(375, 366);
        previewPicturelist.TabIndex = 9;
        // 
        // sblvArtikelBilder
        // 
        tlpArtikelBilderSelection.SetColumnSpan(sblvArtikelBilder, 3);
        sblvArtikelBilder.Dock = DockStyle.Fill;
        sblvArtikelBilder.Location = new Point(3, 381);
        sblvArtikelBilder.Name = "sblvArtikelBilder";
        sblvArtikelBilder.Size = new Size(1282, 198);
        sblvArtikelBilder.TabIndex = 13;
        // 
        // ArtikelBilderSelection
        // 
        AutoScaleDimensions = new SizeF(6F, 13F);
        AutoScaleMode = AutoScaleMode.Font;
        Controls.Add(tlpArtikelBilderSelection);
        Name = "ArtikelBilderSelection";
        Size = new Size(1288, 582);
        tlpArtikelBilderSelection.ResumeLayout(false);
        tlpArtikelSelection.ResumeLayout(false);
        gbKategorieTree.ResumeLayout(false);
        tableLayoutPanel1.ResumeLayout(false);
        ResumeLayout(false);
    }
}
