using System.ComponentModel.DataAnnotations;
using CYLATRO.Framework.Core.Attributes.Helper.Forms;
using CYLATRO.Wawi.Stammdaten.Core.Contracts.Globalization;
using melveFen.Forms.Verkaufsverwaltung.Models;
using melveFen.Forms.Verkaufsverwaltung.Resources;
using prireTec.BusinessLayer.Verkaufsverwaltung.Rechnungsliste;
using prireTec.classes.solsaTec;

namespace melveFen.Forms.Verkaufsverwaltung.Rechnungsliste.Models
{
    /// <summary>
    /// One row of the invoice list: the invoice's number and values (rounded to 5 Rappen where the rounding applies)
    /// and whether it was created outside.
    /// </summary>
    public class RechnungViewModel : VerkaufsvorgangViewModel<RechnungBase>
    {
        /// <summary>The rounding is fixed per row; rows are built again when the setting changes.</summary>
        private readonly bool _rappenrundung;

        public RechnungViewModel(RechnungBase rechnung, bool rappenrundung, ICountryService countryService)
            : base(rechnung, countryService)
        {
            _rappenrundung = rappenrundung;
        }

        /// <summary>An invoice can settle several orders, so the row names none; the area asks for the first order.</summary>
        public override int kAuftrag => 0;

        [Display(Name = nameof(VerkaufsverwaltungResources.Verkauf_ListViewSpalte_Rechnungsnummer), ResourceType = typeof(VerkaufsverwaltungResources))]
        [ListViewColumn("Rechnungsnummer", DisplayIndex = 2, Width = 115)]
        public string Rechnungsnummer => Vorgang.Rechnungsnummer;

        [Display(Name = nameof(VerkaufsverwaltungResources.Verkauf_ListViewSpalte_Wert_Netto), ResourceType = typeof(VerkaufsverwaltungResources))]
        [ListViewColumn("WertNetto", DisplayIndex = 4, Width = 100)]
        public decimal WertNetto => cylatroEinstellungen.RoundTo05IfRequired(Vorgang.WertNetto, _rappenrundung);

        [Display(Name = nameof(VerkaufsverwaltungResources.Verkauf_ListViewSpalte_Wert_Brutto), ResourceType = typeof(VerkaufsverwaltungResources))]
        [ListViewColumn("Wert", DisplayIndex = 5, Width = 100)]
        public decimal WertBrutto => cylatroEinstellungen.RoundTo05IfRequired(Vorgang.WertBrutto, _rappenrundung);

        public bool IstExterneRechnung => Vorgang.IstExterneRechnung;
    }
}
