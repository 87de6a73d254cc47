using System.Collections.Generic;
using System.Linq;
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Data.Contracts.TransferObjects.Verkauf;
using CYLATRO.Wawi.Editors.Core.Contracts.TransferObjects;
using CYLATRO.Wawi.Verkaufsverwaltung.Core.Contracts.Domain.Auftrag;
using CYLATRO.Wawi.Verkaufsverwaltung.Core.Contracts.TransferObjects.Adressen;

namespace CYLATRO.Wawi.Verkaufsverwaltung.Core.Domain.Auftrag
{
    /// <summary>
    /// A sales order as <see cref="ApplicationServices.VerkaufAuftragService"/> edits it (in no file; written from the
    /// callers of <see cref="IAuftragModel"/>): besides what the contract shows, the customer and company the service sets.
    /// </summary>
    public class AuftragModel : IAuftragModel
    {
        private readonly List<AuftragPositionModel> _positionen = new List<AuftragPositionModel>();

        public AuftragModel(Auftragstyp auftragstyp)
        {
            Auftragstyp = auftragstyp;
            Kopf = new AuftragKopfModel(this);
        }

        public Auftragstyp Auftragstyp { get; }

        /// <summary>The custom fields' values set on the order, by field (saved with it).</summary>
        public Dictionary<int, AuftragEigenesFeld> EigeneFelder { get; } = new Dictionary<int, AuftragEigenesFeld>();

        public void ApplyEigeneFelder(IList<AuftragEigenesFeld> eigeneFelder)
        {
            foreach (var feld in eigeneFelder)
                EigeneFelder[feld.EigenesFeldKey.kAttribut] = feld;
        }

        public AuftragKopfModel Kopf { get; }

        public IAuftragKopfModel Auftrag => Kopf;

        public IAuftragZahlungsinfoModel Zahlungsinfo { get; } = new AuftragZahlungsinfoModel();

        public IAuftragTexteModel Texte { get; } = new AuftragTexteModel();

        public IAdressfelder Rechnungsadresse { get; internal set; } = new Adressfelder();

        public IAdressfelder Lieferadresse { get; internal set; } = new Adressfelder();

        /// <summary>Whether a billing address was set or loaded (an empty one is not saved).</summary>
        public bool HatRechnungsadresse { get; internal set; }

        /// <summary>Whether a delivery address was set or loaded.</summary>
        public bool HatLieferadresse { get; internal set; }

        public KundeKey KundeKey { get; internal set; }

        public string Kundennummer { get; internal set; }

        public KundenGruppeKey KundenGruppeKey { get; internal set; }

        public FirmaKey FirmaKey { get; internal set; }

        /// <summary>The country the order is shipped to (cVersandlandISO), with its currency and that currency's factor.</summary>
        public string VersandlandIso { get; internal set; }

        public string VersandlandWaehrung { get; internal set; }

        public decimal VersandlandWaehrungFaktor { get; internal set; }

        public Steuersonderbehandlung Steuersonderbehandlung { get; internal set; }

        /// <summary>The address whose country decides the taxes.</summary>
        public Sales.Types.Shared.TaxReference Steuerbezug { get; internal set; }

        /// <summary>The payment terms taken from the customer: days to pay and cash discount.</summary>
        public int ZahlungszielTage { get; internal set; }

        public decimal Skonto { get; internal set; }

        public List<AuftragPositionModel> Positionen => _positionen;

        public IReadOnlyList<IAuftragPositionModel> GetPositionen() => _positionen.Cast<IAuftragPositionModel>().ToList();
    }
}
