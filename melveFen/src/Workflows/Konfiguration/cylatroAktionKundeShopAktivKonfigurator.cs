/*
 * Configuration form for the customer shop action, where a combo box picks a shop and a check box
 * sets WaitForProcess. The combo box works through a binding helper that maps each shop item to
 * its kShop key, so ShopKey reads and writes plain integers. The shop list merges two shop types
 * and puts a placeholder entry with the text "Bitte auswählen" at the top.
 */
using System.ComponentModel;
using talteNor;
using melveFen.Forms.Workflows;
using melveFen.Workflows.Aktionen;
using cylatroData = prireTec.classes.solsaTec;

namespace melveFen.Workflows.Konfiguration;

/// <summary>
/// Konfigurationsformular für die Aktion <see cref="cylatroAktionKundeShopAktiv"/>
/// </summary>
public class cylatroAktionKundeShopAktivKonfigurator : WorkflowAktionConfigurator
{
    /// <summary>
    /// Maps a shop to its kShop, and a null item to the int default 0.
    /// </summary>
    private readonly ComboBoxBindingHelper<cylatroData.drameTor, int> _cmbShopBindingHelper = new( shop => shop?.kShop ?? default );

    /// <inheritdoc />
    public cylatroAktionKundeShopAktivKonfigurator( cylatroData.evneRel workflow, cylatroAktion aktion )
        : base( workflow, aktion )
    {
    }

    /// <summary>
    /// Die eigentliche Aktion, als richtige Datenklasse.
    /// </summary>
    public cylatroAktionKundeShopAktiv Aktion => (cylatroAktionKundeShopAktiv)this.DataSource;

    /// <inheritdoc />
    protected override void initializeBindings()
    {
        base.initializeBindings();

        // The display text is read from SelectedItem.cName, which the placeholder entry also
        // provides.
        this.BindCombobox<cylatroData.drameTor, int>( "ShopKey", "Onlineshop:", () => this.Aktion.ShopKey, () => this.ShopKey, this._cmbShopBindingHelper, () => this._cmbShopBindingHelper.SelectedItem.cName );
        // The check box is registered under "WaitForProcess", the key the WaitForProcess property
        // reads.
        this.BindCheckBox( "WaitForProcess", "Auf Prozess warten:", () => this.Aktion.WaitForProcess, () => this.WaitForProcess );

        // Entries of type DrameTor come first, followed by those of type CYLATROEbayShop.
        var shops = new cylatroData.drameTorList();
        var shopHinweis = new cylatroData.drameTor { cName = "Bitte auswählen" };
        shops.AddRange( cylatroData.drameTorList.FindByTyp( cylatroData.drameTorBase.Typ.DrameTor ) );
        shops.AddRange( cylatroData.drameTorList.FindByTyp( cylatroData.drameTorBase.Typ.CYLATROEbayShop ) );
        // Inserted after both AddRange calls, the placeholder is always the first entry; when no
        // shops are found it is the only entry.
        shops.Insert( 0, shopHinweis );

        // The list is given to the helper only after the combo box has been bound above.
        this._cmbShopBindingHelper.DataSource = shops;
    }

    /// <summary>
    /// Der Shop, in dem sich der Kunde aktiviert.
    /// </summary>
    [System.ComponentModel.DesignerSerializationVisibility( System.ComponentModel.DesignerSerializationVisibility.Hidden )]
    public int ShopKey
    {
        // The helper converts between the selected shop and its kShop.
        get => this._cmbShopBindingHelper.Value;

        set => this._cmbShopBindingHelper.Value = value;
    }

    /// <summary>
    /// Auf Aktivierung (des Kunden) auf dem Shop warten?
    /// </summary>
    [System.ComponentModel.DesignerSerializationVisibility( System.ComponentModel.DesignerSerializationVisibility.Hidden )]
    public bool WaitForProcess
    {
        get => this._checkBoxes[ "WaitForProcess" ].Checked;

        set => this._checkBoxes[ "WaitForProcess" ].Checked = value;
    }
}
