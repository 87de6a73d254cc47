/*
 * Hosts five sub-controls for output settings (print, fax, save, mail, export) and binds each to
 * the matching part of an AusgabeEinstellungen data source. The same binding ties the data
 * source's validity to this form, which shows a warning and hides the OK button when it is
 * invalid. The print, fax and save controls' preview actions are passed through for callers to
 * wire up. The constructor order matters because the footer needs its buttons before their texts
 * are localized.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using privaNix.Dialog;
using melveFen.Forms.Binder;
using melveFen.Forms.Einstellungen.Ausgabe.Arbeitsplatz.Resources;
using CYLATRO.Ausgabe.Einstellungen;
using talteNor.Actions;
using CYLATRO.Wawi.Contracts;

namespace melveFen.Forms.Ausgabe.Einstellungen;

internal sealed partial class AusgabeEinstellungenAuswahlForm : BaseForm, IForm<AusgabeEinstellungenAuswahlForm, AusgabeEinstellungen>, ILocalizable
{
    public AusgabeEinstellungenAuswahlForm()
    {
        InitializeComponent();
        // Footer buttons must exist before InitializeLocalizations runs, because it looks up the
        // OK and Cancel buttons to set their text.
        InitializeFooterButtons();
        footer.AssignToForm(this);
        InitializeLocalizations();
    }
    
    [Browsable(false)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public AusgabeEinstellungen? DataSource
    {
        get => this.GetDataSource();
        set => this.SetDataSource(value);
    }

    public ISimpleAction ActionDruckenVorschau => ctrlDrucken.ActionVorschau;

    public ISimpleAction ActionFaxenVorschau => ctrlFaxen.ActionVorschau;

    public ISimpleAction ActionSpeichernVorschau => ctrlSpeichern.ActionVorschau;

    private bool IsValid
    {
        // Validity has no field of its own: it is read back from the warning label's visibility,
        // so the two cannot disagree.
        get => !lblWarning.Visible;
        set
        {
            // An invalid state shows the warning and hides OK, which leaves Cancel as the only way
            // to close the dialog.
            lblWarning.Visible = !value;
            footer.getButton(privaNix.cylatroFooterType.OKButton).Visible = value;
        }
    }

    protected override void InitializeBinding()
    {
        base.InitializeBinding();
        var binder = this.GetBinder();
        binder.Bind(ds => ds.Drucken, ctrlDrucken);
        binder.Bind(ds => ds.Faxen, ctrlFaxen);
        binder.Bind(ds => ds.Speichern, ctrlSpeichern);
        binder.Bind(ds => ds.Mailen, ctrlMailen);
        binder.Bind(ds => ds.Exportieren, ctrlExportieren);
        // Binds the data source's IsValid to this form's private IsValid property, so the warning
        // label and OK button follow it.
        binder.Bind(ds => ds.IsValid, ctrl => ctrl.IsValid);
    }

    public void InitializeLocalizations()
    {
        footer.getButton(privaNix.cylatroFooterType.OKButton).Text = ArbeitsplatzverwaltungResources.AusgabeEinstellungenAuswahlForm_Button_Footer_OK;
        footer.getButton(privaNix.cylatroFooterType.CancelButton).Text = ArbeitsplatzverwaltungResources.AusgabeEinstellungenAuswahlForm_Button_Footer_Abbrechen;
        cylatroDialogHeader1.Description = ArbeitsplatzverwaltungResources.AusgabeEinstellungenAuswahlForm_Header_HeaderDescription;
        cylatroDialogHeader1.HelpText = ArbeitsplatzverwaltungResources.AusgabeEinstellungenAuswahlForm_Header_HelpText;
        cylatroDialogHeader1.Text = ArbeitsplatzverwaltungResources.AusgabeEinstellungenAuswahlForm_Header_Text;
        lblWarning.Text = ArbeitsplatzverwaltungResources.AusgabeEinstellungenAuswahlForm_Label_Warning_Keine_Passende_Vorlage;
        Text = ArbeitsplatzverwaltungResources.AusgabeEinstellungenAuswahlForm_Header_Text;
    }

    private void InitializeFooterButtons()
    {
        // Clearing first leaves the footer with exactly OK and Cancel, whatever it held before.
        footer.Buttons.Clear();
        footer.Buttons.Add(new privaNix.cylatroFooterItem { Type = privaNix.cylatroFooterType.OKButton });
        footer.Buttons.Add(new privaNix.cylatroFooterItem { Type = privaNix.cylatroFooterType.CancelButton });
    }
}
