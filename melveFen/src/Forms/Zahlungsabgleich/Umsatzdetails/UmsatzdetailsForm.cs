using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using talteNor.Actions;
using privaNix;
using CYLATRO.Framework.UI.WPF.Mvvm.Abstractions;
using CYLATRO.Wawi.Contracts;
using melveFen.Forms.Zahlungsabgleich.Common;
using melveFen.Forms.Zahlungsabgleich.Resources;

namespace melveFen.Forms.Zahlungsabgleich.Umsatzdetails;

/// <summary>
///     Formular zur Anzeige der Details eines Umsatzes.
/// </summary>
public partial class UmsatzdetailsForm : talteNor.cylatroForm.cylatroForm, ILocalizable
{
    private UmsatzdetailsDataSource _dataSource;

    /// <summary>
    ///     Initialisiert das Formular zur Anzeige der Details eines Umsatzes.
    /// </summary>
    /// <param name="multi">Zeigt an oder legt fest, ob Multi-Umsatz oder nicht</param>
    public UmsatzdetailsForm(bool multi = false)
    {
        InitializeComponent();
        InitializeFooterButtons();
        // Stops here in the designer, so buttons, help link and localized texts are only set up at
        // run time.
        if (DesignMode)
        {
            return;
        }

        InitializeButtons(multi);
        cylatroDialogHeader1.HelpUrl = "http://docs.example/g8y3f";
        // This runs after InitializeButtons, so the Save text set here replaces the multi label
        // "&Speichern und weiter". The "Weiter" button keeps the name it was given in
        // InitializeFooterButtons.
        InitializeLocalizations();
    }

    /// <summary>
    ///     Den Titel setzen.
    /// </summary>
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public new string Title
    {
        // A null or empty value shows the generic header. Any other value is filled into the
        // account format string.
        set => cylatroDialogHeader1.Text = string.IsNullOrEmpty(value)
            ? ZahlungResources.UmsatzdetailsForm_Dialog_Header_Zahlungsdetails
            : string.Format(ZahlungResources.UmsatzdetailsForm_String_Zahlungsdetails_Konto, value);
    }

    /// <summary>
    ///     Linkt die Datenquelle zum UserControl
    /// </summary>
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public UmsatzdetailsDataSource DataSource
    {
        get => _dataSource;
        // Value must not be null, because Details, Status and Zuordnungen are read from it at
        // once. Each of the three child controls gets its own part of the data source.
        set
        {
            _dataSource = value;
            zahlungsuebersichtDetailsControl1.DataSource = value.Details;
            zahlungsuebersichtDetailsStatusControl1.DataSource = value.Status;
            zahlungsuebersichtDetailsZuordnungenControl1.DataSource = value.Zuordnungen;
        }
    }

    /// <summary>
    ///     Aktion, die ausgeführt wird, wenn zugewiesen werden soll.
    /// </summary>
    public ISimpleAction AssignAction => zahlungsuebersichtDetailsZuordnungenControl1.AssignAction;

    /// <summary>
    ///     Aktion, die ausgeführt wird, wenn gelöscht werden soll.
    /// </summary>
    public IElementAction<IList<UmsatzdetailsZuordnungItem>> DeleteAction =>
        zahlungsuebersichtDetailsZuordnungenControl1.DeleteAction;

    /// <summary>
    ///     Aktion, die ausgeführt wird, wenn die Bestellung zurückzubuchen ist.
    /// </summary>
    public IElementAction<IList<UmsatzdetailsZuordnungItem>> RueckbuchungBestellungAction =>
        zahlungsuebersichtDetailsZuordnungenControl1.RueckbuchungBestellungAction;

    /// <summary>
    ///     Aktion, die ausgeführt wird, wenn der Umsatz zurückzubuchen ist.
    /// </summary>
    public ISimpleAction RueckbuchungUmsatzAction =>
        zahlungsuebersichtDetailsZuordnungenControl1.RueckbuchungUmsatzAction;

    /// <summary>
    ///     Aktion, die ausgeführt wird, wenn der beuachtelte Auftrag bearbeitet werden soll.
    /// </summary>
    public IElementAction<UmsatzdetailsZuordnungItem> AuftragBearbeitenAction =>
        zahlungsuebersichtDetailsZuordnungenControl1.AuftragBearbeitenAction;

