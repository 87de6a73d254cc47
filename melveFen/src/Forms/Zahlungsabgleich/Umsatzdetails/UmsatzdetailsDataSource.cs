using System;
using System.Collections.Generic;
using System.Linq;
using melveFen.Forms.Zahlungsabgleich.Common;
using melveFen.Forms.Zahlungsabgleich.Models;
using melveFen.Forms.Zahlungsabgleich.Resources;
using privaNix;
using prireTec.BusinessLayer.Zahlungsabgleich;
using prireTec.classes.solsaTec;
using prireTec.classes.solsaTec.Verkauf;

namespace melveFen.Forms.Zahlungsabgleich.Umsatzdetails;

/// <summary>
/// Die Daten des Dialogs zu einem Umsatz: der Umsatz, die Zahlungen, denen er zugewiesen ist (je Rechnung oder Auftrag
/// eine Zeile), und der Hinweis, wie weit sein Betrag zugewiesen ist.
/// </summary>
public class UmsatzdetailsDataSource
{
    /// <summary>Die Zahlungen des Umsatzes auf anderes als Rechnungen und Aufträge (Gutschriften, Eingangsrechnungen).</summary>
    private readonly decimal _andereZahlungen;

    public UmsatzdetailsDataSource(Umsatz umsatz)
    {
        Details = umsatz;
        var zuordnungen = new Dictionary<cylatroZahlung, UmsatzuebersichtDetails>();
        foreach (var zahlung in cylatroZahlungList.FindByZahlungsabgleichUmsatz(umsatz.Id))
        {
            var details = DetailsDerZahlung(zahlung);
            if (details != null)
                zuordnungen.Add(zahlung, details);
            else
                _andereZahlungen += zahlung.fBetrag;
        }

        Zuordnungen = new UmsatzdetailsZuordnungDataSource(zuordnungen);
        Zuordnungen.ListChanged += (sender, e) => RefreshStatus();
        RefreshStatus();
    }

    public Umsatz Details { get; }

    public StatusViewModel Status { get; } = new StatusViewModel();

    public UmsatzdetailsZuordnungDataSource Zuordnungen { get; }

    /// <summary>Der Betrag des Umsatzes, der keiner Zahlung zugewiesen ist.</summary>
    public decimal NichtZugewiesen => Details.Betrag - Zuordnungen.Sum(item => item.Betrag) - _andereZahlungen;

    /// <summary>Nimmt eine neu angelegte Zahlung auf eine Rechnung oder einen Auftrag in die Zuordnungen auf.</summary>
    public void Zuordnen(cylatroZahlung zahlung)
    {
        Zuordnungen.Add(new UmsatzdetailsZuordnungItem(zahlung, DetailsDerZahlung(zahlung)));
    }

    /// <summary>
    /// Der Hinweis: ob der Betrag des Umsatzes nicht, teilweise, ganz oder zu viel zugewiesen ist, oder ob die
    /// Zuweisungen in die andere Richtung gehen.
    /// </summary>
    public void RefreshStatus()
    {
        string art = Details.Betrag < 0
            ? ZahlungResources.UmsatzdetailsDataSource_RefreshStatus_Zahlungsausgang
            : ZahlungResources.UmsatzdetailsDataSource_RefreshStatus_Zahlungseingang;
        decimal zugewiesen = Zuordnungen.Sum(item => item.Betrag) + _andereZahlungen;

        if (zugewiesen == 0m)
            Setze(StatusSeverity.Warning, ZahlungResources.UmsatzdetailsDataSource_RefreshStatus__0__ist_nicht_zugewiesen_, art);
        else if (Math.Sign(zugewiesen) != Math.Sign(Details.Betrag))
            Setze(StatusSeverity.Error, ZahlungResources.UmsatzdetailsDataSource_RefreshStatus__0__passt_nicht_zum_zugewiesenem_Betrag, art);
        else if (Math.Abs(zugewiesen) < Math.Abs(Details.Betrag))
            Setze(StatusSeverity.Warning, ZahlungResources.UmsatzdetailsDataSource_RefreshStatus__0__ist_nicht_vollständig_zugewiesen_, art);
        else if (Math.Abs(zugewiesen) > Math.Abs(Details.Betrag))
            Setze(StatusSeverity.Error, ZahlungResources.UmsatzdetailsDataSource_RefreshStatus__0__ist_nicht_ausreichend_, art);
        else
            Setze(StatusSeverity.Information, ZahlungResources.UmsatzdetailsDataSource_RefreshStatus__0__ist_vollständig_zugewiesen_, art);
    }

    /// <summary>Schreibt die Zuordnungen: entfernte Zahlungen werden gelöscht.</summary>
    public void SyncToDatabase()
    {
        Zuordnungen.SyncToDatabase();
    }

    private static UmsatzuebersichtDetails DetailsDerZahlung(cylatroZahlung zahlung)
    {
        if (zahlung.kRechnung > 0)
            return new UmsatzuebersichtDetails(new cylatroRechnung(zahlung.kRechnung.Value));
        return zahlung.kBestellung > 0 ? new UmsatzuebersichtDetails(new cylatroAuftrag(zahlung.kBestellung.Value)) : null;
    }

    private void Setze(StatusSeverity severity, string format, string art)
    {
        Status.Message = string.Format(format, art);
        Status.Severity = severity;
    }
}
