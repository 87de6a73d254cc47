/*
 * A settings panel for goods-receipt warehouse options, edited on one cylatroWarenlageroptionen
 * object that callers hand in through DataSource. A SimpleObjectBinder pairs each option with a
 * private wrapper property that reads or writes a check box, radio button, combo box or text box.
 * The constructor builds the controls first, then the binder, the bindings, the combo box lists
 * and the event handlers, in that order. Two booleans for overdelivery are spread over three radio
 * buttons, and the category for new articles is picked through a selector dialog.
 */
#nullable enable
namespace melveFen.Forms.Einstellungen.Lager;

using System;
using System.ComponentModel;
using System.Linq;
using CYLATRO;
using CYLATRO.Framework.Core.Tools.Reflection;
using CYLATRO.Infrastructure.Ioc;
using CYLATRO.Wawi.ArtikelVerwaltung.Contracts;
using CYLATRO.Wawi.ArtikelVerwaltung.Core.Contracts.Kategoriedetails;
using talteNor;
using melveFen.Forms.Binder;
using melveFen.Forms.Einstellungen.Lager.Resources;
using prireTec.classes.solsaTec;
using privaNix;

[ToolboxItem(false)]
public partial class WarenLagerPTOptionenWareneingang : cylatroUserControl
{
    /// <summary>
    /// Owns the options object for the whole control; every wrapper property and handler below
    /// reads or writes through it.
    /// </summary>
    private readonly SimpleObjectBinder<cylatroWarenlageroptionen> oBinder;

    /// <summary>
    /// Backing field of kKategorieNeuerArtikel; only that setter assigns it.
    /// </summary>
    private int _kategorieNeuerArtikel;

    /// <summary>
    /// The binder needs oErrorProvider, which exists only after InitializeComponent, and the
    /// bindings and handlers need the binder, so these calls must keep this order.
    /// </summary>
    public WarenLagerPTOptionenWareneingang()
    {
        this.InitializeComponent();

        this.oBinder = new SimpleObjectBinder<cylatroWarenlageroptionen>(this, this.oErrorProvider);

        this.InitializeBindings();
        this.InitializeComboBoxes();
        this.InitializeEvents();
    }

    /// <summary>
    /// Maps the selected EnumValue to the enum; with no selected item the lambda yields the enum
    /// member whose value is 0.
    /// </summary>
    private readonly ComboBoxBindingHelper<EnumValue, cylatroWarenlageroptionenBase.FreierWeEKUnbekanntHandling>
        oCbFreierWeEKUnbekanntHandlingHelper =
            new(item => (cylatroWarenlageroptionenBase.FreierWeEKUnbekanntHandling)(item?.Value ?? 0));

    private readonly ComboBoxBindingHelper<EnumValue, cylatroWarenlageroptionenBase.KeineLiefNachfrage>
        oCbLiefNachfrageHandlingHelper =
            new(item => (cylatroWarenlageroptionenBase.KeineLiefNachfrage)(item?.Value ?? 0));

    /// <summary>
    /// Opens the category selector with single selection. Only when the dialog returns the
    /// controller's OkCommand is the first selected key loaded; its key goes into DataSource and
    /// its standard name into the text box. Any other result leaves both unchanged, and the
    /// controller is disposed either way.
    /// </summary>
    private void HandleBtnKategorieClick(object? sender, EventArgs e)
    {
        var resolver = new InstanceResolver();
        var controller = resolver.GetInstance<IKategorienSelectorDialogController>();
        var dialogService = resolver.GetInstance<CYLATRO.Wawi.Contracts.Windows.Dialog.IDialogWindowService>();
        var kategorieService = resolver.GetInstance<IKategoriedetailsService>();

        controller.AllowMultiSelection = false;

        using (controller)
        {
            if (dialogService.ShowDialog(controller) == controller.OkCommand)
            {
                var firstKategorieKey = controller.SelectedKategorien.First();
                var kategorie = kategorieService.GetKategorie(firstKategorieKey);
                
                // Writes straight to the options object instead of going through the
                // kKategorieNeuerArtikel wrapper, so the name shown is StandardName rather than
                // the language lookup used there.
                this.DataSource.kKategorieNeuerArtikel = kategorie.Pk;
                this.tbKategorie.Text = kategorie.StandardName;
            }
        }
    }

