/*
 * Shows Amazon return positions as credit-note rows in a filterable list and lets the user create
 * credit notes or cancellations, mark positions as manually handled, and open the linked order or
 * credit note. Data arrives through ListDatasource, whose setter binds the
 * AmazonGutschriftenDataSource, copies its period into the picker, subscribes to PropertyChanged,
 * fills the data-dependent filter boxes once and points the list view at the data source's list.
 * Filter controls write back into that data source only after _bComboBoxFilterSet is true.
 * PropertyChanged for the list rebinds the list view. Status changes and credit-note runs end with
 * a Refresh so the rows match the database.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using prireTec.BusinessLayer.Marktplatzverwaltung.AmazonGeneral;
using prireTec.classes.solsaTec;
using prireTec.classes.solsaTec.Verkauf;
using prireTec.classes.Models.Amazon.Retouren;
using prireTec.Collections;
using CYLATRO.Common.Forms.ListView;
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Database;
using CYLATRO.Framework.Core.Tools;
using CYLATRO.Framework.Core.Tools.Serialization.Settings;
using CYLATRO.Infrastructure.Ioc;
using CYLATRO.Wawi.Contracts;
using CYLATRO.Wawi.Contracts.Windows;
using CYLATRO.Wawi.Contracts.Windows.MessageBox;
using CYLATRO.Wawi.FeatureFlags.Core.Contracts.ApplicationsServices;
using CYLATRO.Wawi.Kundenverwaltung.Contracts.AppState;
using CYLATRO.Wawi.Marktplatz.Amazon.Core.Contracts;
using talteNor.Actions;
using talteNor.Binding;
using melveFen.Forms.Binder;
using melveFen.Models.PropertyProxy;
using Microsoft.Data.SqlClient;

namespace melveFen.Forms.Amazon.AmazonGutschriften
{
  /// <summary>
  /// Hidden from the designer toolbox; texts are set twice, first as literals in
  /// InitializeComponent and then from resources in InitializeLocalizations.
  /// </summary>
  [ToolboxItem( false )]
  public class AmazonGutschriftenView : privaNix.cylatroUserControl, ILocalizable
  {
    /// <summary>
    /// Statuses from which a position may be set to ManuellBearbeitet by hand. Used both to enable
    /// the action and inside the SQL WHERE clause, so changing this list changes both.
    /// </summary>
    private static readonly List<cylatroPf_amazon_retourposBase.Status> CanChangeStatus =
      new()
      {
        cylatroPf_amazon_retourposBase.Status.BestellungStorniert,
        cylatroPf_amazon_retourposBase.Status.Ersatzartikelgutschrift
      };

    /// <summary>
    /// Typed wrapper over AmazonRetourenListView; its SelectedItems feeds the status action and its
    /// SelectedItem feeds the customer widget on selection change.
    /// </summary>
    private readonly TypedDataListView<AmazonGutschrift> _typedDataListView;

    /// <summary>
    /// The action is enabled only when every selected return is in a status listed in
    /// CanChangeStatus; one ineligible row disables both the menu item and the split button.
    /// </summary>
    private readonly ElementAction<IList<AmazonGutschrift>> _gutschriftManuellBearbeitetAction =
      ActionFactory.Create<IList<AmazonGutschrift>>( ( list ) => list != null &&
        list.All( CanSetGutschriftStatus ) );

    /// <summary>
    /// Stays null until ModelBinder is first read; it holds the current data source, so
    /// ListDatasource is null until a data source is assigned.
    /// </summary>
    private SimpleObjectBinder<AmazonGutschriftenDataSource> _modelBinder;

    /// <summary>
    /// Gate for every filter handler in InitControlEvents: false until the first data source has
    /// filled the combo boxes, then true for the rest of the control's life, because nothing shown
    /// resets it.
    /// </summary>
    private bool _bComboBoxFilterSet;

    /// <summary>
    /// Owns the two context menus, the split button and the error provider created with it, and is
    /// disposed in Dispose.
    /// </summary>
    private IContainer components;
    private TableLayoutPanel tableLayoutPanel1;
    private ErrorProvider AmazonRetourenErrorProvider;
    private Button btGutschriftStorno;
    private TableLayoutPanel tableLayoutPanel2;
    private talteNor.cylatroTextBox tbArtikel;
    private ComboBox cmbZustand;
    private ComboBox cmbFulfillmentcenter;
    private ComboBox cmbGrund;
    private DataListView AmazonRetourenListView;
    private ComboBox cmbStatus;
    private ContextMenuStrip cmAmazon;
    private ToolStripMenuItem smiBestellung;
    private talteNor.cylatroTextBox tbBestellNr;
    private privaNix.cylatroIconButton btnFilterLoesen;
    private TableLayoutPanel tableLayoutPanel3;
    private Button btGutschriftOeffnen;
    private Button btAuftragOeffnen;
    private privaNix.AmazonZeitraumPicker amazonZeitraumPicker;
    private Button buttonRefresh;
    private privaNix.SplitButton sbStatus;
    private ContextMenuStrip cmsStatus;
    private ToolStripMenuItem tsmiGutschritManuellErstellt;

    /// <summary>
    /// The steps depend on each other in this order: controls must exist before the list wrapper,
    /// and the wrapper must exist before the action can read its selection.
    /// </summary>
    public AmazonGutschriftenView()
    {
      // Creates every control field; any use of a control before this call would hit null.
      InitializeComponent();

      // Needs AmazonRetourenListView, which only exists once InitializeComponent has run.
      _typedDataListView = new TypedDataListView<AmazonGutschrift>(
        AmazonRetourenListView
      );

      // Binding both the menu item and the split button lets the action's predicate drive their
      // enabled state together. Neither element gets a Click handler in InitializeComponent.
      _gutschriftManuellBearbeitetAction.Bind( tsmiGutschritManuellErstellt );
      _gutschriftManuellBearbeitetAction.Bind( sbStatus );
      // The action reads the current selection through this binding, so it must be set before Run
      // can fire.
      _gutschriftManuellBearbeitetAction.Element = _typedDataListView.SelectedItems;

      // The handler receives the bound selection as e.Element.
      _gutschriftManuellBearbeitetAction.Run += GutschriftManuellBearbeitet;

      // InitializeView fills the status combo box before InitControlEvents hooks
      // SelectedIndexChanged, so setting SelectedIndex = 0 there does not push a filter into a
      // data source that does not exist yet.
      InitializeView();
      // Hooks the filter handlers. They stay inactive until a data source sets
      // _bComboBoxFilterSet.
      InitControlEvents();
    }

    /// <summary>
    /// Per-item predicate for the action's All check; it reads only the return's nStatus.
    /// </summary>
    private static bool CanSetGutschriftStatus( AmazonGutschrift amazonGutschrift )
    {
      return CanChangeStatus.Contains( amazonGutschrift.AmazonRetoure.nStatus );
    }

    /// <summary>
    /// Sets ManuellBearbeitet for the selected positions with one direct UPDATE and then reloads
    /// the list; it changes no status in memory.
    /// </summary>
    private void GutschriftManuellBearbeitet(
      object sender,
      ActionRunEventArgs<IList<AmazonGutschrift>> e )
    {
      // Guard for the case where the action fires with a selection that no longer qualifies;
      // without it an empty or fully ineligible selection would still hit the database and
      // refresh.
      if ( e.Element.Any( ( item ) => CanChangeStatus.Contains( item.AmazonRetoure.nStatus ) ) )
      {
        // ExecuteNonQuery is called on this connection below; the result is not checked for
        // affected rows.
        SqlConnection connection = DbConnectionManager.Current.GetDbConnection();
        // Joins the integer values of the allowed statuses with ", " for the IN clause, so both
        // statuses in CanChangeStatus appear in the condition.
        string canChangeStatusString = string.Join( ", ", CanChangeStatus.Select( ( item ) => (int) item ) );

        // The UPDATE repeats the status condition, so a row whose status changed after the list
        // was loaded is left untouched; only positions still in CanChangeStatus move to
        // ManuellBearbeitet. The key list comes from integer keys, and the action only runs when
        // the selection is non-null and every item passes CanSetGutschriftStatus, so the IN list
        // is never empty here.
        string sqlQuery = $@"UPDATE dbo.pf_amazon_retourpos
SET pf_amazon_retourpos.nStatus = {(int) cylatroPf_amazon_retourposBase.Status.ManuellBearbeitet}
WHERE pf_amazon_retourpos.nStatus IN ({canChangeStatusString})
    AND pf_amazon_retourpos.kAmazonRetourPos IN ({string.Join( ",", e.Element.Select( ( item ) => item.AmazonRetoure.kAmazonRetourPos ) )})";

        // With keys 17 and 42 selected, the key clause reads "IN (17,42)". Each key is matched
        // together with the status condition.
        connection.ExecuteNonQuery( sqlQuery );

        // Reload so the rows show their new status; the action's enabled state follows the
        // refreshed selection.
        ListDatasource.Refresh();
      }
    }

    /// <summary>
    /// Returns the stored Data as text; the "all" entry carries -1, so "-1" means no restriction
    /// and an empty string means nothing is selected.
    /// </summary>
    private string StatusFilter => cmbStatus.SelectedItem == null
      ? ""
      : ( (privaNix.cylatroComboBoxItem) cmbStatus.SelectedItem ).Data.ToString();

    /// <summary>
    /// Returns "-1" for the all entry; otherwise it returns the centre name itself, because the
    /// fulfilment centre items store the name as their Data.
    /// </summary>
    private string FulfillmentcenterFilter => cmbFulfillmentcenter.SelectedItem == null
      ? ""
      : ( (privaNix.cylatroComboBoxItem) cmbFulfillmentcenter.SelectedItem ).Data.ToString();

    /// <summary>
    /// Returns "-1" for the all entry; otherwise it returns the Value of the condition proxy that
    /// InitZustandComboBox stored as Data.
    /// </summary>
    private string ZustandFilter => cmbZustand.SelectedItem == null
      ? ""
      : ( (privaNix.cylatroComboBoxItem) cmbZustand.SelectedItem ).Data.ToString();

    /// <summary>
    /// Returns "-1" for the all entry; otherwise it returns the Value of the reason proxy that
    /// InitGrundComboBox stored as Data.
    /// </summary>
    private string GrundFilter => cmbGrund.SelectedItem == null
      ? ""
      : ( (privaNix.cylatroComboBoxItem) cmbGrund.SelectedItem ).Data.ToString();

    /// <summary>
    /// Created on first access with this control and the error provider. ListDatasource reads and
    /// writes only through it, so there is one binder per view.
    /// </summary>
    private SimpleObjectBinder<AmazonGutschriftenDataSource> ModelBinder =>
      _modelBinder ?? ( _modelBinder = new SimpleObjectBinder<AmazonGutschriftenDataSource>(
        this,
        AmazonRetourenErrorProvider
      ) );

    /// <summary>
    /// Has no backing field; it reads and writes the picker's Value, and the picker's ValueChanged
    /// pushes the value on to the data source.
    /// </summary>
    [DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
    public AmazonZeitraum AmazonZeitraum
    {
      get => amazonZeitraumPicker.Value;
      set
      {
        // Skip an unchanged value so the picker raises no ValueChanged and the data source does
        // not reload.
        if ( value.Equals( amazonZeitraumPicker.Value ) )
        {
          return;
        }

        amazonZeitraumPicker.Value = value;
      }
    }

    /// <summary>
    /// Only the mode carries IsSetting; the period value itself is not marked.
    /// </summary>
    [IsSetting( "ZeitraumModus" )]
    [DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
    public AmazonZeitraum.ZeitraumModus ZeitraumModus
    {
      get => amazonZeitraumPicker.Modus;
      set
      {
        // An unchanged mode returns early, so no new AmazonZeitraum is built and the picker raises
        // no event.
        if ( value.Equals( amazonZeitraumPicker.Modus ) )
        {
          return;
        }

        // Changing the mode keeps the current period value and only swaps the mode, going through
        // AmazonZeitraum so the same unchanged-value check applies.
        AmazonZeitraum = new AmazonZeitraum(
          value,
          AmazonZeitraum.Value
        );
      }
    }

    /// <summary>
    /// Setting the data source drives the whole view setup. Assigning null unbinds the old data
    /// source but leaves the list view showing the last bound list.
    /// </summary>
    [DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
    [Browsable( false )]
    public AmazonGutschriftenDataSource ListDatasource
    {
      get => ModelBinder.DataSource;
      set
      {
        // Reference comparison; assigning the same instance again does not register
        // PropertyChanged a second time.
        if ( ListDatasource != value )
        {
          if ( ListDatasource != null )
          {
            // Detaches the old data source so its list changes no longer rebind this view.
            ListDatasource.PropertyChanged -= ViewModelOnPropertyChanged;
          }

          // Done before the steps below, because they read ListDatasource and must see the new
          // instance.
          ModelBinder.DataSource = value;

          if ( value != null )
          {
            // Copy the period before registering events and setting the flag, so the picker change
            // does not write back into the data source being assigned.
            AmazonZeitraum = value.Zeitraum;

            RegisterViewModelEvents();

            // The fulfilment centre, reason and condition lists are built from the first data
            // source only; later data sources keep those entries. The flag is set after the boxes
            // are filled, so their initial SelectedIndex = 0 does not write filters.
            if ( !_bComboBoxFilterSet )
            {
              SetComboBoxFilter();
            }

            // Binds the current list right away; later replacements of the list arrive through
            // ViewModelOnPropertyChanged.
            RefreshListViewBinding(
              value.AmazonGutschriftList
            );
          }
        }
      }
    }

    /// <summary>
    /// Fills only the status box here, because its entries come from the enum. The other three
    /// boxes need a data source and wait for SetComboBoxFilter.
    /// </summary>
    private void InitializeView()
    {
      InitStatusComboBox();
    }

    /// <summary>
    /// The first entry is "all" with Data -1; each further entry pairs an enum display name with
    /// the enum's integer value. The Add order is the display order. Choosing Offen makes
    /// StatusFilter return ((int)Offen).ToString().
    /// </summary>
    private void InitStatusComboBox()
    {
      cmbStatus.Items.Add(
        new privaNix.cylatroComboBoxItem(
          Resources.AmazonGutschriftenResources.AmazonGutschriftenView_InitStatusComboBox_Alle_Status,
          -1
        )
      );
      cmbStatus.Items.Add(
        new privaNix.cylatroComboBoxItem(
          EnumHelper.GetEnumDisplayname( cylatroPf_amazon_retourposBase.Status.Offen ),
          (int) cylatroPf_amazon_retourposBase.Status.Offen
        )
      );
      cmbStatus.Items.Add(
        new privaNix.cylatroComboBoxItem(
          EnumHelper.GetEnumDisplayname( cylatroPf_amazon_retourposBase.Status.Anomalie ),
          (int) cylatroPf_amazon_retourposBase.Status.Anomalie
        )
      );
      cmbStatus.Items.Add(
        new privaNix.cylatroComboBoxItem(
          EnumHelper.GetEnumDisplayname( cylatroPf_amazon_retourposBase.Status.ManuellBearbeitet ),
          (int) cylatroPf_amazon_retourposBase.Status.ManuellBearbeitet
        )
      );
      cmbStatus.Items.Add(
        new privaNix.cylatroComboBoxItem(
          EnumHelper.GetEnumDisplayname( cylatroPf_amazon_retourposBase.Status.GutschriftErstellt ),
          (int) cylatroPf_amazon_retourposBase.Status.GutschriftErstellt
        )
      );
      cmbStatus.Items.Add(
        new privaNix.cylatroComboBoxItem(
          EnumHelper.GetEnumDisplayname( cylatroPf_amazon_retourposBase.Status.RechnungVAZeilenErstellt ),
          (int) cylatroPf_amazon_retourposBase.Status.RechnungVAZeilenErstellt
        )
      );
      cmbStatus.Items.Add(
        new privaNix.cylatroComboBoxItem(
          EnumHelper.GetEnumDisplayname( cylatroPf_amazon_retourposBase.Status.Ersatzartikelgutschrift ),
          (int) cylatroPf_amazon_retourposBase.Status.Ersatzartikelgutschrift
        )
      );
      cmbStatus.Items.Add(
        new privaNix.cylatroComboBoxItem(
          EnumHelper.GetEnumDisplayname( cylatroPf_amazon_retourposBase.Status.StorniertAmazon ),
          (int) cylatroPf_amazon_retourposBase.Status.StorniertAmazon
        )
      );
      cmbStatus.Items.Add(
        new privaNix.cylatroComboBoxItem(
          EnumHelper.GetEnumDisplayname( cylatroPf_amazon_retourposBase.Status.BestellungStorniert ),
          (int) cylatroPf_amazon_retourposBase.Status.BestellungStorniert
        )
      );

      // Runs from the constructor before InitControlEvents, so no handler sees this change.
      cmbStatus.SelectedIndex = 0;
    }

    /// <summary>
    /// Each Init method sets SelectedIndex = 0, which raises SelectedIndexChanged; setting the flag
    /// only afterwards makes the handlers ignore those events.
    /// </summary>
    private void SetComboBoxFilter()
    {
      // Items are appended and never cleared, so a second run would duplicate entries; the flag
      // check in the ListDatasource setter prevents that.
      InitFulfillmentcenterComboBox();
      InitGrundComboBox();
      InitZustandComboBox();

      _bComboBoxFilterSet = true;
    }

    /// <summary>
    /// Requires a bound ListDatasource, which the setter guarantees before calling. When the data
    /// source reports no centres, the box holds only the "all" entry.
    /// </summary>
    private void InitFulfillmentcenterComboBox()
    {
      cmbFulfillmentcenter.Items.Add(
        new privaNix.cylatroComboBoxItem(
          Resources.AmazonGutschriftenResources.AmazonGutschriftenView_InitFulfillmentcenterComboBox_Alle_Fulfillmentcenter,
          -1
        )
      );

      // Materialised once so the loop enumerates the data source's result a single time.
      List<string> lesFulfillmentcenter = ListDatasource.GetAllActualFulfillmentCenter().ToList();
      foreach ( string cFulfillmentcenter in lesFulfillmentcenter )
      {
        // Display text and Data are the same string, so FulfillmentcenterFilter returns the centre
        // name.
        cmbFulfillmentcenter.Items.Add(
          new privaNix.cylatroComboBoxItem(
            cFulfillmentcenter,
            cFulfillmentcenter
          )
        );
      }

      cmbFulfillmentcenter.SelectedIndex = 0;
    }

    private void InitGrundComboBox()
    {
      cmbGrund.Items.Add(
        new privaNix.cylatroComboBoxItem(
          Resources.AmazonGutschriftenResources.AmazonGutschriftenView_InitGrundComboBox_Alle_Gründe,
          -1
        )
      );

      List<string> lesGrund = ListDatasource.GetAllActualGrund().ToList();
      // Wraps each raw reason string in an EnumDisplayNameProxy for its display text; the proxy's
      // Value becomes the item's Data.
      IEnumerable<EnumDisplayNameProxy<AmazonRetourgrund>> items = lesGrund.Select( ( cGrund ) =>
        new EnumDisplayNameProxy<AmazonRetourgrund>(
          cGrund
        )
      );
      foreach ( var item in items )
      {
        cmbGrund.Items.Add(
          new privaNix.cylatroComboBoxItem(
            item.DisplayName,
            item.Value
          )
        );
      }

      cmbGrund.SelectedIndex = 0;
    }

    private void InitZustandComboBox()
    {
      cmbZustand.Items.Add(
        new privaNix.cylatroComboBoxItem(
          Resources.AmazonGutschriftenResources.AmazonGutschriftenView_InitZustandComboBox_Alle_Zustände,
          -1
        )
      );

      List<string> lesZustand = ListDatasource.GetAllActualZustand().ToList();
      // Same proxy pattern as the reason box, typed to AmazonRetoureArtikelZustand.
      IEnumerable<EnumDisplayNameProxy<AmazonRetoureArtikelZustand>> items = lesZustand.Select( ( cZustand ) =>
        new EnumDisplayNameProxy<AmazonRetoureArtikelZustand>(
          cZustand
        )
      );
      foreach ( var item in items )
      {
        cmbZustand.Items.Add(
          new privaNix.cylatroComboBoxItem(
            item.DisplayName,
            item.Value
          )
        );
      }

      cmbZustand.SelectedIndex = 0;
    }

    /// <summary>
    /// Each handler copies exactly one control's value into the matching data source property. None
    /// of them calls Refresh itself.
    /// </summary>
    private void InitControlEvents()
    {
      cmbStatus.SelectedIndexChanged += ( sender, e ) =>
      {
        // Events raised while combo boxes are filled, before the first data source arrives, are
        // ignored until the flag is set.
        if ( _bComboBoxFilterSet )
        {
          ListDatasource.StatusFilter = StatusFilter;
        }
      };

      cmbFulfillmentcenter.SelectedIndexChanged += ( sender, e ) =>
      {
        if ( _bComboBoxFilterSet )
        {
          ListDatasource.FulfillmentcenterFilter =
            FulfillmentcenterFilter;
        }
      };

      cmbZustand.SelectedIndexChanged += ( sender, e ) =>
      {
        if ( _bComboBoxFilterSet )
        {
          ListDatasource.ZustandFilter = ZustandFilter;
        }
      };

      cmbGrund.SelectedIndexChanged += ( sender, e ) =>
      {
        if ( _bComboBoxFilterSet )
        {
          ListDatasource.GrundFilter = GrundFilter;
        }
      };


      // Clearing the box to an empty string is passed on as an empty article filter; only the
      // exact placeholder text is skipped.
      tbArtikel.TextChanged += ( sender, e ) =>
      {
        // The text box shows its placeholder as Text, so the placeholder must not be passed on as
        // a search term.
        if ( _bComboBoxFilterSet && tbArtikel.Text != tbArtikel.initialValue )
        {
          ListDatasource.Artikelfilter = tbArtikel.Text;
        }
      };

      // Same placeholder rule as the article box, applied to the order number filter.
      tbBestellNr.TextChanged += ( sender, e ) =>
      {
        if ( _bComboBoxFilterSet && tbBestellNr.Text != tbBestellNr.initialValue )
        {
          ListDatasource.Bestellungfilter = tbBestellNr.Text;
        }
      };

      // Fires for programmatic changes too, for example from the ZeitraumModus setter, so after
      // the first data source those changes also reach ListDatasource.Zeitraum.
      amazonZeitraumPicker.ValueChanged += ( sender, e ) =>
      {
        if ( _bComboBoxFilterSet )
        {
          ListDatasource.Zeitraum = AmazonZeitraum;
        }
      };
    }

    /// <summary>
    /// Called only from the ListDatasource setter after the previous handler was removed, which
    /// keeps one subscription per assigned data source.
    /// </summary>
    private void RegisterViewModelEvents()
    {
      ListDatasource.PropertyChanged += ViewModelOnPropertyChanged;
    }

    /// <summary>
    /// Ignores every other property name, so filter changes alone do not rebind the list view.
    /// </summary>
    private void ViewModelOnPropertyChanged(
      object sender,
      PropertyChangedEventArgs propertyChangedEventArgs
    )
    {
      // Matches the name "AmazonRetourenList", not the property AmazonGutschriftList that is read;
      // renaming either side silently stops list updates.
      if ( propertyChangedEventArgs.PropertyName == "AmazonRetourenList" )
      {
        RefreshListViewBinding(
          ListDatasource.AmazonGutschriftList
        );
      }
    }

    /// <summary>
    /// Swaps the list view's source to the given list instance; this is how a new list from the
    /// data source becomes visible.
    /// </summary>
    private void RefreshListViewBinding(
      SimpleDeltaBindingList<AmazonGutschrift> amazonRetourenList
    )
    {
      AmazonRetourenListView.DataSource = amazonRetourenList;
    }

    /// <summary>
    /// Takes the selected rows, keeps those with a usable order key, asks before reprocessing
    /// already handled ones, and hands the rest to SetRetourenToStornoOrGutschrift. It then reports
    /// the result counts.
    /// </summary>
    private void btGutschriftStorno_Click(
      object sender,
      EventArgs e )
    {
      // With the Amazon return feature flag active this button does nothing apart from a trace
      // line.
      if ( CYLATRO.Infrastructure.Ioc.ObjectExtensions.DefaultDependencyResolver
            .TryGetInstance<IFeatureFlagService>( out IFeatureFlagService featureFlagService ) &&
          featureFlagService.IsFeatureActivated( AmazonFeatureFlags.AmazonReturn ) )
      {
        Trace.WriteLine( "Amazon-Return Feature-Flag aktiviert" );

        return;
      }

      // Reads the list view's own SelectedItems, not the typed wrapper used by the status action.
      if ( AmazonRetourenListView.SelectedItems.Any() )
      {
        // Only positions with a positive order key or the value -1 are processed; other key values
        // are silently dropped before the already-handled check.
        List<AmazonRetoure> retourenListe = AmazonRetourenListView.SelectedItems.OfType<AmazonGutschrift>().Where(
            ( rcd ) => rcd.AmazonRetoure.kBestellung > 0 || rcd.AmazonRetoure.kBestellung == -1
          )
          .Select( ( rcd ) => rcd.AmazonRetoure ).ToList();

        // If processed positions are included and the user does not answer Yes, they are removed
        // from both the list selection and the working list; unprocessed ones still go ahead.
        if ( retourenListe.Any( IstBereitsBearbeitet ) && this.GetDependencyResolver()
              .GetInstance<IMessageWindowService>()
              .ShowMessage(
                Resources.AmazonGutschriftenResources
                  .AmazonGutschriftenView_btGutschriftStorno_Click_Es_wurden_Positionen_ausgewählt__die_bereits_bearbeitet_wurden__Sollen_diese_Einträge_trotzdem_erneut_bearbeitet_werden_,
                null,
                MessageBoxButton.YesNo
              ) != CYLATRO.Wawi.Contracts.Windows.Dialog.DialogResult.Yes )
        {
          // Removing the rows from the list selection too keeps the visible selection in line with
          // what is actually submitted.
          AmazonRetourenListView.SelectedItems.RemoveAll(
            AmazonRetourenListView.SelectedItems.OfType<AmazonGutschrift>()
              .Where( ( rcd ) => IstBereitsBearbeitet( rcd.AmazonRetoure ) )
          );

          retourenListe.RemoveAll( IstBereitsBearbeitet );
        }

        // The list can be empty here when every row had an unusable order key, or when all rows
        // were already processed and the user declined.
        if ( retourenListe.Any() )
        {
          AmazonRetourenRepository.GutSchriftStornoReturnObjekt result =
            ListDatasource.SetRetourenToStornoOrGutschrift( retourenListe );

          // Full success needs both no errors and every submitted position processed; otherwise
          // the counts are reported as failures plus one line per error type present.
          if ( result.lFehler.Count == 0 && result.BearbeitetePositionen == retourenListe.Count )
          {
            this.GetDependencyResolver()
              .GetInstance<IMessageWindowService>()
              .ShowMessage(
                string
                  .Format(
                    Resources.AmazonGutschriftenResources
                      .AmazonGutschriftenView_btGutschriftStorno_Click_Alle_ausgewählten_Positionen_erfolgreich_bearbeitet__Es_wurden__0__Gutschriften_erstellt_und__1__Rechnungen_,
                    result.ErstellteGutschriften,
                    result.ErstellteRechnung
                  )
              );
          }
          else
          {
            // With 5 submitted, 3 processed and two GrundNichtUnterstuetzt errors, the first part
            // reports 2 of 5 and the reason block adds a count of 2. With all 5 processed but one
            // error present, this branch still runs and reports 0 of 5.
            string message = string
              .Format(
                Resources.AmazonGutschriftenResources
                  .AmazonGutschriftenView_btGutschriftStorno_Click__0__von__1__der_ausgewählen_Positionen_konnten_nicht_bearbeitet_werden__Es_wurden__2__Gutschriften_erstellt_und__3__Rechnungen_,
                new object[]
                {
                  retourenListe.Count - result.BearbeitetePositionen, retourenListe.Count, result.ErstellteGutschriften,
                  result.ErstellteRechnung,
                }
              );

            // Each of the three known error types adds its block at most once, together with how
            // often it occurs; other error values add nothing beyond the counts.
            if ( result.lFehler.Contains(
                AmazonRetourenRepository.GutSchriftStornoReturnObjekt.Fehler.GrundNichtUnterstuetzt ) )
            {
              message += string.Format(
                Resources.AmazonGutschriftenResources
                  .AmazonGutschriftenView_btGutschriftStorno_Click_1,
                result.lFehler.Count(
                  ( o => o ==
                    AmazonRetourenRepository.GutSchriftStornoReturnObjekt.Fehler
                      .GrundNichtUnterstuetzt )
                )
              );
            }

            if ( result.lFehler.Contains( AmazonRetourenRepository.GutSchriftStornoReturnObjekt.Fehler
                .ErstellungGutschriftFehlgeschlagen ) )
            {
              message += string.Format(
                Resources.AmazonGutschriftenResources
                  .AmazonGutschriftenView_btGutschriftStorno_Click_2,
                result.lFehler.Count(
                  ( o => o ==
                    AmazonRetourenRepository.GutSchriftStornoReturnObjekt.Fehler
                      .ErstellungGutschriftFehlgeschlagen )
                )
              );
            }

            if ( result.lFehler.Contains( AmazonRetourenRepository.GutSchriftStornoReturnObjekt.Fehler.KeineAuftragsPos ) )
            {
              message += string.Format(
                Resources.AmazonGutschriftenResources
                  .AmazonGutschriftenView_btGutschriftStorno_Click_3,
                result.lFehler.Count(
                  ( o => o ==
                    AmazonRetourenRepository.GutSchriftStornoReturnObjekt.Fehler
                      .KeineAuftragsPos )
                )
              );
            }

            // retourenListe is non-empty in this branch, so FirstOrDefault never yields null here;
            // only the first position's order decides whether this extra note is added.
            if ( new cylatroPf_amazon_bestellung(
                  retourenListe.FirstOrDefault().kAmazonBestellung
                ).User.dStartVCS > DateTime.MinValue )
            {
              message += Resources.AmazonGutschriftenResources
                .AmazonGutschriftenView_btGutschriftStorno_Click_4;
            }

            // The assembled text is the only argument to the outer format string.
            this.GetDependencyResolver()
              .GetInstance<IMessageWindowService>()
              .ShowMessage(
                string
                  .Format(
                    Resources.AmazonGutschriftenResources.AmazonGutschriftenView_btGutschriftStorno_Click_5,
                    message
                  )
              );
          }
        }
        else
        {
          // Also shown when the user declined reprocessing and no unprocessed rows were left.
          this.GetDependencyResolver()
            .GetInstance<IMessageWindowService>()
            .ShowMessage(
              Resources.AmazonGutschriftenResources
                .AmazonGutschriftenView_btGutschriftStorno_Click_Keine_der_ausgewählten_Retourpositionen_hat_den_Status__Offen__und_eine_Verknüpfung_zur_Wawi_Bestellung_
            );
        }

        // Reload after every attempt, including when nothing was processed, so the statuses shown
        // match the database.
        ListDatasource.Refresh();
      }
      else
      {
        // No rows are selected, so nothing is reloaded.
        this.GetDependencyResolver()
          .GetInstance<IMessageWindowService>()
          .ShowMessage(
            Resources.AmazonGutschriftenResources
              .AmazonGutschriftenView_btGutschriftStorno_Click_Es_wurde_keine_Retourpositon_ausgewählt_
          );
      }
    }

    /// <summary>
    /// Only Offen and BestellungStorniert count as not yet handled; every other status, including
    /// the manually handled one, counts as already processed.
    /// </summary>
    internal static bool IstBereitsBearbeitet( AmazonRetoure r )
    {
      // BestellungStorniert counts as not yet handled here and is also in CanChangeStatus, so such
      // a position can either get a credit note or be marked manually.
      return r.nStatus != cylatroPf_amazon_retourposBase.Status.Offen &&
        r.nStatus != cylatroPf_amazon_retourposBase.Status.BestellungStorniert;
    }

    /// <summary>
    /// With no selected row nothing happens, and the customer widget keeps the customer it showed
    /// last.
    /// </summary>
    private void AmazonRetourenListView_SelectionChanged(
      object sender,
      EventArgs e )
    {
      AmazonGutschrift selectedItem = _typedDataListView.SelectedItem;

      if ( selectedItem != null )
      {
        // A new resolver is built on each selection change to reach the app state actions.
        InstanceResolver resolver = new InstanceResolver();

        var appStateManager = resolver
          .GetInstance<IAppStateManager>()
          .Actions;

        // A return without a customer on its order falls back to the default key value via
        // GetValueOrDefault.
        appStateManager.ActivateKundeInWidget( new KundeKey( selectedItem.AmazonRetoure.Auftrag.kKunde.GetValueOrDefault() ) );
      }
    }

    /// <summary>
    /// Does the same as btAuftragOeffnen_Click: builds a cylatroAuftrag from the row's kBestellung
    /// and passes it to AuftragBearbeiten.
    /// </summary>
    private void smiBestellung_Click(
      object sender,
      EventArgs e )
    {
      // Opening an order only works with exactly one selected row; multi-selection does nothing.
      if ( AmazonRetourenListView.SelectedItems.Count == 1 )
      {
        cylatroAuftrag auftrag = new cylatroAuftrag( AmazonRetourenListView.SelectedItems.OfType<AmazonGutschrift>().First().AmazonRetoure.kBestellung );

        ListDatasource.AuftragBearbeiten( auftrag );
      }
    }

    private void btnFilterLoesen_Click(
      object sender,
      EventArgs e )
    {
      // Reset mode is held while all filter controls are cleared, so the individual change events
      // do not each reload; a single Refresh follows.
      ListDatasource.IsResetModus = true;
      // Index 0 is the "all" entry with Data -1 in each box.
      cmbFulfillmentcenter.SelectedIndex = 0;
      cmbGrund.SelectedIndex = 0;
      cmbStatus.SelectedIndex = 0;
      cmbZustand.SelectedIndex = 0;
      // Restores the placeholder, which the TextChanged handler skips, so the article filter in
      // the data source is reset only by the reset mode and Refresh.
      tbArtikel.Text = tbArtikel.initialValue;
      tbBestellNr.Text = tbBestellNr.initialValue;
      // Reset mode is switched off before the Refresh, so the reload runs outside it.
      ListDatasource.IsResetModus = false;
      ListDatasource.Refresh();
    }

    /// <summary>
    /// Reloads with whatever filters the data source currently holds.
    /// </summary>
    private void buttonRefresh_Click(
      object sender,
      EventArgs e )
    {
      ListDatasource.Refresh();
    }

    /// <summary>
    /// With zero credit notes nothing opens, with one credit note it opens directly, and with three
    /// the selector dialog decides. Multi-selection does nothing.
    /// </summary>
    private void btGutschriftOeffnen_Click(
      object sender,
      EventArgs e )
    {
      if ( AmazonRetourenListView.SelectedItems.Count == 1 )
      {
        AmazonGutschriftSelectorDataSource model = new AmazonGutschriftSelectorDataSource(
          AmazonRetourenListView.SelectedItems.OfType<AmazonGutschrift>().First().AmazonRetoure.kAmazonRetourPos,
          DbConnectionManager.Current.GetDbConnection()
        );

        // No credit note for this return: nothing to open.
        if ( !model.Gutschriften.Any() )
        {
          return;
        }

        int nKeyGutschrift = model.Gutschriften.First().GutschriftId;

        // With several credit notes the user picks one; cancelling opens none. With exactly one it
        // is opened directly.
        if ( model.Gutschriften.Count > 1 )
        {
          using AmazonGutschriftSelector amazonGutschriftSelector = new AmazonGutschriftSelector();
          amazonGutschriftSelector.DataSource = model;

          if ( amazonGutschriftSelector.ShowDialog() == DialogResult.Cancel )
          {
            return;
          }

          // Any dialog result other than Cancel reads SelectedGutschrift.
          nKeyGutschrift = amazonGutschriftSelector.SelectedGutschrift.GutschriftId;
        }
        

        ListDatasource.GutschriftBearbeiten( nKeyGutschrift );
      }
    }

    private void btAuftragOeffnen_Click(
      object sender,
      EventArgs e )
    {
      if ( AmazonRetourenListView.SelectedItems.Count == 1 )
      {
        cylatroAuftrag auftrag = new cylatroAuftrag( AmazonRetourenListView.SelectedItems.OfType<AmazonGutschrift>().First().AmazonRetoure.kBestellung );

        ListDatasource.AuftragBearbeiten( auftrag );
      }
    }

    /// <summary>
    /// Overwrites the literal texts set in InitializeComponent with resource strings, including
    /// both placeholders.
    /// </summary>
    public void InitializeLocalizations()
    {
      AmazonRetourenListView.EmptyListMessage =
        Resources.AmazonGutschriftenResources.AmazonGutschriftenView_InitializeLocalizations_Keine_Einträge_vorhanden_;
      smiBestellung.Text = Resources.AmazonGutschriftenResources.AmazonGutschriftenView_InitializeLocalizations_Auftrag;
      btGutschriftOeffnen.Text =
        Resources.AmazonGutschriftenResources.AmazonGutschriftenView_InitializeLocalizations_Gutschrift_öffnen;
      btAuftragOeffnen.Text =
        Resources.AmazonGutschriftenResources.AmazonGutschriftenView_InitializeLocalizations_Auftrag_öffnen;
      btGutschriftStorno.Text =
        Resources.AmazonGutschriftenResources.AmazonGutschriftenView_InitializeLocalizations_Gutschrift_erstellen;
      sbStatus.Text =
        Resources.AmazonGutschriftenResources.AmazonGutschriftenView_InitializeLocalizations_Status_ändern;
      tsmiGutschritManuellErstellt.Text =
        Resources.AmazonGutschriftenResources
          .AmazonGutschriftenView_InitializeLocalizations_Gutschrift_manuell_erstellt;
      btnFilterLoesen.ToolTip = Resources.AmazonGutschriftenResources
        .AmazonGutschriftenView_InitializeLocalizations_Filter_lösen;
      // initialValue must be set before Text so the TextChanged handler recognises the new text as
      // the placeholder and does not filter by it.
      tbArtikel.initialValue = Resources.AmazonGutschriftenResources
        .AmazonGutschriftenView_InitializeLocalizations_ASIN_ArtNr_Name_FremdSKU_LPN;
      tbArtikel.Text = Resources.AmazonGutschriftenResources
        .AmazonGutschriftenView_InitializeLocalizations_ASIN_ArtNr_Name_FremdSKU_LPN;
      tbBestellNr.initialValue = Resources.AmazonGutschriftenResources
        .AmazonGutschriftenView_InitializeLocalizations_Bestellnummer;
      tbBestellNr.Text = Resources.AmazonGutschriftenResources
        .AmazonGutschriftenView_InitializeLocalizations_Bestellnummer;
    }

    /// <summary>
    /// Child controls are disposed by the base Control; the container is disposed here because it
    /// holds the context menus, the split button and the error provider.
    /// </summary>
    protected override void Dispose( bool disposing )
    {
      if ( disposing && components != null )
      {
        components.Dispose();
      }

      base.Dispose( disposing );
    }

    /// <summary>
    /// Lays out three rows: filters on top, the list view filling the middle, and action buttons at
    /// the bottom. Click and selection handlers are wired here, while the combo box, text box and
    /// picker handlers are wired in InitControlEvents.
    /// </summary>
    private void InitializeComponent()
    {
      components = new Container();
      ComponentResourceManager resources = new ComponentResourceManager( typeof( AmazonGutschriftenView ) );
      tableLayoutPanel1 = new TableLayoutPanel();
      AmazonRetourenListView = new DataListView();
      cmAmazon = new ContextMenuStrip( components );
      smiBestellung = new ToolStripMenuItem();
      tableLayoutPanel3 = new TableLayoutPanel();
      btGutschriftOeffnen = new Button();
      btAuftragOeffnen = new Button();
      btGutschriftStorno = new Button();
      sbStatus = new privaNix.SplitButton( components );
      cmsStatus = new ContextMenuStrip( components );
      tsmiGutschritManuellErstellt = new ToolStripMenuItem();
      tableLayoutPanel2 = new TableLayoutPanel();
      buttonRefresh = new Button();
      btnFilterLoesen = new privaNix.cylatroIconButton();
      cmbStatus = new ComboBox();
      cmbGrund = new ComboBox();
      tbArtikel = new talteNor.cylatroTextBox();
      tbBestellNr = new talteNor.cylatroTextBox();
      cmbFulfillmentcenter = new ComboBox();
      cmbZustand = new ComboBox();
      amazonZeitraumPicker = new privaNix.AmazonZeitraumPicker();
      AmazonRetourenErrorProvider = new ErrorProvider( components );
      tableLayoutPanel1.SuspendLayout();
      cmAmazon.SuspendLayout();
      tableLayoutPanel3.SuspendLayout();
      cmsStatus.SuspendLayout();
      tableLayoutPanel2.SuspendLayout();
      ( (ISupportInitialize) AmazonRetourenErrorProvider ).BeginInit();
      SuspendLayout();
      // 
      // tableLayoutPanel1
      // 
      tableLayoutPanel1.AutoSizeMode = AutoSizeMode.GrowAndShrink;
      tableLayoutPanel1.ColumnCount = 1;
      tableLayoutPanel1.ColumnStyles.Add( new ColumnStyle( SizeType.Percent, 100F ) );
      tableLayoutPanel1.Controls.Add( AmazonRetourenListView, 0, 1 );
      tableLayoutPanel1.Controls.Add( tableLayoutPanel3, 0, 2 );
      tableLayoutPanel1.Controls.Add( tableLayoutPanel2, 0, 0 );
      tableLayoutPanel1.Dock = DockStyle.Fill;
      tableLayoutPanel1.Location = new Point( 0, 0 );
      tableLayoutPanel1.Name = "tableLayoutPanel1";
      tableLayoutPanel1.RowCount = 3;
      tableLayoutPanel1.RowStyles.Add( new RowStyle() );
      tableLayoutPanel1.RowStyles.Add( new RowStyle( SizeType.Percent, 100F ) );
      tableLayoutPanel1.RowStyles.Add( new RowStyle() );
      tableLayoutPanel1.Size = new Size( 1030, 596 );
      tableLayoutPanel1.TabIndex = 0;
      // 
      // AmazonRetourenListView
      // 
      AmazonRetourenListView.AllowRearrangingDragAndDrop = false;
      AmazonRetourenListView.AllowSerialization = true;
      AmazonRetourenListView.AutoSelectAddedItem = false;
      AmazonRetourenListView.AutoSelectFirstItem = false;
      AmazonRetourenListView.AutoSelectNextItemAfterRemoval = true;
      AmazonRetourenListView.CheckBoxes = false;
      AmazonRetourenListView.ColumnHeaderStyle = ColumnHeaderStyle.Clickable;
      AmazonRetourenListView.ContextMenuStrip = cmAmazon;
      AmazonRetourenListView.DataMember = string.Empty;
      AmazonRetourenListView.DataSource = null;
      AmazonRetourenListView.Dock = DockStyle.Fill;
      AmazonRetourenListView.EditCommand = null;
      AmazonRetourenListView.EmptyListMessage = "Keine Einträge vorhanden.";
      AmazonRetourenListView.Filter = null;
      AmazonRetourenListView.InfoText = null;
      AmazonRetourenListView.IsLoading = false;
      AmazonRetourenListView.Location = new Point( 4, 70 );
      AmazonRetourenListView.Margin = new Padding( 4 );
      AmazonRetourenListView.MultiSelect = true;
      AmazonRetourenListView.Name = "AmazonRetourenListView";
      AmazonRetourenListView.RemoveCommand = null;
      AmazonRetourenListView.SelectedItem = null;
      AmazonRetourenListView.Size = new Size( 1022, 482 );
      AmazonRetourenListView.TabIndex = 1;
      AmazonRetourenListView.SelectionChanged += AmazonRetourenListView_SelectionChanged;
      // 
      // cmAmazon
      // 
      cmAmazon.ImageScalingSize = new Size( 20, 20 );
      cmAmazon.Items.AddRange( new ToolStripItem[] { smiBestellung } );
      cmAmazon.Name = "cmAmazon";
      cmAmazon.Size = new Size( 115, 26 );
      // 
      // smiBestellung
      // 
      smiBestellung.Name = "smiBestellung";
      smiBestellung.Size = new Size( 114, 22 );
      smiBestellung.Text = "Auftrag";
      smiBestellung.Click += smiBestellung_Click;
      // 
      // tableLayoutPanel3
      // 
      tableLayoutPanel3.ColumnCount = 5;
      tableLayoutPanel3.ColumnStyles.Add( new ColumnStyle() );
      tableLayoutPanel3.ColumnStyles.Add( new ColumnStyle() );
      tableLayoutPanel3.ColumnStyles.Add( new ColumnStyle() );
      tableLayoutPanel3.ColumnStyles.Add( new ColumnStyle() );
      tableLayoutPanel3.ColumnStyles.Add( new ColumnStyle( SizeType.Percent, 100F ) );
      tableLayoutPanel3.Controls.Add( btGutschriftOeffnen, 0, 0 );
      tableLayoutPanel3.Controls.Add( btAuftragOeffnen, 0, 0 );
      tableLayoutPanel3.Controls.Add( btGutschriftStorno, 0, 0 );
      tableLayoutPanel3.Controls.Add( sbStatus, 3, 0 );
      tableLayoutPanel3.Dock = DockStyle.Fill;
      tableLayoutPanel3.Location = new Point( 3, 559 );
      tableLayoutPanel3.Name = "tableLayoutPanel3";
      tableLayoutPanel3.RowCount = 2;
      tableLayoutPanel3.RowStyles.Add( new RowStyle() );
      tableLayoutPanel3.RowStyles.Add( new RowStyle( SizeType.Absolute, 20F ) );
      tableLayoutPanel3.Size = new Size( 1024, 34 );
      tableLayoutPanel3.TabIndex = 2;
      // 
      // btGutschriftOeffnen
      // 
      btGutschriftOeffnen.Location = new Point( 267, 3 );
      btGutschriftOeffnen.Name = "btGutschriftOeffnen";
      btGutschriftOeffnen.Size = new Size( 111, 24 );
      btGutschriftOeffnen.TabIndex = 2;
      btGutschriftOeffnen.Text = "Gutschrift öffnen";
      btGutschriftOeffnen.UseVisualStyleBackColor = true;
      btGutschriftOeffnen.Click += btGutschriftOeffnen_Click;
      // 
      // btAuftragOeffnen
      // 
      btAuftragOeffnen.Location = new Point( 150, 3 );
      btAuftragOeffnen.Name = "btAuftragOeffnen";
      btAuftragOeffnen.Size = new Size( 111, 24 );
      btAuftragOeffnen.TabIndex = 1;
      btAuftragOeffnen.Text = "Auftrag öffnen";
      btAuftragOeffnen.UseVisualStyleBackColor = true;
      btAuftragOeffnen.Click += btAuftragOeffnen_Click;
      // 
      // btGutschriftStorno
      // 
      btGutschriftStorno.Location = new Point( 3, 3 );
      btGutschriftStorno.Name = "btGutschriftStorno";
      btGutschriftStorno.Size = new Size( 141, 24 );
      btGutschriftStorno.TabIndex = 0;
      btGutschriftStorno.Text = "Gutschrift erstellen";
      btGutschriftStorno.UseVisualStyleBackColor = true;
      btGutschriftStorno.Click += btGutschriftStorno_Click;
      // 
      // sbStatus
      // 
      sbStatus.AutoSize = true;
      sbStatus.ContextMenuStrip = cmsStatus;
      sbStatus.Dock = DockStyle.Fill;
      sbStatus.Location = new Point( 384, 3 );
      sbStatus.Name = "sbStatus";
      sbStatus.Size = new Size( 109, 24 );
      sbStatus.SplitMenuStrip = cmsStatus;
      sbStatus.TabIndex = 7;
      sbStatus.Text = "Status ändern";
      sbStatus.UseVisualStyleBackColor = true;
      // 
      // cmsStatus
      // 
      cmsStatus.Items.AddRange( new ToolStripItem[] { tsmiGutschritManuellErstellt } );
      cmsStatus.Name = "cmsStatus";
      cmsStatus.Size = new Size( 211, 26 );
      // 
      // tsmiGutschritManuellErstellt
      // 
      tsmiGutschritManuellErstellt.Name = "tsmiGutschritManuellErstellt";
      tsmiGutschritManuellErstellt.Size = new Size( 210, 22 );
      tsmiGutschritManuellErstellt.Text = "Gutschrift manuell erstellt";
      // 
      // tableLayoutPanel2
      // 
      tableLayoutPanel2.AutoSize = true;
      tableLayoutPanel2.AutoSizeMode = AutoSizeMode.GrowAndShrink;
      tableLayoutPanel2.ColumnCount = 7;
      tableLayoutPanel2.ColumnStyles.Add( new ColumnStyle() );
      tableLayoutPanel2.ColumnStyles.Add( new ColumnStyle() );
      tableLayoutPanel2.ColumnStyles.Add( new ColumnStyle() );
      tableLayoutPanel2.ColumnStyles.Add( new ColumnStyle() );
      tableLayoutPanel2.ColumnStyles.Add( new ColumnStyle() );
      tableLayoutPanel2.ColumnStyles.Add( new ColumnStyle() );
      tableLayoutPanel2.ColumnStyles.Add( new ColumnStyle( SizeType.Percent, 100F ) );
      tableLayoutPanel2.Controls.Add( buttonRefresh, 4, 0 );
      tableLayoutPanel2.Controls.Add( btnFilterLoesen, 5, 0 );
      tableLayoutPanel2.Controls.Add( cmbStatus, 3, 0 );
      tableLayoutPanel2.Controls.Add( cmbGrund, 2, 0 );
      tableLayoutPanel2.Controls.Add( tbArtikel, 0, 1 );
      tableLayoutPanel2.Controls.Add( tbBestellNr, 1, 1 );
      tableLayoutPanel2.Controls.Add( cmbFulfillmentcenter, 0, 0 );
      tableLayoutPanel2.Controls.Add( cmbZustand, 1, 0 );
      tableLayoutPanel2.Controls.Add( amazonZeitraumPicker, 6, 0 );
      tableLayoutPanel2.Dock = DockStyle.Fill;
      tableLayoutPanel2.Location = new Point( 3, 3 );
      tableLayoutPanel2.Name = "tableLayoutPanel2";
      tableLayoutPanel2.RowCount = 3;
      tableLayoutPanel2.RowStyles.Add( new RowStyle() );
      tableLayoutPanel2.RowStyles.Add( new RowStyle() );
      tableLayoutPanel2.RowStyles.Add( new RowStyle( SizeType.Percent, 100F ) );
      tableLayoutPanel2.Size = new Size( 1024, 60 );
      tableLayoutPanel2.TabIndex = 0;
      // 
      // buttonRefresh
      // 
      buttonRefresh.BackColor = SystemColors.Control;
      buttonRefresh.Image = global::melveFen.Properties.Resources.refresh;
      buttonRefresh.Location = new Point( 827, 3 );
      buttonRefresh.Name = "buttonRefresh";
      buttonRefresh.Size = new Size( 20, 21 );
      buttonRefresh.TabIndex = 3;
      buttonRefresh.TextAlign = ContentAlignment.MiddleRight;
      buttonRefresh.UseVisualStyleBackColor = true;
      buttonRefresh.Click += buttonRefresh_Click;
      // 
      // btnFilterLoesen
      // 
      btnFilterLoesen.FlatAppearance.BorderSize = 0;
      btnFilterLoesen.Image = (Image) resources.GetObject( "btnFilterLoesen.Image" );
      btnFilterLoesen.Location = new Point( 853, 3 );
      btnFilterLoesen.Name = "btnFilterLoesen";
      btnFilterLoesen.Size = new Size( 20, 21 );
      btnFilterLoesen.TabIndex = 4;
      btnFilterLoesen.ToolTip = "Filter lösen";
      btnFilterLoesen.UseVisualStyleBackColor = true;
      btnFilterLoesen.Click += btnFilterLoesen_Click;
      // 
      // cmbStatus
      // 
      cmbStatus.DropDownStyle = ComboBoxStyle.DropDownList;
      cmbStatus.FormattingEnabled = true;
      cmbStatus.ItemHeight = 13;
      cmbStatus.Location = new Point( 621, 3 );
      cmbStatus.Name = "cmbStatus";
      cmbStatus.Size = new Size( 200, 21 );
      cmbStatus.TabIndex = 3;
      // 
      // cmbGrund
      // 
      cmbGrund.DropDownStyle = ComboBoxStyle.DropDownList;
      cmbGrund.FormattingEnabled = true;
      cmbGrund.ItemHeight = 13;
      cmbGrund.Location = new Point( 415, 3 );
      cmbGrund.Name = "cmbGrund";
      cmbGrund.Size = new Size( 200, 21 );
      cmbGrund.TabIndex = 2;
      // 
      // tbArtikel
      // 
      tbArtikel.BackColor = Color.White;
      tbArtikel.CountDecimalPlaces = 0;
      tbArtikel.ExecuteSQLOnEmptyEnter = false;
      tbArtikel.Filter = null;
      tbArtikel.ForeColor = Color.Gray;
      tbArtikel.initialValue = "ASIN/ArtNr/Name/FremdSKU/LPN";
      tbArtikel.cylatroListViewEx = null;
      tbArtikel.Location = new Point( 3, 30 );
      tbArtikel.MinimumSize = new Size( 160, 4 );
      tbArtikel.Name = "tbArtikel";
      tbArtikel.Numeric = false;
      tbArtikel.OnlyThrowBeforeClicked = false;
      tbArtikel.Required = false;
      tbArtikel.Size = new Size( 200, 20 );
      tbArtikel.TabIndex = 5;
      tbArtikel.Text = "ASIN/ArtNr/Name/FremdSKU/LPN";
      tbArtikel.UseClearBox = true;
      tbArtikel.ValidateOnBlur = false;
      tbArtikel.Validation = privaNix.ValidationType.None;
      // 
      // tbBestellNr
      // 
      tbBestellNr.BackColor = Color.White;
      tbBestellNr.CountDecimalPlaces = 0;
      tbBestellNr.ExecuteSQLOnEmptyEnter = false;
      tbBestellNr.Filter = null;
      tbBestellNr.ForeColor = Color.Gray;
      tbBestellNr.initialValue = "Bestellnummer";
      tbBestellNr.cylatroListViewEx = null;
      tbBestellNr.Location = new Point( 209, 30 );
      tbBestellNr.MinimumSize = new Size( 160, 4 );
      tbBestellNr.Name = "tbBestellNr";
      tbBestellNr.Numeric = false;
      tbBestellNr.OnlyThrowBeforeClicked = false;
      tbBestellNr.Required = false;
      tbBestellNr.Size = new Size( 200, 20 );
      tbBestellNr.TabIndex = 6;
      tbBestellNr.Text = "Bestellnummer";
      tbBestellNr.UseClearBox = true;
      tbBestellNr.ValidateOnBlur = false;
      tbBestellNr.Validation = privaNix.ValidationType.None;
      // 
      // cmbFulfillmentcenter
      // 
      cmbFulfillmentcenter.DropDownStyle = ComboBoxStyle.DropDownList;
      cmbFulfillmentcenter.FormattingEnabled = true;
      cmbFulfillmentcenter.ItemHeight = 13;
      cmbFulfillmentcenter.Location = new Point( 3, 3 );
      cmbFulfillmentcenter.Name = "cmbFulfillmentcenter";
      cmbFulfillmentcenter.Size = new Size( 200, 21 );
      cmbFulfillmentcenter.TabIndex = 0;
      // 
      // cmbZustand
      // 
      cmbZustand.DropDownStyle = ComboBoxStyle.DropDownList;
      cmbZustand.FormattingEnabled = true;
      cmbZustand.ItemHeight = 13;
      cmbZustand.Location = new Point( 209, 3 );
      cmbZustand.Name = "cmbZustand";
      cmbZustand.Size = new Size( 200, 21 );
      cmbZustand.TabIndex = 1;
      // 
      // amazonZeitraumPicker
      // 
      amazonZeitraumPicker.AutoSize = true;
      amazonZeitraumPicker.Dock = DockStyle.Right;
      amazonZeitraumPicker.Location = new Point( 879, 3 );
      amazonZeitraumPicker.Modus = default( AmazonZeitraum.ZeitraumModus );
      amazonZeitraumPicker.Name = "amazonZeitraumPicker";
      tableLayoutPanel2.SetRowSpan( amazonZeitraumPicker, 2 );
      amazonZeitraumPicker.Size = new Size( 142, 54 );
      amazonZeitraumPicker.TabIndex = 3;
      // 
      // AmazonRetourenErrorProvider
      // 
      AmazonRetourenErrorProvider.ContainerControl = this;
      // 
      // AmazonGutschriftenView
      // 
      AutoScaleDimensions = new SizeF( 6F, 13F );
      AutoScaleMode = AutoScaleMode.Font;
      Controls.Add( tableLayoutPanel1 );
      Name = "AmazonGutschriftenView";
      Size = new Size( 1030, 596 );
      tableLayoutPanel1.ResumeLayout( false );
      tableLayoutPanel1.PerformLayout();
      cmAmazon.ResumeLayout( false );
      tableLayoutPanel3.ResumeLayout( false );
      tableLayoutPanel3.PerformLayout();
      cmsStatus.ResumeLayout( false );
      tableLayoutPanel2.ResumeLayout( false );
      tableLayoutPanel2.PerformLayout();
      ( (ISupportInitialize) AmazonRetourenErrorProvider ).EndInit();
      ResumeLayout( false );
    }
  }
}
