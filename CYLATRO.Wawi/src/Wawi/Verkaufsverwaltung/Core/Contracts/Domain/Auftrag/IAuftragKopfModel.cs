using System;
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Data.Contracts.TransferObjects.Verkauf;
using CYLATRO.Wawi.Verkaufsverwaltung.Core.Contracts.Domain.Steuern;
using prireTec.classes.solsaTec.Verkauf;

namespace CYLATRO.Wawi.Verkaufsverwaltung.Core.Contracts.Domain.Auftrag
{
    /// <summary>
    /// The head of a sales order (<see cref="IAuftragModel.Auftrag"/>; in no file, written from its callers): the values of
    /// Verkauf.tAuftrag that the order's callers set and read. Customer and company are changed through the service.
    /// </summary>
    public interface IAuftragKopfModel
    {
        /// <summary>The order's key; new until it is saved.</summary>
        VerkaufAuftragKey AuftragKey { get; }

        /// <summary>The order number (cAuftragsNr); given from the company's number range when the order is first saved.</summary>
        string Auftragsnummer { get; }

        /// <summary>When the order was made (dErstellt).</summary>
        DateTime Auftragsdatum { get; set; }

        /// <summary>When the order was made on the marketplace or in the shop.</summary>
        DateTime? ExternesAuftragsdatum { get; set; }

        /// <summary>The order's number on the marketplace or in the shop (cExterneAuftragsnummer).</summary>
        string ExterneAuftragsnummer { get; set; }

        /// <summary>The customer's own order number (an Amazon business customer's).</summary>
        string Kundenauftragsnummer { get; set; }

        PlattformKey PlattformKey { get; set; }

        SpracheKey SpracheKey { get; set; }

        BenutzerKey BenutzerKey { get; set; }

        ShopKey ShopKey { get; set; }

        /// <summary>The Amazon account the order came from.</summary>
        AmazonUserKey AmazonUserKey { get; set; }

        /// <summary>The currency (cWaehrung).</summary>
        string WaehrungIso { get; set; }

        /// <summary>The currency's factor against the base currency (fFaktor).</summary>
        decimal Faktor { get; set; }

        /// <summary>The buyer's eBay name (cEbayUsername).</summary>
        string EbayUsername { get; set; }

        /// <summary>The shop's payment module (cShopZahlungsmodul).</summary>
        string ShopZahlungsmodul { get; set; }

        ZahlungsartKey ZahlungsartKey { get; set; }

        VersandartKey VersandartKey { get; set; }

        /// <summary>1 where the order ships premium (eBay Plus, Amazon Prime).</summary>
        int PremiumVersand { get; set; }

        /// <summary>The service level Amazon ships the order with.</summary>
        string AmazonServiceLevel { get; set; }

        /// <summary>How far the order is delivered (nKomplettAusgeliefert).</summary>
        KomplettAusgeliefertStatus IstKomplettAusgeliefert { get; set; }

        /// <summary>When the order was delivered outside the Wawi (by the marketplace).</summary>
        DateTime? Auslieferdatum { get; set; }

        /// <summary>How the sale is taxed (nSteuereinstellung).</summary>
        Steuertyp Steuereinstellung { get; set; }

        /// <summary>The selling company's VAT id (cUstId).</summary>
        string UstId { get; set; }

        /// <summary>The customer's VAT id: that of the billing address.</summary>
        string KundeUstId { get; set; }

        /// <summary>Whether the order may only be read (nIstReadOnly).</summary>
        cylatroAuftragBase.ReadOnlyTyp IstReadOnly { get; set; }

        /// <summary>Whether the order's invoice is made outside the Wawi (nIstExterneRechnung).</summary>
        cylatroAuftragBase.ExterneRechnungTyp IstExterneRechnung { get; set; }

        /// <summary>Whether the order is cancelled (nStorno).</summary>
        bool IstStorniert { get; set; }

        /// <summary>The delivery priority (nLieferPrioritaet).</summary>
        int Lieferprioritaet { get; set; }

        /// <summary>Whether the marketplace has not accepted the order yet.</summary>
        bool Pending { get; set; }
    }
}
