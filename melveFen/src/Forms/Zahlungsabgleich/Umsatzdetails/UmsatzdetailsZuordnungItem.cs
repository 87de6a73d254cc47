using System;
using System.ComponentModel.DataAnnotations;
using CYLATRO.Framework.Core.Attributes.Helper.Forms;
using melveFen.Forms.Zahlungsabgleich.Models;
using melveFen.Forms.Zahlungsabgleich.Resources;
using prireTec.classes.solsaTec;

namespace melveFen.Forms.Zahlungsabgleich.Umsatzdetails;

/// <summary>
/// Eine Zeile der Zuordnungen eines Umsatzes: eine Zahlung (tZahlung), die dem Umsatz zugewiesen ist, mit den Kennzahlen
/// der Rechnung oder des Auftrags, auf den sie gebucht ist.
/// </summary>
public class UmsatzdetailsZuordnungItem
{
    private readonly UmsatzuebersichtDetails _details;

    public UmsatzdetailsZuordnungItem(cylatroZahlung zahlung, UmsatzuebersichtDetails details)
    {
        Zahlung = zahlung;
        _details = details;
    }

    /// <summary>Die zugewiesene Zahlung.</summary>
    public cylatroZahlung Zahlung { get; }

    /// <summary>Der Auftrag der Zahlung; 0, wenn sie auf keinen Auftrag gebucht ist.</summary>
    public int BestellungId => _details.BestellungId;

    /// <summary>Die Rechnung der Zahlung; 0, wenn sie auf keine Rechnung gebucht ist.</summary>
    public int RechnungId => _details.RechnungId;

    [Display(ResourceType = typeof(ZahlungResources), Name = "ListView_Zahlung_Column_Datum")]
    [ListViewColumn(header: "Datum", ValueType = ListViewValueType.DateTime, Width = 80)]
    public DateTime? Datum => Zahlung.dDatum;

    [Display(ResourceType = typeof(ZahlungResources), Name = "ListView_Zahlung_Column_zugewiesener_Betrag")]
    [ListViewColumn(header: "zugewiesener Betrag", Width = 100)]
    public decimal Betrag => Zahlung.fBetrag;

    [Display(ResourceType = typeof(ZahlungResources), Name = "ListView_Zahlung_Column_Offener_Wert")]
    [ListViewColumn(header: "Offener Wert", Width = 100)]
    public decimal OffenerBetrag => _details.OffenerBetrag;

    [Display(ResourceType = typeof(ZahlungResources), Name = "ListView_Zahlung_Column_Skonto")]
    [ListViewColumn(header: "Skonto", Width = 80)]
    public decimal Skonto => _details.SkontoInitial;

    [Display(ResourceType = typeof(ZahlungResources), Name = "ListView_Zahlung_Column_Zuweisung")]
    [ListViewColumn(header: "Zuweisung", Width = 160)]
    public string Status => Zahlung.nZuweisungstyp switch
    {
        cylatroZahlung.Zuweisungstyp.Manuell => ZahlungResources.UmsatzdetailsZuordnungItem_Status_Manuell_zugewiesen,
        cylatroZahlung.Zuweisungstyp.AutomatischeZuweisung => ZahlungResources.UmsatzdetailsZuordnungItem_Status_Automatisch_zugewiesen,
        cylatroZahlung.Zuweisungstyp.HalbautomatischeZuweisung => ZahlungResources.UmsatzdetailsZuordnungItem_Status_Automatisch_zugewiesen__nachbearbeitet_,
        _ => string.Empty
    };

    [Display(ResourceType = typeof(ZahlungResources), Name = "ListView_Zahlung_Column_Zuweisungsinfo")]
    [ListViewColumn(header: "Zuweisungsinfo", Width = 200)]
    public string Zuweisungsinfo => Zahlung.cZuweisungsinfo;

    /// <summary>Löscht die Zahlung: der Umsatz ist ihr nicht mehr zugewiesen.</summary>
    public void Delete()
    {
        Zahlung.Delete();
    }

    /// <summary>Schreibt die Zahlung.</summary>
    public void Save()
    {
        Zahlung.Save();
    }
}
