/*
 * A settings control that lists marketplaces, each with a flag saying whether it should be loaded,
 * and shows them in the designer's list view through a typed wrapper. The owner fills the list by
 * assigning DataSource. The two buttons then set or clear the flag on every row of that bound
 * list, changing only the row objects.
 */
using melveFen.Forms.Ebay.EbayLeecher.Einstellungen.Resources;
using CYLATRO.Common.Forms.ListView;
using CYLATRO.Wawi.Contracts;
using System.ComponentModel;

namespace melveFen.Forms.Ebay.EbayLeecher.Einstellungen.LadeMarktplaetze;

[ToolboxItem(false)]
public partial class EbayLeecherEinstellungenLadeMarktplaetzeUserControl : privaNix.cylatroUserControl, ILocalizable
{
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    internal BindingList<LadeMarktplaetzeColumnDefinition>? DataSource 
    { 
        // The "as" cast returns null when nothing is bound or the bound source is not a
        // BindingList of this row type.
        get => _typedDataListView.DataSource as BindingList<LadeMarktplaetzeColumnDefinition>;
        set => _typedDataListView.DataSource = value;
    }
    private readonly TypedDataListView<LadeMarktplaetzeColumnDefinition> _typedDataListView;

    #region Ctor

    public EbayLeecherEinstellungenLadeMarktplaetzeUserControl()
    {
        InitializeComponent();

        // The wrapper must be created after InitializeComponent, because listView only exists from
        // that call on.
        _typedDataListView = new TypedDataListView<LadeMarktplaetzeColumnDefinition>(listView);
        // This overrides the designer's setting, so no row is selected on its own when data
        // arrives.
        listView.AutoSelectFirstItem = false;

        btAllesAuswaehlen.Click += (_, _) =>
        {
            var marktplaetzeData = _typedDataListView.DataSource;

            // With no bound list, the click does nothing; an empty list loops zero times.
            if (marktplaetzeData is null)
                return;

            foreach (var einstellung in marktplaetzeData)
            {
                einstellung.EbayMarktplatzLaden = true;
            }
        };

        btAllesAbwaehlen.Click += (_, _) =>
        {
            var marktplaetzeData = _typedDataListView.DataSource;
            if (marktplaetzeData is null)
                return;

            foreach (var einstellung in marktplaetzeData)
            {
                einstellung.EbayMarktplatzLaden = false;
            }
        };

        // Runs last, so the resource texts replace the fixed texts set by the designer.
        InitializeLocalizations();
    }
    #endregion

    public void InitializeLocalizations()
    {
        listView.EmptyListMessage = EbayLeecherEinstellungenResources.ListView_Einstellungen_Empty;

        btAllesAuswaehlen.Text = EbayLeecherEinstellungenResources.Button_Einstellungen_Auswaehlen;
        btAllesAbwaehlen.Text = EbayLeecherEinstellungenResources.Button_Einstellungen_Abwaehlen;
    }
}
