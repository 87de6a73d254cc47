/*
 * Holds the settings panel for printed output, bound to an AusgabeEinstellungenDrucken data
 * source. The constructor builds the designer controls and then replaces their texts with
 * localized resource strings. InitializeBinding connects the activation checkbox, the template-set
 * list, two printer lists with copy counts and the preview button to the data source's properties
 * through the shared binder.
 */
using System.ComponentModel;
using System.Windows.Forms;
using talteNor.Actions;
using privaNix;
using privaNix.Dialog;
using melveFen.Forms.Binder;
using melveFen.Forms.Einstellungen.Ausgabe.Arbeitsplatz.Resources;
using CYLATRO.Ausgabe.Einstellungen;
using CYLATRO.Wawi.Contracts;

namespace melveFen.Forms.Ausgabe.Einstellungen
{
   [ToolboxItem(false)]
   internal sealed partial class AusgabeEinstellungenAuswahlDruckenControl : cylatroUserControl, IUserControl<AusgabeEinstellungenAuswahlDruckenControl, AusgabeEinstellungenDrucken>, ILocalizable
   {
      /// <summary>
      /// Exposed only as ISimpleAction through ActionVorschau; InitializeBinding attaches it to
      /// btnVorschau.
      /// </summary>
      private readonly SimpleAction _actionVorschau = new SimpleAction();

      public AusgabeEinstellungenAuswahlDruckenControl()
      {
         InitializeComponent();
         // Must follow InitializeComponent, because it writes to controls that only exist after
         // that call.
         InitializeLocalizations();
      }

      public ISimpleAction ActionVorschau
      {
         get { return _actionVorschau; }
      }

      [Browsable(false)]
      [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
      public AusgabeEinstellungenDrucken DataSource
      {
         get { return UserControlExtensions.GetDataSource<AusgabeEinstellungenAuswahlDruckenControl, AusgabeEinstellungenDrucken>(this); }
         set
         {
            UserControlExtensions.SetDataSource<AusgabeEinstellungenAuswahlDruckenControl, AusgabeEinstellungenDrucken>(this, value);
            // Visibility follows the data source: assigning null hides the whole panel, and
            // assigning an object shows it again.
            Visible = value != null;
         }
      }

      protected override void InitializeBinding()
      {
         base.InitializeBinding();
         var binder = UserControlExtensions.GetBinder<AusgabeEinstellungenAuswahlDruckenControl, AusgabeEinstellungenDrucken>(this);
         binder.Bind(_actionVorschau, new object[] { btnVorschau });
         // Both printer lists take their items from the same VerfügbareDrucker collection and show
         // each item's Name member.
         binder.Bind(ds => ds.Drucker1, cmbDrucker1, ds => ds.VerfügbareDrucker, "Name");
         binder.Bind(ds => ds.Drucker1AnzahlExemplare, nudKopien1);
         binder.Bind(ds => ds.Drucker2, cmbDrucker2, ds => ds.VerfügbareDrucker, "Name");
         binder.Bind(ds => ds.Drucker2AnzahlExemplare, nudKopien2);
         binder.Bind(ds => ds.IstAktiv, cbAktivieren);
         binder.Bind(ds => ds.Vorlagenset, cmbFormular, ds => ds.AvailableTemplateSets, "Name");
         // Ties the Enabled state of every listed control to the checkbox. cbAktivieren is not in
         // the list, so it stays usable to turn printing back on.
         binder.BindEnabled(cbAktivieren, new Control[] { lblDrucker1, lblDrucker2, lblFormular, lblKopien1, lblKopien2, cmbDrucker1, cmbDrucker2, cmbFormular, nudKopien1, nudKopien2, btnVorschau });
      }

      /// <summary>
      /// Replaces the designer texts, including their access-key markers, with strings from
      /// ArbeitsplatzverwaltungResources.
      /// </summary>
      public void InitializeLocalizations()
      {
         btnVorschau.Text = ArbeitsplatzverwaltungResources.AusgabeEinstellungenAuswahlDruckenControl_Button_Vorschau;
         lblFormular.Text = ArbeitsplatzverwaltungResources.AusgabeEinstellungenAuswahlDruckenControl_Label_Vorlagenset;
         lblDrucker1.Text = ArbeitsplatzverwaltungResources.AusgabeEinstellungenAuswahlDruckenControl_Label_Drucker_1;
         lblDrucker2.Text = ArbeitsplatzverwaltungResources.AusgabeEinstellungenAuswahlDruckenControl_Label_Drucker_2;
         lblKopien1.Text = ArbeitsplatzverwaltungResources.AusgabeEinstellungenAuswahlDruckenControl_Label_Exemplare;
         lblKopien2.Text = ArbeitsplatzverwaltungResources.AusgabeEinstellungenAuswahlDruckenControl_Label_Exemplare_2;
         cbAktivieren.Text = ArbeitsplatzverwaltungResources.AusgabeEinstellungenAuswahlDruckenControl_CheckBox_Drucken;
      }
   }
}
