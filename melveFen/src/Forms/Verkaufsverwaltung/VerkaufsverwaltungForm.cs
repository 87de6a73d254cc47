using System.ComponentModel;
using System.Windows.Forms;
using melveFen.Forms.Verkaufsverwaltung.Abonnementliste;
using melveFen.Forms.Verkaufsverwaltung.Angebotsliste;
using melveFen.Forms.Verkaufsverwaltung.Auftragsliste.Forms;
using melveFen.Forms.Verkaufsverwaltung.ExterneRechnungsliste.Forms;
using melveFen.Forms.Verkaufsverwaltung.Stornobelegliste.Forms;

namespace melveFen.Forms.Verkaufsverwaltung;

/// <summary>
/// The sales window (<see cref="VerkaufsverwaltungController"/>'s form): it shows the offers' overview, the order list, the
/// subscriptions' overview, the cancellation documents' list and the external receipts' list, one tab each; the lists on the
/// area's data source, the overviews in the first commit's WPF hosts on the models the controller hands them. The first commit
/// holds no other list control of the area that compiles (invoices and corrections are in no file), so the window hosts these.
/// </summary>
public sealed class VerkaufsverwaltungForm : Form, IVerwaltungForm<VerkaufsverwaltungDataSource>
{
    private readonly AngebotNeu _angebote = new AngebotNeu { Dock = DockStyle.Fill, Name = "angebote" };
    private readonly AbonnementNeu _abonnements = new AbonnementNeu { Dock = DockStyle.Fill, Name = "abonnements" };
    private readonly AuftragslisteControl _auftragsliste = new AuftragslisteControl { Dock = DockStyle.Fill, Name = "auftragsliste" };
    private readonly StornobeleglisteControl _stornobelegliste = new StornobeleglisteControl { Dock = DockStyle.Fill, Name = "stornobelegliste" };
    private readonly ExterneBeleglisteControl _externeBelegliste = new ExterneBeleglisteControl { Dock = DockStyle.Fill, Name = "externeBelegliste" };
    private VerkaufsverwaltungDataSource? _dataSource;

    public VerkaufsverwaltungForm()
    {
        Name = nameof(VerkaufsverwaltungForm);
        Text = "Verkauf";
        ClientSize = new System.Drawing.Size(1063, 510);
        var bereiche = new TabControl { Dock = DockStyle.Fill, Name = "tabBereiche" };
        bereiche.TabPages.Add(new TabPage(Resources.VerkaufsverwaltungResources.Verkauf_Kategorie_Angebote) { Name = "tabAngebote", Controls = { _angebote } });
        bereiche.TabPages.Add(new TabPage("Aufträge") { Name = "tabAuftraege", Controls = { _auftragsliste } });
        bereiche.TabPages.Add(new TabPage(Resources.VerkaufsverwaltungResources.Verkauf_Kategorie_Abonnements) { Name = "tabAbonnements", Controls = { _abonnements } });
        bereiche.TabPages.Add(new TabPage("Stornobelege") { Name = "tabStornobelege", Controls = { _stornobelegliste } });
        bereiche.TabPages.Add(new TabPage(Resources.VerkaufsverwaltungResources.Verkauf_Kategorie_Externe_Belege) { Name = "tabExterneBelege", Controls = { _externeBelegliste } });
        Controls.Add(bereiche);
    }

    /// <summary>The offers' overview host.</summary>
    internal AngebotNeu Angebote => _angebote;

    /// <summary>The subscriptions' overview host.</summary>
    internal AbonnementNeu Abonnements => _abonnements;

    /// <summary>The order list, whose actions the area handles.</summary>
    internal AuftragslisteControl Auftragsliste => _auftragsliste;

    /// <summary>The cancellation documents' list, whose actions the area handles.</summary>
    internal StornobeleglisteControl Stornobelegliste => _stornobelegliste;

    /// <summary>The external receipts' list, whose actions the area handles.</summary>
    internal ExterneBeleglisteControl ExterneBelegliste => _externeBelegliste;

    /// <summary>The list view of the user's own that the window shows; null: its fixed lists (it offers no other).</summary>
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public string? CurrentCustomListViewId => null;

    /// <summary>Whether the chosen order's notes may be edited.</summary>
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public bool DarfAuftragsHinweiseBearbeiten
    {
        set => _auftragsliste.DarfHinweiseBearbeiten = value;
    }

    /// <summary>
    /// Whether the chosen invoice's notes may be edited.
    /// stand-in: kept only; the invoice list that would show the notes is in no file.
    /// </summary>
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public bool DarfRechnungsHinweiseBearbeiten { get; set; }

    /// <summary>The area's lists; the order, cancellation and external receipts' lists follow theirs and their positions.</summary>
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public VerkaufsverwaltungDataSource? DataSource
    {
        get => _dataSource;
        set
        {
            _dataSource = value;
            _auftragsliste.Aufträge = value?.Auftragsliste;
            _auftragsliste.Positionen = value?.Auftragspositionenliste;
            _stornobelegliste.Stornobelege = value?.Stornobelegliste;
            _stornobelegliste.Positionen = value?.Stornobelegpositionenliste;
            _externeBelegliste.ExterneBelege = value?.ExterneRechnungsliste;
            _externeBelegliste.Positionen = value?.ExterneRechnungspositionen;
        }
    }
}