    /// <summary>
    /// Each call pairs a property of DataSource with a private wrapper property and the control it
    /// shows. rbUeberlieferungQuestion has no binding of its own; it is set through the
    /// IstUeberlieferungNachfragen wrapper and read back by RadioButtonCheckedChanged.
    /// </summary>
    private void InitializeBindings()
    {
        this.oBinder.Bind(() => this.DataSource.IstAbgelaufenesMHDNichtEinbuchen,
            () => this.IstAbgelaufenesMHDNichtEinbuchen, this.cbAbgelaufenesMHDNichtEinbuchen);

        this.oBinder.Bind(() => this.DataSource.IstWEMengeInArtField, () => this.IstWEMengeInArtField,
            this.WEMengeInArtikelFeld);

        this.oBinder.Bind(() => this.DataSource.istWEFremdeWarenlagerAnzeigen, () => this.istWEAusFremdenLaegern,
            this.cbWEAusFremdenLaegern);

        this.oBinder.Bind(() => this.DataSource.istFreierWeLieferantenArtikelAutoZuordnung,
            () => this.istFreierWeLieferantenArtikelAutoZuordnung, this.cbLieferantenArtikelAutoZuordnung);

        this.oBinder.Bind(() => this.DataSource.nFreierWeEKUnbekanntHandling,
            () => this.nFreierWeEKUnbekanntHandling, this.cmbFreierWeEKUnbekanntHandling);

        this.oBinder.Bind(() => this.DataSource.IstUeberlieferung, () => this.IstUeberlieferung, this.rbUeberlieferungNO);
        this.oBinder.Bind(() => this.DataSource.IstUeberlieferungNachfragen,
            () => this.IstUeberlieferungNachfragen, this.rbUeberlieferungOK);

        // The text box is read-only; the key reaches it through the wrapper setter, which shows
        // the category name instead of the number.
        this.oBinder.Bind(() => this.DataSource.kKategorieNeuerArtikel, () => this.kKategorieNeuerArtikel, this.tbKategorie);

        this.oBinder.Bind(() => this.DataSource.IstWENeuenArtikelAnlegen,
            () => this.IstWENeuenArtikelAnlegen, this.cbWENeuenArtikelAnlegen);

        this.oBinder.Bind(() => this.DataSource.nKeineLiefNachfrage,
            () => this.nKeineLiefNachfrage, this.cmbLiefNachfrage);

        this.oBinder.Bind(() => this.DataSource.IstWEOffeneBestellungsmengenZeigen,
            () => this.IstWEOffeneBestellungsmengenZeigen, this.cbWEOffeneBestellungsmengenZeigen);

        // The data property and the wrapper have different names but hold the same flag.
        this.oBinder.Bind(() => this.DataSource.istWESortArtikelByEinbuchdatum,
            () => this.IstWESortByAngelegt, this.cbWESortByAngelegt);
    }

    /// <summary>
    /// The delivery-query helper is bound before the design-mode check. Both item lists are filled
    /// only at run time, each read with display names from EinstellungenLagerResources.
    /// </summary>
    private void InitializeComboBoxes()
    {
        this.oCbLiefNachfrageHandlingHelper.Bind(this.cmbLiefNachfrage,
            () => this.oCbLiefNachfrageHandlingHelper.SelectedItem.DisplayName);

        if (this.DesignMode)
        {
            return;
        }

        this.oCbFreierWeEKUnbekanntHandlingHelper.Bind(this.cmbFreierWeEKUnbekanntHandling,
            () => this.oCbFreierWeEKUnbekanntHandlingHelper.SelectedItem.DisplayName);

        this.oCbFreierWeEKUnbekanntHandlingHelper.DataSource = EnumReader
            .GetValues<cylatroWarenlageroptionenBase.FreierWeEKUnbekanntHandling>(
                EinstellungenLagerResources.ResourceManager).ToArray().ToList();

        this.oCbLiefNachfrageHandlingHelper.DataSource = EnumReader.GetValues<cylatroWarenlageroptionenBase.KeineLiefNachfrage>(
            EinstellungenLagerResources.ResourceManager).ToArray().ToList();
    }

