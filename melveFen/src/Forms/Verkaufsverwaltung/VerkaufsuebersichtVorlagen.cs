using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using melveFen.Forms.Verkaufsverwaltung.Abonnementliste;
using melveFen.Forms.Verkaufsverwaltung.Angebotsliste;

namespace melveFen.Forms.Verkaufsverwaltung;

/// <summary>
/// The views of the sales window's offers' and subscriptions' overviews (in no file), as the templates of their models in the
/// content control that the hosts <see cref="AngebotNeu"/>/<see cref="AbonnementNeu"/> show them in: a bar with the overview's
/// actions above a grid of its rows, whose chosen row the actions run on.
/// </summary>
public static class VerkaufsuebersichtVorlagen
{
    /// <summary>Adds the overviews' templates to <paramref name="ressourcen"/>.</summary>
    public static void Hinzufuegen(ResourceDictionary ressourcen)
    {
        Hinzufuegen(ressourcen, typeof(AngebotOverviewModel), nameof(AngebotOverviewModel.Angebote));
        Hinzufuegen(ressourcen, typeof(AbonnementOverviewModel), nameof(AbonnementOverviewModel.Abonnements));
    }

    private static void Hinzufuegen(ResourceDictionary ressourcen, Type modell, string zeilen)
    {
        var leiste = new FrameworkElementFactory(typeof(StackPanel));
        leiste.SetValue(DockPanel.DockProperty, Dock.Top);
        leiste.SetValue(StackPanel.OrientationProperty, Orientation.Horizontal);
        foreach (var (text, befehl) in new[] { ("Aktualisieren", "LadenCommand"), ("Auftrag erstellen", "AuftragErstellenCommand"), ("Löschen", "LoeschenCommand") })
        {
            var knopf = new FrameworkElementFactory(typeof(Button));
            knopf.SetValue(ContentControl.ContentProperty, text);
            knopf.SetValue(FrameworkElement.MarginProperty, new Thickness(2));
            knopf.SetBinding(ButtonBase.CommandProperty, new Binding(befehl));
            leiste.AppendChild(knopf);
        }

        var tabelle = new FrameworkElementFactory(typeof(DataGrid));
        tabelle.SetValue(DataGrid.IsReadOnlyProperty, true);
        tabelle.SetValue(DataGrid.SelectionModeProperty, DataGridSelectionMode.Single);
        tabelle.SetBinding(ItemsControl.ItemsSourceProperty, new Binding(zeilen));
        tabelle.SetBinding(Selector.SelectedItemProperty, new Binding("Ausgewaehlt") { Mode = BindingMode.TwoWay });

        var ansicht = new FrameworkElementFactory(typeof(DockPanel));
        ansicht.AppendChild(leiste);
        ansicht.AppendChild(tabelle);
        ressourcen.Add(new DataTemplateKey(modell), new DataTemplate(modell) { VisualTree = ansicht });
    }
}
