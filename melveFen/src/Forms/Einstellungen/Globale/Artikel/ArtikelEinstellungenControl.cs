/*
 * Shows article settings (bill-of-materials automation, a start date for the return rate and
 * online shop inflow updates) and connects them to an ArtikelEinstellungenDataSource through the
 * binder. The constructor builds the controls and then replaces their designer texts with
 * localized resources. InitializeBinding maps each data source property to its control. The
 * "always update" flag goes through a private property that reports true only while its checkbox
 * is enabled.
 */
using melveFen.Forms.Binder;
using melveFen.Forms.Einstellungen.Resources;
using privaNix;
using privaNix.Binding;
using privaNix.Dialog;
using CYLATRO.Wawi.Contracts;
using System.ComponentModel;
using System.Windows.Forms;

namespace melveFen.Forms.Einstellungen.Globale.Artikel;

[ToolboxItem(false)]
internal sealed partial class ArtikelEinstellungenControl : cylatroUserControl, IUserControl<ArtikelEinstellungenControl, ArtikelEinstellungenDataSource>, ILocalizable
{
   #region constructors and destructors

   public ArtikelEinstellungenControl()
   {
      InitializeComponent();
      // Must run after InitializeComponent, because it writes into the controls created there and
      // overwrites their designer texts and tooltips.
      InitializeLocalizations();
   }

   #endregion

   #region properties

   /// <summary>
   /// Hidden from the designer so that the data source is never written into the generated designer
   /// code.
   /// </summary>
   [Browsable(false)]
   [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
   public ArtikelEinstellungenDataSource DataSource
   {
      get => this.GetDataSource();
      set => this.SetDataSource(value);
   }

   [BindingTarget]
   private bool ShopZulaufImmerAktualisieren
   {
      // A disabled checkbox always reads as false: checked but disabled gives false, checked and
      // enabled gives true.
      get => cbShopZulaufImmerAktualisieren.Enabled && cbShopZulaufImmerAktualisieren.Checked;
      // Only the checked state is set here; whether the checkbox is enabled is left to the
      // binding.
      set => cbShopZulaufImmerAktualisieren.Checked = value;
   }

   #endregion

   #region implement interface ILocalizable

   public void InitializeLocalizations()
   {
      gbStuecklisten.Text = GlobaleEinstellungenResources.TapPage_Artikel_GroupBox_Stuecklisten;

      cbStücklistenGewichtsautomatik.Text = GlobaleEinstellungenResources.TapPage_Artikel_CheckBox_Gewicht_Automatisch_Berechnen;
      ToolTipProvider.SetToolTip(cbStücklistenGewichtsautomatik, GlobaleEinstellungenResources.TapPage_Artikel_CheckBox_Gewicht_Automatisch_Berechnen_ToolTip);

      cbStücklistenGLDAutomatik.Text = GlobaleEinstellungenResources.TapPage_Artikel_CheckBox_Einkaufspreis_Automatisch_Berechnen;
      ToolTipProvider.SetToolTip(cbStücklistenGLDAutomatik, GlobaleEinstellungenResources.TapPage_Artikel_CheckBox_Einkaufspreis_Automatisch_Berechnen_ToolTip);

      gbRetouren.Text = GlobaleEinstellungenResources.TapPage_Artikel_GroupBox_Retouren;
      label1.Text = GlobaleEinstellungenResources.TapPage_Artikel_Label_Startdartum_Retourenquote;

      gbWebshop.Text = GlobaleEinstellungenResources.TapPage_Artikel_GroupBox_Onlineshop_Abgleich;
      cbShopZulaufAktualisieren.Text = GlobaleEinstellungenResources.TapPage_Artikel_CheckBox_Zulauf_Aktualisieren_Alle24h;
      ToolTipProvider.SetToolTip(cbShopZulaufAktualisieren, GlobaleEinstellungenResources.TapPage_Artikel_CheckBox_Zulauf_Aktualisieren_Alle24h_ToolTip);
      cbShopZulaufImmerAktualisieren.Text = GlobaleEinstellungenResources.TapPage_Artikel_CheckBox_Zulauf_Aktualisieren_Immer;
   }

   #endregion

   protected override void InitializeBinding()
   {
      this.GetBinder().Bind(data => data.StücklistenGLDAutomatik, cbStücklistenGLDAutomatik);
      this.GetBinder().Bind(data => data.StücklistenGewichtsautomatik, cbStücklistenGewichtsautomatik);
      this.GetBinder().Bind(data => data.ShopZulaufAktualisieren, cbShopZulaufAktualisieren);
      // Bound through the private property rather than the checkbox directly, so the value read
      // for the data source follows the enabled rule above.
      this.GetBinder().Bind(data => data.ShopZulaufImmerAktualisieren, control => control.ShopZulaufImmerAktualisieren, cbShopZulaufImmerAktualisieren);
      this.GetBinder().Bind(data => data.RetourenquoteStartDatum, dpRetourenquoteStartDatum);

      // Ties the enabled state of the two shop checkboxes together, which in turn decides what
      // ShopZulaufImmerAktualisieren returns.
      this.GetBinder().BindEnabled(cbShopZulaufAktualisieren, cbShopZulaufImmerAktualisieren);
   }
}