    /// <summary>
    ///     Aktion, die ausgeführt wird, wenn die beuachtelte Rechnung bearbeitet werden soll.
    /// </summary>
    public IElementAction<UmsatzdetailsZuordnungItem> RechnungBearbeitenAction =>
        zahlungsuebersichtDetailsZuordnungenControl1.RechnungBearbeitenAction;

    /// <summary>
    ///     Wie kann der Zustand des Umsatzes (bearbeitbar: ja/nein) bereitgestellt werden.
    /// </summary>
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public bool IsEditable
    {
        set
        {
            // One value enables or disables the details, the assignments and the Save button
            // together. When the transaction is not editable, the status control is hidden too.
            zahlungsuebersichtDetailsControl1.Enabled =
                zahlungsuebersichtDetailsZuordnungenControl1.Enabled =
                    cylatroDialogFooter1.getButton(cylatroFooterType.Save).Enabled = value;
            zahlungsuebersichtDetailsStatusControl1.Visible = value;
        }
    }

    /// <summary>
    /// Stellt den Speichern-Button bereit.
    /// </summary>
    public Button SpeichernButton => cylatroDialogFooter1.getButton(cylatroFooterType.Save);

    /// <summary>
    /// Save returns OK, "Weiter" returns Yes and Cancel returns Cancel, so the caller tells the
    /// three outcomes apart by DialogResult. "Weiter" is only visible when several transactions are
    /// processed in a row.
    /// </summary>
    private void InitializeButtons(bool multi)
    {
        var speichern = cylatroDialogFooter1.getButton(cylatroFooterType.Save);
        speichern.DialogResult = DialogResult.OK;

        // AutoSize lets the button grow to fit the longer label instead of cutting it off.
        if (multi)
        {
            speichern.Text = "&Speichern und weiter";
            speichern.AutoSize = true;
        }

        var weiter = cylatroDialogFooter1.getButton(cylatroFooterType.CustomButton);
        weiter.DialogResult = DialogResult.Yes;
        weiter.Visible = multi;

        var abbrechen = cylatroDialogFooter1.getButton(cylatroFooterType.Cancel);
        abbrechen.DialogResult = DialogResult.Cancel;
    }

    /// <inheritdoc />
    public void InitializeLocalizations()
    {
        {
            cylatroDialogFooter1.getButton(cylatroFooterType.Save).Text =
                ZahlungResources.UmsatzdetailsForm_Button_Footer_Speichern;
            cylatroDialogFooter1.getButton(cylatroFooterType.Cancel).Text =
                ZahlungResources.UmsatzdetailsForm_Button_Footer_Abbrechen;
            cylatroDialogHeader1.HelpText = ZahlungResources.UmsatzdetailsForm_Header_HelpText;
            cylatroDialogHeader1.HelpText = ZahlungResources.UmsatzdetailsForm_Header_HelpText;
            groupBox1.Text = ZahlungResources.UmsatzdetailsForm_GroupBox_Zugewiesene_Rechnung;
            Text = ZahlungResources.UmsatzdetailsForm_String_Text_Zahlung;
            // This sets the header to the default text again, so any Title set before this call is
            // overwritten.
            cylatroDialogHeader1.Text = ZahlungResources.UmsatzdetailsForm_Header_Zahlungsdetails;
        }
    }

    /// <summary>
    /// Footer buttons must exist before InitializeButtons and InitializeLocalizations look them up
    /// by type, so this runs right after InitializeComponent and before the design-mode exit. Clear
    /// drops any buttons the designer set, so each type is present once.
    /// </summary>
    private void InitializeFooterButtons()
    {
        cylatroDialogFooter1.Buttons.Clear();
        cylatroDialogFooter1.Buttons.Add(new cylatroFooterItem
        {
            Type = cylatroFooterType.CustomButton,
            Name = "&Weiter"
        });
        cylatroDialogFooter1.Buttons.Add(new cylatroFooterItem
        {
            Type = cylatroFooterType.Save
        });
        cylatroDialogFooter1.Buttons.Add(new cylatroFooterItem
        {
            Type = cylatroFooterType.Cancel
        });
    }
}
