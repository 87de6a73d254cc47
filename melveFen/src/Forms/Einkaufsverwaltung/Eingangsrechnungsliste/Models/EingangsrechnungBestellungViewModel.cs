/*
 * Wraps one order row linked to an incoming invoice so that it can be shown in a list view. The
 * constructor hands the same object to ViewModelBase and keeps it in a field. Every getter reads
 * from that field when it is called, so a value reflects the wrapped object at that moment.
 */
namespace melveFen.Forms.Einkaufsverwaltung.Eingangsrechnungsliste.Models
{
    using System.ComponentModel.DataAnnotations;
    using System.Runtime.CompilerServices;
    using melveFen.Forms.Einkaufsverwaltung.Resources;
    using prireTec.BusinessLayer.Einkaufsverwaltung.Eingangsrechnungsliste;
    using JetBrains.Annotations;
    using CYLATRO.Common.Forms.ListView.Common;
    using CYLATRO.Framework.Core.Attributes.Helper.Forms;
    using CYLATRO.Mvvm;

    public class EingangsrechnungBestellungViewModel : ViewModelBase<EingangsrechnungBestellungenBase>,
                                                       IListViewCustomRendering
    {
        /// <summary>
        /// The same instance given to the base constructor. It is never reassigned, so all getters
        /// read one object.
        /// </summary>
        private readonly EingangsrechnungBestellungenBase _bestellung;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public EingangsrechnungBestellungViewModel(
            [NotNull] EingangsrechnungBestellungenBase bestellung) : base(
            bestellung)
        {
            this._bestellung = bestellung;
        }

        /// <summary>
        /// Carries the row Id. It has no Display or ListViewColumn attribute, unlike the two text
        /// properties below, so it is not marked as a column.
        /// </summary>
        public int LieferantenBestellungKey
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => this._bestellung.Id;
        }

        /// <summary>
        /// Neither column sets DisplayIndex or Width. Any order or size they get is left to
        /// whatever the list view does when no value is given.
        /// </summary>
        [Display(ResourceType = typeof(EinkaufResources), Name = nameof(EinkaufResources.ListViewColumn_Bestellnummer))]
        [ListViewColumn("BestellNr.")]
        public string EigeneBestellnummer
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => this._bestellung.EigeneBestellnummer;
        }

        [Display(ResourceType = typeof(EinkaufResources), Name = nameof(EinkaufResources.ListViewColumn_Fremdbelegnummer))]
        [ListViewColumn("Fremdbelegnummer")]
        public string Fremdbelegnummer
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => this._bestellung.Fremdbelegnummer;
        }

        /// <summary>
        /// The body is empty. The type fulfils IListViewCustomRendering but changes nothing about a
        /// row before it is drawn.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void BeforeRender(ListViewRenderArgs args)
        {
        }
    }
}
