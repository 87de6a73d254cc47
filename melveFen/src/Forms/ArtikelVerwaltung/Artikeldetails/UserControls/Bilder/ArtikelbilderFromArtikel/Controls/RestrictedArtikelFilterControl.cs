/*
 * Provides the filter bar above a list of articles whose pictures can be taken over: two search
 * boxes, a checkbox for variation combinations and two buttons. An ObjectBinder pairs the three
 * inputs with properties of the RestrictedArtikelFilter set through DataSource and is given the
 * control's ErrorProvider. The two buttons call ClearFilter and LoadAllArtikel on that same filter
 * object.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using privaNix;
using CYLATRO.Common.Forms;
using CYLATRO.Wawi.Contracts;
using talteNor.Binding;
using prireTec.BusinessLayer.Artikelverwaltung.Artikelbilder.Filter;
using melveFen.Forms.ArtikelVerwaltung.Resources;

namespace melveFen.Forms.ArtikelVerwaltung.Artikeldetails.UserControls.Bilder.ArtikelbilderFromArtikel.Controls;

[ToolboxItem(false)]
public partial class RestrictedArtikelFilterControl : cylatroUserControl, ILocalizable
{
    #region Private Fields

    /// <summary>
    /// Created once in the constructor and kept for the control's lifetime; every DataSource read
    /// and write goes straight to it.
    /// </summary>
    private readonly ObjectBinder<RestrictedArtikelFilterControl, RestrictedArtikelFilter> _binder;

    #endregion Private Fields

    #region Constructors

    public RestrictedArtikelFilterControl()
    {
        this.InitializeComponent();
        // Runs after InitializeComponent because it writes to the controls created there,
        // replacing their designer texts with texts from other resource keys.
        this.InitializeLocalizations();

        _binder = new ObjectBinder<RestrictedArtikelFilterControl, RestrictedArtikelFilter>(this, epRestrictedArtikelFilterControl);

        // In design mode the constructor stops here and the binder gets no bindings.
        if (this.DesignMode == true) { return; }

        this.InitializeBindings();
    }

    #endregion Constructors

    #region Public Properties

    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [Browsable(false)]
    public RestrictedArtikelFilter? DataSource
    {
        get
        {
            return _binder.DataSource;
        }
        set
        {
            _binder.DataSource = value;
        }
    }

    /// <summary>
    /// The value lives only in the checkbox; InitializeBindings pairs it with the filter's
    /// ShowVarKombie.
    /// </summary>
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public bool ShowVarKombi
    {
        get { return this.cbShowVarKombi.Checked; }
        set { this.cbShowVarKombi.Checked = value; }
    }

    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public string HanEANUpcSearchString
    {
        get { return this.stbEanHanUpc.Text; }
        set { this.stbEanHanUpc.Text = value; }
    }

    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public string NameArtNrSearchString
    {
        get { return this.stbName.Text; }
        set { this.stbName.Text = value; }
    }

    #endregion Public Properties

    #region Private Methods

    /// <summary>
    /// Clears the binder's filter before the base cleanup, so the binder no longer refers to the
    /// RestrictedArtikelFilter.
    /// </summary>
    protected override void Cleanup()
    {
        _binder.DataSource = null;

        base.Cleanup();
    }

    /// <summary>
    /// Each call pairs a filter property with one of this control's wrapper properties and the
    /// input that edits it, e.g. the filter's NameArtNrSearchString with NameArtNrSearchString over
    /// stbName. The filter spells its property ShowVarKombie, the control ShowVarKombi.
    /// </summary>
    private void InitializeBindings()
    {
        _binder.Bind(_ => _.ShowVarKombie, c => c.ShowVarKombi, cbShowVarKombi);
        _binder.Bind(_ => _.NameArtNrSearchString, c => c.NameArtNrSearchString, stbName);
        _binder.Bind(_ => _.HanEanUpcSearchString, c => c.HanEANUpcSearchString, stbEanHanUpc);
    }

    /// <summary>
    /// Acts on whatever filter is currently in DataSource; the inputs are not touched here
    /// directly.
    /// </summary>
    private void HandleBtnDeleteFiltersClick(object sender, EventArgs e)
    {
        this.DataSource.ClearFilter();
    }

    private void HandleBtnLoadAllArtikelClick(object sender, EventArgs e)
    {
        this.DataSource.LoadAllArtikel();
    }

    #endregion Private Methods

    #region Localization

    /// <summary>
    /// The buttons keep their designer texts; only the group box, checkbox and the two cue texts
    /// are set here.
    /// </summary>
    public void InitializeLocalizations()
    {
        // GroupBoxTexte
        gBFilter.Text = Artikeldetails.TabBilder_Hinzufuegen_VonArtikel_GruppeFilter_Header;


        // CheckBoxTexte
        cbShowVarKombi.Text = Artikeldetails.TabBilder_Hinzufuegen_VonArtikel_GruppeFilter_CheckboxVarkombisAnzeigen;


        // SearchTextBoxCueTexte
        stbEanHanUpc.CueText = Artikeldetails.TabBilder_Hinzufuegen_VonArtikel_GruppeFilter_TextBoxEAN_HAN_UPC_Wasserzeichen;
        stbName.CueText = Artikeldetails.TabBilder_Hinzufuegen_VonArtikel_GruppeFilter_TextBox_NameArtikelnummer_Wasserzeichen;
    }

    #endregion Localization
}
