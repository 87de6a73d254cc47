using System;
using System.Windows.Forms;
using CYLATRO.Wawi.Contracts;
using melveFen.Forms.Verkaufsverwaltung.Resources;
using privaNix;
using talteNor.Actions;

namespace melveFen.Forms.Verkaufsverwaltung.Auftragsliste.Forms;

/// <summary>
/// The order list's panel for the chosen order's customer comment (Sonstiges) and internal notes (Anmerkungen), as the
/// subscription list's <c>AbonnementHinweiseControl</c> shows them: both texts start read-only, each has its own edit
/// and save button, and saving fires an action with both current texts.
/// </summary>
public class AuftragHinweiseControl : cylatroUserControl, ILocalizable
{
    private readonly ElementAction<HinweiseÄndernAction> _hinweisBearbeitenAction = ActionFactory.Create<HinweiseÄndernAction>(ha => ha?.DataSource != null);
    private readonly ElementAction<HinweiseÄndernAction> _anmerkungenBearbeitenAction = ActionFactory.Create<HinweiseÄndernAction>(ha => ha?.DataSource != null);
    private readonly HinweiseÄndernAction _hinweiseÄndernAction = new HinweiseÄndernAction();
    private readonly GroupBox groupBoxKundenkommentar = new GroupBox { Dock = DockStyle.Fill };
    private readonly GroupBox groupBoxAnmerkungen = new GroupBox { Dock = DockStyle.Fill };
    private readonly TextBox textBoxSonstiges = new TextBox { Dock = DockStyle.Fill, Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Vertical };
    private readonly TextBox textBoxAnmerkungen = new TextBox { Dock = DockStyle.Fill, Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Vertical };
    private readonly Button buttonKundenkommentarBearbeiten = new Button { AutoSize = true, Enabled = false };
    private readonly Button buttonKundenkommentarSpeichern = new Button { AutoSize = true, Enabled = false };
    private readonly Button buttonAnmerkungenBearbeiten = new Button { AutoSize = true, Enabled = false };
    private readonly Button buttonAnmerkungenSpeichern = new Button { AutoSize = true, Enabled = false };
    private IVerkaufsvorgangDetail _dataSource;

    public AuftragHinweiseControl()
    {
        var splitContainer = new SplitContainer { Dock = DockStyle.Fill };
        splitContainer.Panel1.Controls.Add(groupBoxKundenkommentar);
        splitContainer.Panel2.Controls.Add(groupBoxAnmerkungen);
        Fill(groupBoxKundenkommentar, textBoxSonstiges, buttonKundenkommentarBearbeiten, buttonKundenkommentarSpeichern);
        Fill(groupBoxAnmerkungen, textBoxAnmerkungen, buttonAnmerkungenBearbeiten, buttonAnmerkungenSpeichern);
        Controls.Add(splitContainer);

        textBoxSonstiges.TextChanged += (sender, e) =>
        {
            _hinweiseÄndernAction.Sonstiges = textBoxSonstiges.Text;
            UpdateActions();
        };
        textBoxAnmerkungen.TextChanged += (sender, e) =>
        {
            _hinweiseÄndernAction.Anmerkungen = textBoxAnmerkungen.Text;
            UpdateActions();
        };
        buttonKundenkommentarBearbeiten.Click += (sender, e) => Bearbeiten(textBoxSonstiges, buttonKundenkommentarBearbeiten, buttonKundenkommentarSpeichern);
        buttonAnmerkungenBearbeiten.Click += (sender, e) => Bearbeiten(textBoxAnmerkungen, buttonAnmerkungenBearbeiten, buttonAnmerkungenSpeichern);

        _hinweisBearbeitenAction.Bind(buttonKundenkommentarSpeichern);
        _anmerkungenBearbeitenAction.Bind(buttonAnmerkungenSpeichern);
        UpdateActions();
        InitializeLocalizations();
    }

    /// <summary>The order whose texts are shown; null clears both texts.</summary>
    public IVerkaufsvorgangDetail DataSource
    {
        get => _dataSource;
        set
        {
            // The action follows the source first: the text assignments raise TextChanged, which copy the texts into it.
            _dataSource = value;
            _hinweiseÄndernAction.DataSource = value;
            textBoxAnmerkungen.Text = value?.Anmerkung ?? string.Empty;
            textBoxSonstiges.Text = value?.Sonstiges ?? string.Empty;
        }
    }

    public IElementAction<HinweiseÄndernAction> HinweisBearbeitenAction => _hinweisBearbeitenAction;

    public IElementAction<HinweiseÄndernAction> AnmerkungenBearbeitenAction => _anmerkungenBearbeitenAction;

    /// <summary>Setting it locks the customer comment again and disables saving; true re-enables its edit button.</summary>
    public bool SonstigesBearbeitenEnabled
    {
        set
        {
            textBoxSonstiges.ReadOnly = true;
            buttonKundenkommentarBearbeiten.Enabled = value;
            buttonKundenkommentarSpeichern.Enabled = false;
        }
    }

    /// <summary>Setting it locks the notes again and disables saving; true re-enables their edit button.</summary>
    public bool AnmerkungenBearbeitenEnabled
    {
        set
        {
            textBoxAnmerkungen.ReadOnly = true;
            buttonAnmerkungenBearbeiten.Enabled = value;
            buttonAnmerkungenSpeichern.Enabled = false;
        }
    }

    public void InitializeLocalizations()
    {
        groupBoxAnmerkungen.Text = VerkaufsverwaltungResources.Verkauf_AuftragHinweiseControl_Groupbox_Anmerkungen;
        buttonAnmerkungenBearbeiten.Text = VerkaufsverwaltungResources.Verkauf_AuftragHinweiseControl_Button_Anmerkungen_Bearbeiten;
        buttonAnmerkungenSpeichern.Text = VerkaufsverwaltungResources.Verkauf_AuftragHinweiseControl_Button_Anmerkungen_Speichern;
        groupBoxKundenkommentar.Text = VerkaufsverwaltungResources.Verkauf_AuftragHinweiseControl_Groupbox_Kundenkommentar;
        buttonKundenkommentarBearbeiten.Text = VerkaufsverwaltungResources.Verkauf_AuftragHinweiseControl_Button_Kundenkommentar_Bearbeiten;
        buttonKundenkommentarSpeichern.Text = VerkaufsverwaltungResources.Verkauf_AuftragHinweiseControl_Button_Kundenkommentar_Speichern;
    }

    private static void Fill(GroupBox groupBox, TextBox textBox, Button bearbeiten, Button speichern)
    {
        var buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, AutoSize = true, FlowDirection = FlowDirection.RightToLeft };
        buttons.Controls.AddRange(new Control[] { speichern, bearbeiten });
        groupBox.Controls.Add(textBox);
        groupBox.Controls.Add(buttons);
    }

    /// <summary>Without an order the click is ignored, so the text stays read-only.</summary>
    private void Bearbeiten(TextBox textBox, Button bearbeiten, Button speichern)
    {
        if (_dataSource != null)
        {
            textBox.ReadOnly = false;
            bearbeiten.Enabled = false;
            speichern.Enabled = true;
        }
    }

    /// <summary>The same element is handed to both actions on every change, so they evaluate their availability again.</summary>
    private void UpdateActions()
    {
        _hinweisBearbeitenAction.Element = _hinweiseÄndernAction;
        _anmerkungenBearbeitenAction.Element = _hinweiseÄndernAction;
    }
}
