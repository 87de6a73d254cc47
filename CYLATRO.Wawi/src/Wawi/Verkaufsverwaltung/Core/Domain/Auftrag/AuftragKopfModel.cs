/*
 * Holds an order's head fields with defaults for a new order: key 0, creation time as order date,
 * factor 1, delivery status open and taxable. Key and number can be set only inside the assembly.
 * The customer's VAT id is not stored here but passed through to the owning order's billing
 * address.
 */
using System;
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Data.Contracts.TransferObjects.Verkauf;
using CYLATRO.Wawi.Verkaufsverwaltung.Core.Contracts.Domain.Auftrag;
using CYLATRO.Wawi.Verkaufsverwaltung.Core.Contracts.Domain.Steuern;
using prireTec.classes.solsaTec.Verkauf;

namespace CYLATRO.Wawi.Verkaufsverwaltung.Core.Domain.Auftrag
{
    /// <summary>
    /// The head of an <see cref="AuftragModel"/> (in no file; written from the callers of <see cref="IAuftragKopfModel"/>).
    /// </summary>
    public class AuftragKopfModel : IAuftragKopfModel
    {
        private readonly AuftragModel _auftrag;

        public AuftragKopfModel(AuftragModel auftrag)
        {
            _auftrag = auftrag;
        }

        public VerkaufAuftragKey AuftragKey { get; internal set; } = new VerkaufAuftragKey(0);

        public string Auftragsnummer { get; internal set; }

        /// <summary>
        /// DateTime.Now is read once, when the head is built, in local time.
        /// </summary>
        public DateTime Auftragsdatum { get; set; } = DateTime.Now;

        public DateTime? ExternesAuftragsdatum { get; set; }

        public string ExterneAuftragsnummer { get; set; }

        public string Kundenauftragsnummer { get; set; }

        public PlattformKey PlattformKey { get; set; }

        public SpracheKey SpracheKey { get; set; }

        public BenutzerKey BenutzerKey { get; set; }

        public ShopKey ShopKey { get; set; }

        public AmazonUserKey AmazonUserKey { get; set; }

        public string WaehrungIso { get; set; }

        /// <summary>
        /// Starts at 1 so that a value multiplied by it is unchanged until a factor is set.
        /// </summary>
        public decimal Faktor { get; set; } = 1m;

        public string EbayUsername { get; set; }

        public string ShopZahlungsmodul { get; set; }

        public ZahlungsartKey ZahlungsartKey { get; set; }

        public VersandartKey VersandartKey { get; set; }

        public int PremiumVersand { get; set; }

        public string AmazonServiceLevel { get; set; }

        public KomplettAusgeliefertStatus IstKomplettAusgeliefert { get; set; } = KomplettAusgeliefertStatus.Offen;

        public DateTime? Auslieferdatum { get; set; }

        public Steuertyp Steuereinstellung { get; set; } = Steuertyp.Steuerpflichtig;

        /// <summary>
        /// Stored on the head itself, unlike KundeUstId.
        /// </summary>
        public string UstId { get; set; }

        /// <summary>The billing address's VAT id.</summary>
        public string KundeUstId
        {
            // Reads the billing address current at each call, so replacing Rechnungsadresse
            // changes the result; a null address throws NullReferenceException.
            get => _auftrag.Rechnungsadresse.UstId;
            set => _auftrag.Rechnungsadresse.UstId = value;
        }

        public cylatroAuftragBase.ReadOnlyTyp IstReadOnly { get; set; }

        public cylatroAuftragBase.ExterneRechnungTyp IstExterneRechnung { get; set; }

        public bool IstStorniert { get; set; }

        public int Lieferprioritaet { get; set; }

        public bool Pending { get; set; }
    }
}