    /// <summary>
    /// All three overdelivery radio buttons share one handler; the category button opens the
    /// selector dialog.
    /// </summary>
    private void InitializeEvents()
    {
        this.rbUeberlieferungNO.CheckedChanged += this.RadioButtonCheckedChanged;
        this.rbUeberlieferungQuestion.CheckedChanged += this.RadioButtonCheckedChanged;
        this.rbUeberlieferungOK.CheckedChanged += this.RadioButtonCheckedChanged;
        this.btKategorie.Click += this.HandleBtnKategorieClick;
    }

    /// <summary>
    /// A radio button fires CheckedChanged both when it is checked and when it is unchecked, so
    /// each branch acts only for the button that became checked. NO gives false/false, Question
    /// gives true/true, OK gives true/false for IstUeberlieferung and IstUeberlieferungNachfragen.
    /// </summary>
    private void RadioButtonCheckedChanged(object? sender, EventArgs e)
    {
        if (sender == this.rbUeberlieferungNO && ((System.Windows.Forms.RadioButton)sender).Checked)
        {
            this.oBinder.DataSource.IstUeberlieferung = false;
            this.oBinder.DataSource.IstUeberlieferungNachfragen = false;
        }

        if (sender == this.rbUeberlieferungQuestion && ((System.Windows.Forms.RadioButton)sender).Checked)
        {
            this.oBinder.DataSource.IstUeberlieferung = true;
            this.oBinder.DataSource.IstUeberlieferungNachfragen = true;
        }

        if (sender == this.rbUeberlieferungOK && ((System.Windows.Forms.RadioButton)sender).Checked)
        {
            this.oBinder.DataSource.IstUeberlieferung = true;
            this.oBinder.DataSource.IstUeberlieferungNachfragen = false;
        }
    }

    /// <summary>
    /// Hidden from designer serialization and the property grid. Null disables the whole control; a
    /// non-null value enables it and hands the same object to both child option controls. On null
    /// the child controls keep their last object.
    /// </summary>
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [Browsable(false)]
    public cylatroWarenlageroptionen DataSource
    {
        get => this.oBinder.DataSource;
        set
        {
            this.oBinder.DataSource = value;

            if (value is not null)
            {
                this.Enabled = true;
                this.VersandOptionenControl1.DataSource = this.DataSource;
                this.PackhinweiseOptionenControl1.DataSource = this.DataSource;
            }
            else
            {
                this.Enabled = false;
            }
        }
    }

    /// <summary>
    /// Stores the key and, for keys above 0, shows the category name in the standard language. A
    /// key of 0 or below, or a key with no name in that language, leaves the text box as it was.
    /// </summary>
    private int kKategorieNeuerArtikel
    {
        get => this._kategorieNeuerArtikel;
        set
        {
            this._kategorieNeuerArtikel = value;

            if (value > 0)
            {
                var kategoriesprache = cylatroKategoriespracheList.FindByKategorie(value)
                    .FirstOrDefault(o => o.kSprache == cylatroSpracheusedList.Standard.kSprache);

                if (kategoriesprache != null)
                {
                    this.tbKategorie.Text = kategoriesprache.cName;
                }
            }
        }
    }

    private bool IstWEOffeneBestellungsmengenZeigen
    {
        get => this.cbWEOffeneBestellungsmengenZeigen.Checked;
        set => this.cbWEOffeneBestellungsmengenZeigen.Checked = value;
    }

    private bool IstAbgelaufenesMHDNichtEinbuchen
    {
        get => this.cbAbgelaufenesMHDNichtEinbuchen.Checked;
        set => this.cbAbgelaufenesMHDNichtEinbuchen.Checked = value;
    }

    private bool IstWEMengeInArtField
    {
        get => this.WEMengeInArtikelFeld.Checked;
        set => this.WEMengeInArtikelFeld.Checked = value;
    }

    private cylatroWarenlageroptionenBase.FreierWeEKUnbekanntHandling nFreierWeEKUnbekanntHandling
    {
        get => this.oCbFreierWeEKUnbekanntHandlingHelper.Value;
        set => this.oCbFreierWeEKUnbekanntHandlingHelper.Value = value;
    }

