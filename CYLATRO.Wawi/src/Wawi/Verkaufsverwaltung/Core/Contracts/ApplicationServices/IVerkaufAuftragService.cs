using System.Collections.Generic;
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Data.Contracts.TransferObjects.Verkauf;
using CYLATRO.Database;
using CYLATRO.Wawi.Editors.Core.Contracts.TransferObjects;
using CYLATRO.Wawi.Verkaufsverwaltung.Core.Contracts.Domain.Auftrag;
using CYLATRO.Wawi.Verkaufsverwaltung.Core.Contracts.Domain.Steuern;
using CYLATRO.Wawi.Verkaufsverwaltung.Core.Contracts.TransferObjects.Result;

namespace CYLATRO.Wawi.Verkaufsverwaltung.Core.Contracts.ApplicationServices
{
    /// <summary>
    /// The sales orders of the sales core: made, loaded, changed and saved as <see cref="IAuftragModel"/> (the order
    /// members are in no file; written from their callers, the marketplaces' order creation and cancellation).
    /// </summary>
    public interface IVerkaufAuftragService
    {
        /// <summary>
        /// The companies whose orders delivered to other EU member states last calendar year add up to more than the
        /// EU delivery threshold (10,000 EUR net), each with the EU countries it delivered to.
        /// </summary>
        IList<EuLieferschwelleFirma> GetEuLieferschwellenZuPruefendeFirmen();

        /// <summary>A new, unsaved order of the kind, made today by the logged-in user.</summary>
        IAuftragModel CreateModel(Auftragstyp auftragstyp);

        /// <summary>The saved order with its addresses, texts, payment data and positions; none where there is no such order.</summary>
        IAuftragModel Load(VerkaufAuftragKey auftragKey, IDatabaseConnection connection = null);

        /// <summary>Saves the order (a new one under the company's next order number) and gives its key.</summary>
        VerkaufAuftragKey Save(IAuftragModel auftrag, bool notifyWorkflows);

        /// <summary>Saves the order as <see cref="Save(IAuftragModel, bool)"/> and hands back the order as saved.</summary>
        VerkaufAuftragKey Save(ref IAuftragModel auftrag, bool notifyWorkflows);

        /// <summary>Saves the order with the options (none: the workflows are told, shop and shipping boxes updated).</summary>
        VerkaufAuftragKey Save(IAuftragModel auftrag, AuftragSaveOptions options = null);

        /// <summary>
        /// Sets the order's customer; the customer's billing address becomes the order's billing and/or delivery address,
        /// and its payment days the order's, where asked; an eBay name given becomes the order's.
        /// </summary>
        void ChangeKunde(IAuftragModel auftrag, KundeKey kundeKey, string kundennummer, KundenGruppeKey kundenGruppeKey,
            bool rechnungsadresseUebernehmen = false, bool lieferadresseUebernehmen = false, bool zahlungszielUebernehmen = false,
            string ebayUsername = null);

        /// <summary>Sets the billing address and determines the positions' taxes again as asked.</summary>
        void ChangeRechnungsadresse(IAuftragModel auftrag, IAdressfelder adresse, SteuernNeuBerechnenType steuernNeuBerechnen);

        /// <summary>Sets the delivery address (and so the country shipped to) and determines the positions' taxes again as asked.</summary>
        void ChangeLieferadresse(IAuftragModel auftrag, IAdressfelder adresse, SteuernNeuBerechnenType steuernNeuBerechnen);

        /// <summary>
        /// Sets the selling company and the country shipped to, with that country's currency, and determines the positions'
        /// taxes again as asked; throws <see cref="Exceptions.WaehrungMissingException"/> where the country has no currency.
        /// </summary>
        void ChangeFirma(IAuftragModel auftrag, FirmaKey firmaKey, string versandlandIso, SteuernNeuBerechnenType steuernNeuBerechnen);

        /// <summary>Sets the selling company with its VAT id, leaving the rest of the order as it is.</summary>
        void SetFirmaKeys(IAuftragModel auftrag, FirmaKey firmaKey);

        /// <summary>Sets the special tax treatment and the address that decides, and determines the positions' taxes again as asked.</summary>
        void ChangeSteuereinstellungen(IAuftragModel auftrag, Steuersonderbehandlung steuersonderbehandlung,
            CYLATRO.Wawi.Sales.Types.Shared.TaxReference steuerbezug, SteuernNeuBerechnenType steuernNeuBerechnen);

        /// <summary>The shipping method with its name in the language (none where there is no such method).</summary>
        IVersandartModel GetVersandart(VersandartKey versandartKey, SpracheKey spracheKey);

        /// <summary>Adds a position without an article of the kind, with the taxes given or determined for it.</summary>
        IPositionAddResult AddPosition(IAuftragModel auftrag, Positionstyp positionstyp, string bezeichnung = null,
            ISteuerermittlungResult steuerdaten = null, ISteuerermittlung steuerermittlung = null);

        /// <summary>
        /// Adds a position of the article, with its number, name in the order's language, unit, sales and purchase price
        /// and the taxes given or determined for it; under the head of a bill of materials where one is given.
        /// </summary>
        IPositionAddResult AddPosition(IAuftragModel auftrag, CreatePositionDto position, string bezeichnung = null,
            IAuftragPositionModel stuecklistenvater = null, ISteuerermittlungResult steuerdaten = null, ISteuerermittlung steuerermittlung = null);

        /// <summary>Adds the shipping position of the shipping method, with its name and the taxes of the method.</summary>
        IPositionAddResult AddPosition(IAuftragModel auftrag, IVersandartModel versandart, ISteuerermittlungResult steuerdaten = null,
            ISteuerermittlung steuerermittlung = null);

        /// <summary>
        /// Adds the components of the article's bill of materials under the position (each at the position's quantity
        /// times its count); the position becomes the head of the bill of materials. None where the article has none.
        /// </summary>
        IList<IPositionAddResult> AddStuecklistenKinder(IAuftragModel auftrag, IAuftragPositionModel position);
    }
}
