/*
 * Wraps one invoice-correction record as a list row through the generic sales-process base, which
 * holds it as Vorgang. Each column property reads that record again on every access and keeps no
 * copy. Unlike the invoice row, no 5-Rappen rounding is applied to the values.
 */
using System.ComponentModel.DataAnnotations;
using CYLATRO.Framework.Core.Attributes.Helper.Forms;
using CYLATRO.Wawi.Stammdaten.Core.Contracts.Globalization;
using melveFen.Forms.Verkaufsverwaltung.Models;
using melveFen.Forms.Verkaufsverwaltung.Resources;
using prireTec.BusinessLayer.Verkaufsverwaltung.Rechnungskorrekturliste;

namespace melveFen.Forms.Verkaufsverwaltung.Rechnungskorrekturliste.Models
{
    /// <summary>
    /// One row of the invoice correction list: the correction's number and values and the invoice it corrects.
    /// </summary>
    public class RechnungskorrekturViewModel : VerkaufsvorgangViewModel<RechnungskorrekturBase>
    {
        /// <summary>
        /// Both arguments go straight to the base; this class keeps no state of its own.
        /// </summary>
        public RechnungskorrekturViewModel(RechnungskorrekturBase rechnungskorrektur, ICountryService countryService)
            : base(rechnungskorrektur, countryService)
        {
        }

        /// <summary>A correction belongs to an invoice, not to one order.</summary>
        public override int kAuftrag => 0;

        /// <summary>The corrected invoice; 0 without.</summary>
        public int kRechnung => Vorgang.RechnungId;

        /// <summary>
        /// The net and gross columns keep the invoice list's indexes (4 and 5) and widths. The
        /// invoice number moves to index 3 so the correction number can take index 2.
        /// </summary>
        [Display(Name = nameof(VerkaufsverwaltungResources.Verkauf_ListViewSpalte_Rechnungskorrekturnummer), ResourceType = typeof(VerkaufsverwaltungResources))]
        [ListViewColumn("Rechnungskorrekturnummer", DisplayIndex = 2, Width = 115)]
        public string Rechnungskorrekturnummer => Vorgang.Rechnungskorrekturnummer;

        [Display(Name = nameof(VerkaufsverwaltungResources.Verkauf_ListViewSpalte_Rechnungsnummer), ResourceType = typeof(VerkaufsverwaltungResources))]
        [ListViewColumn("Rechnungsnummer", DisplayIndex = 3, Width = 115)]
        public string Rechnungsnummer => Vorgang.Rechnungsnummer;

        /// <summary>
        /// The net and gross values are shown exactly as stored; RechnungViewModel passes the same
        /// values through RoundTo05IfRequired first.
        /// </summary>
        [Display(Name = nameof(VerkaufsverwaltungResources.Verkauf_ListViewSpalte_Wert_Netto), ResourceType = typeof(VerkaufsverwaltungResources))]
        [ListViewColumn("WertNetto", DisplayIndex = 4, Width = 100)]
        public decimal WertNetto => Vorgang.WertNetto;

        [Display(Name = nameof(VerkaufsverwaltungResources.Verkauf_ListViewSpalte_Wert_Brutto), ResourceType = typeof(VerkaufsverwaltungResources))]
        [ListViewColumn("Wert", DisplayIndex = 5, Width = 100)]
        public decimal WertBrutto => Vorgang.WertBrutto;
    }
}