    private cylatroWarenlageroptionenBase.KeineLiefNachfrage nKeineLiefNachfrage
    {
        get => this.oCbLiefNachfrageHandlingHelper.Value;

        set
        {
            // The checkbox follows the value and is set before the combo box. Changing it fires
            // cbIstKeineLiefNachfrage_CheckedChanged, which reloads the list and enables or
            // disables the combo box.
            this.cbIstKeineLiefNachfrage.Checked = value == cylatroWarenlageroptionenBase.KeineLiefNachfrage.Immer;
            // CheckedChanged fires only on a real change, so if the check box already has the
            // target state the list is not reloaded and the combo box keeps its enabled state.
            this.oCbLiefNachfrageHandlingHelper.Value = value;
        }
    }

    private bool istWEAusFremdenLaegern
    {
        get => this.cbWEAusFremdenLaegern.Checked;
        set => this.cbWEAusFremdenLaegern.Checked = value;
    }

    private bool istFreierWeLieferantenArtikelAutoZuordnung
    {
        get => this.cbLieferantenArtikelAutoZuordnung.Checked;
        set => this.cbLieferantenArtikelAutoZuordnung.Checked = value;
    }

    /// <summary>
    /// True means the NO button is not checked. Setting true unchecks NO, which leaves no button
    /// checked until IstUeberlieferungNachfragen picks OK or Question.
    /// </summary>
    private bool IstUeberlieferung
    {
        get => !this.rbUeberlieferungNO.Checked;
        set => this.rbUeberlieferungNO.Checked = !value;
    }

    /// <summary>
    /// The setter does nothing while NO is checked, so it depends on IstUeberlieferung having been
    /// applied first. Example: IstUeberlieferung true, then false here, unchecks NO and checks OK.
    /// </summary>
    private bool IstUeberlieferungNachfragen
    {
        get => this.rbUeberlieferungQuestion.Checked;
        set
        {
            if (!this.IstUeberlieferung)
            {
                return;
            }

            if (value)
            {
                this.rbUeberlieferungQuestion.Checked = true;
            }
            else
            {
                this.rbUeberlieferungOK.Checked = true;
            }
        }
    }

    private bool IstWENeuenArtikelAnlegen
    {
        get => this.cbWENeuenArtikelAnlegen.Checked;
        set => this.cbWENeuenArtikelAnlegen.Checked = value;
    }

    private bool IstWESortByAngelegt
    {
        get => this.cbWESortByAngelegt.Checked;
        set => this.cbWESortByAngelegt.Checked = value;
    }

    /// <summary>
    /// Each time the list opens it is reloaded without the entry whose Value is 1, so that entry
    /// cannot be picked by hand.
    /// </summary>
    private void cmbLiefNachfrage_DropDown(object sender, EventArgs e)
    {
        this.oCbLiefNachfrageHandlingHelper.DataSource = EnumReader.GetValues<cylatroWarenlageroptionenBase.KeineLiefNachfrage>(
            EinstellungenLagerResources.ResourceManager).ToArray().Where(o => o.Value != 1).ToList();
    }

    /// <summary>
    /// Reloads the full list first so the index below exists even after the dropdown filtered it. A
    /// checked box selects the second entry and locks the combo box; an unchecked box selects the
    /// first entry and unlocks it.
    /// </summary>
    private void cbIstKeineLiefNachfrage_CheckedChanged(object sender, EventArgs e)
    {
        this.oCbLiefNachfrageHandlingHelper.DataSource = EnumReader.GetValues<cylatroWarenlageroptionenBase.KeineLiefNachfrage>(
            EinstellungenLagerResources.ResourceManager).ToArray().ToList();
        if (this.cbIstKeineLiefNachfrage.Checked)
        {
            this.cmbLiefNachfrage.SelectedIndex = 1;
            this.cmbLiefNachfrage.Enabled = false;
        }
        else
        {
            this.cmbLiefNachfrage.SelectedIndex = 0;
            this.cmbLiefNachfrage.Enabled = true;
        }
    }
}
