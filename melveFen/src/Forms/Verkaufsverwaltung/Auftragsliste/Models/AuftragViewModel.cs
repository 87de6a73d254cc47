using System.ComponentModel.DataAnnotations;
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Framework.Core.Attributes.Helper.Forms;
using CYLATRO.Wawi.Stammdaten.Core.Contracts.Globalization;
using melveFen.Forms.Verkaufsverwaltung.Models;
using melveFen.Forms.Verkaufsverwaltung.Resources;
using prireTec.BusinessLayer.Verkaufsverwaltung.Auftragsliste;
using prireTec.classes.solsaTec;

namespace melveFen.Forms.Verkaufsverwaltung.Auftragsliste.Models
{
    /// <summary>
    /// One row of the order list: the order's number and values (rounded to 5 Rappen where the rounding applies), the
    /// state of its invoice and the marks that decide which of the list's actions it allows.
    /// </summary>
    public class AuftragViewModel : VerkaufsvorgangViewModel<AuftragBase>
    {
        /// <summary>The rounding is fixed per row; rows are built again when the setting changes.</summary>
        private readonly bool _rappenrundung;

        public AuftragViewModel(AuftragBase auftrag, bool rappenrundung, ICountryService countryService)
            : base(auftrag, countryService)
        {
            _rappenrundung = rappenrundung;
        }

        public override int kAuftrag => Id;

        public VerkaufAuftragKey AuftragKey => new VerkaufAuftragKey(Id);

        [Display(Name = nameof(VerkaufsverwaltungResources.Verkauf_ListViewSpalte_Auftragsnummer), ResourceType = typeof(VerkaufsverwaltungResources))]
        [ListViewColumn("Auftragsnummer", DisplayIndex = 2, Width = 115)]
        public string Auftragsnummer => Vorgang.Auftragsnummer;

        [Display(Name = nameof(VerkaufsverwaltungResources.Verkauf_ListViewSpalte_AuftragswertNetto), ResourceType = typeof(VerkaufsverwaltungResources))]
        [ListViewColumn("AuftragswertNetto", DisplayIndex = 4, Width = 100)]
        public decimal AuftragswertNetto => cylatroEinstellungen.RoundTo05IfRequired(Vorgang.AuftragswertNetto, _rappenrundung);

        [Display(Name = nameof(VerkaufsverwaltungResources.Verkauf_ListViewSpalte_AuftragswertBrutto), ResourceType = typeof(VerkaufsverwaltungResources))]
        [ListViewColumn("AuftragswertBrutto", DisplayIndex = 5, Width = 100)]
        public decimal AuftragswertBrutto => cylatroEinstellungen.RoundTo05IfRequired(Vorgang.AuftragswertBrutto, _rappenrundung);

        public RechnungStatus RechnungStatus => (RechnungStatus)Vorgang.RechnungStatus;

        public int kRueckhalteGrund => Vorgang.RueckhalteGrundId;

        public bool IstPending => Vorgang.IstPending;

        public bool IstFehlerhaft => Vorgang.IstFehlerhaft;

        public bool IstReadOnly => Vorgang.IstReadOnly;

        public bool IstExterneRechnung => Vorgang.IstExterneRechnung;

        public bool IstAbschließbar => Vorgang.IstAbschliessbar;
    }
}
