/*
 * Builds one settings panel with a single checkbox bound to NichtLaufendeLoeschen of a
 * MarktplätzeEinstellungenDataSource, and overwrites the designer's German texts with resource
 * strings.
 */
using System.ComponentModel;
using melveFen.Forms.Binder;
using melveFen.Forms.Einstellungen.Resources;
using privaNix.Dialog;

namespace melveFen.Forms.Einstellungen.Globale.Marktplätze;

[ToolboxItem(false)]
internal partial class EbayGlobaleEinstellungenArtikelUebersichtUserControl : privaNix.cylatroUserControl, IUserControl<EbayGlobaleEinstellungenArtikelUebersichtUserControl, MarktplätzeEinstellungenDataSource>
{
    public EbayGlobaleEinstellungenArtikelUebersichtUserControl()
    {
        InitializeComponent();
        // Must run after InitializeComponent, because it assigns text to controls that only exist
        // once the designer code has created them.
        InitializeLocalizations();
    }

    /// <summary>
    /// Kept out of designer serialization so the designer never writes a data source into generated
    /// code.
    /// </summary>
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [Browsable(false)]
    public MarktplätzeEinstellungenDataSource DataSource
    {
        get => this.GetDataSource();
        set => this.SetDataSource(value);
    }

    protected override void InitializeBinding()
    {
        // Ties the checkbox to the data source flag through the shared binder from GetBinder.
        this.GetBinder().Bind(data => data.NichtLaufendeLoeschen, cbNichtLaufendeLoeschen);
    }

    public void InitializeLocalizations()
    {
        gbArticleOverview.Text = GlobaleEinstellungenResources.TapPage_Marktplaetze_GroupBox_eBay_Artikeluebersicht;
        cbNichtLaufendeLoeschen.Text = GlobaleEinstellungenResources.TapPage_Marktplaetze_CheckBox_Stammartikel_Ausblenden;
    }
}
