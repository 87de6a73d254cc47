/*
 * Holds one search hit of the assignment dialog as an immutable row. UmsatzzuordnungForm.Suchen
 * builds it from an open invoice or order, and when the user picks it the dialog returns it
 * through Auswahl as the IUmsatzzuordnung that receives the assignment.
 */
using System;
using System.ComponentModel.DataAnnotations;
using CYLATRO.Framework.Core.Attributes.Helper.Forms;
using melveFen.Forms.Zahlungsabgleich.Resources;
using melveFen.Forms.Zahlungsabgleich.ViewModels;
using prireTec.BusinessLayer.Zahlungsabgleich.Zuordnung;

namespace melveFen.Forms.Zahlungsabgleich.Umsatzdetails;

/// <summary>
/// Ein offener Auftrag oder eine offene Rechnung, die die Suche der Zuweisung (<see cref="UmsatzzuordnungForm"/>) findet
/// (eine Zeile von Zahlungsabgleich.vOffenerPostenAuftrag oder vOffenerPostenRechnung).
/// </summary>
public class UmsatzzuordnungItem : IUmsatzzuordnung
{
    /// <summary>
    /// One constructor serves both kinds. For ZuordnungTyp.Rechnung, nummer is the invoice number
    /// and internerSchluessel the invoice key; for ZuordnungTyp.Bestellung they are the order
    /// number and order key.
    /// </summary>
    public UmsatzzuordnungItem(ZuordnungTyp zuordnungTyp, int internerSchluessel, string nummer, string kundennummer, string name, DateTime datum,
        decimal offenerWert, decimal skontowert, decimal mahnbetrag)
    {
        ZuordnungTyp = zuordnungTyp;
        InternerSchluessel = internerSchluessel;
        Bestellnummer = nummer;
        Kundennummer = kundennummer;
        Name = name;
        Datum = datum;
        OffenerWert = offenerWert;
        Skontowert = skontowert;
        Mahnbetrag = mahnbetrag;
    }

    public int InternerSchluessel { get; }

    public ZuordnungTyp ZuordnungTyp { get; }

    /// <summary>Die Nummer des Auftrags oder der Rechnung.</summary>
    [Display(ResourceType = typeof(ZahlungResources), Name = "ListView_Zahlung_Column_Auftragsnummer")]
    [ListViewColumn(header: "Nummer", Width = 120)]
    public string Bestellnummer { get; }

    [Display(ResourceType = typeof(ZahlungResources), Name = "ListView_Zahlung_Column_Kundennummer")]
    [ListViewColumn(header: "Kundennummer", Width = 100)]
    public string Kundennummer { get; }

    [Display(ResourceType = typeof(ZahlungResources), Name = "ListView_Zahlung_Column_Name")]
    [ListViewColumn(header: "Name", Width = 160)]
    public string Name { get; }

    [Display(ResourceType = typeof(ZahlungResources), Name = "ListView_Zahlung_Column_Datum")]
    [ListViewColumn(header: "Datum", ValueType = ListViewValueType.Date, Width = 80)]
    public DateTime Datum { get; }

    /// <summary>
    /// The controller never assigns more than this value. For example, with 80 open here and 100 of
    /// the transaction still unassigned, it assigns 80.
    /// </summary>
    [Display(ResourceType = typeof(ZahlungResources), Name = "ListView_Zahlung_Column_Offener_Wert")]
    [ListViewColumn(header: "Offener Wert", Width = 100)]
    public decimal OffenerWert { get; }

    /// <summary>
    /// Skontowert and Mahnbetrag have no list column attribute, so they are not shown as columns;
    /// they travel with the selected item.
    /// </summary>
    public decimal Skontowert { get; }

    public decimal Mahnbetrag { get; }
}
