/*
 * Shows a selectable list of articles, typed as IRestrictedArtikelForListView, with a status label
 * beneath it. All list handling is handed to an ArtikelBilderListViewController, which the
 * constructor wires to the DataListView and the label. The control itself only passes through the
 * controller's data source and its selection-changed action and sets localized texts.
 */
using System.ComponentModel;
using System.Windows.Forms;
using privaNix;
using talteNor.Actions;
using CYLATRO.Common.Forms;
using CYLATRO.Wawi.Contracts;
using talteNor.Binding;
using melveFen.Forms.ArtikelVerwaltung.Artikeldetails.UserControls.Bilder.ArtikelbilderFromArtikel.Models.Interfaces;
using melveFen.Forms.ArtikelVerwaltung.Resources;
using prireTec.BusinessLayer.Artikelverwaltung.Artikelbilder.Content;

namespace melveFen.Forms.ArtikelVerwaltung.Artikeldetails.UserControls.Bilder.ArtikelbilderFromArtikel.Controls;

[ToolboxItem(false)]
public partial class RestrictedArtikelListView : cylatroUserControl, ILocalizable
{
    #region Private Fields

    /// <summary>
    /// Generic over IRestrictedArtikelForListView, matching the element type of ListViewDataSource
    /// and of the selection action.
    /// </summary>
    private readonly ArtikelBilderListViewController<IRestrictedArtikelForListView> _listViewControllerWrapController;

    #endregion Private Fields

    #region Constructors

    public RestrictedArtikelListView()
    {
        this.InitializeComponent();
        this.InitializeLocalizations();

        _listViewControllerWrapController = new ArtikelBilderListViewController<IRestrictedArtikelForListView>();
        // Gives the controller the list view and status label built by InitializeComponent, so it
        // must follow that call.
        _listViewControllerWrapController.InitListView(lvRestrictedArtikel, lblStatus);
    }

    #endregion Constructors

    #region Public Properties

    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [Browsable(false)]
    public ElementAction<IRestrictedArtikelForListView> ActionRestrictedArtikelSelectionChanged
    {
        // Read-only: callers get the controller's own action object rather than replacing it.
        get { return _listViewControllerWrapController.SelectionChanged; }
    }

    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [Browsable(false)]
    public Classes.ListView.IListViewDataSource<IRestrictedArtikelForListView> ListViewDataSource
    {
        get { return _listViewControllerWrapController.ListViewDataSource; }
        // Stored on the controller, not set on lvRestrictedArtikel directly.
        set { _listViewControllerWrapController.ListViewDataSource = value; }
    }

    #endregion Public Properties

    #region Localization

    /// <summary>
    /// Overwrites the designer's fixed group header and empty-list message with resource texts;
    /// lblStatus keeps its designer text here.
    /// </summary>
    public void InitializeLocalizations()
    {
        // GroupBoxTexte
        gBSelectableArtikel.Text = global::melveFen.Forms.ArtikelVerwaltung.Resources.Artikeldetails.TabBilder_Hinzufuegen_VonArtikel_GruppeAuswahlvorschlag_Header;


        // AuswahlvorschlagListView
        lvRestrictedArtikel.EmptyListMessage = global::melveFen.Forms.ArtikelVerwaltung.Resources.Artikeldetails.TabBilder_Hinzufuegen_VonArtikel_GruppeAuswahlvorschlag_Tabelle_Wasserzeichen_WennLeer;
    }

    #endregion Localization
}
