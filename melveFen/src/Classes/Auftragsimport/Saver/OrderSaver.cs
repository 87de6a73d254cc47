/*
 * Imports one incoming customer order by turning it into a sales order record and writing it,
 * together with its dependent records, through a set of injected savers. Save runs the customer
 * saver first, because the conversion reads the saved customer's key, number, group and VAT id. It
 * then stores the order and lets the other savers write addresses, items, payment data, payments,
 * bill, delivery note and goods issue against it. Last, it raises notifications for orders and
 * offers. Each saver keeps what it wrote, so Rollback can delete those records again: the
 * dependents first, then the order, and the customer last.
 */
using melveFen.Classes.Auftragsimport.Exceptions;
using melveFen.Classes.Auftragsimport.Interfaces;
using melveFen.Classes.Auftragsimport.Models;
using prireTec;
using prireTec.classes.solsaTec;
using prireTec.classes.solsaTec.Rechnung;
using prireTec.classes.solsaTec.Verkauf;
using prireTec.classes.virtualDBClasses;
using System;
using System.Collections.Generic;
using System.Linq;
using CYLATRO.DMS.Core.Contracts.DMS;
using CYLATRO.Infrastructure.Ioc;
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Data.Contracts.TransferObjects.Verkauf;
using CYLATRO.Wawi.Sales.Types.Shared;
using CYLATRO.Wawi.Verkaufsverwaltung.Core.Contracts.Domain.Steuern;
using cylatroAuftrag = prireTec.classes.solsaTec.Verkauf.cylatroAuftrag;

namespace melveFen.Classes.Auftragsimport.Saver
{
    internal sealed class OrderSaver : IOrderSaver
    {
        /// <summary>
        /// Fallback company, used when the input gives no CompanyId or the lookup finds no company.
        /// </summary>
        private readonly cylatroFirma _company;
        private readonly AuftragsimportRepository _repository;
        private readonly IBillSaver _billSaver;
        private readonly IBillingAddressSaver _billingAddressSaver;
        private readonly ICustomerSaver _customerSaver;
        private readonly IDeliveryNoteSaver _deliveryNoteSaver;
        private readonly IGoodsIssueSaver _goodsIssueSaver;
        private readonly IPaymentInfoSaver _paymentInfoSaver;
        private readonly IOrderItemsSaver _orderItemsSaver;
        private readonly IOrderPaymentsSaver _orderPaymentsSaver;
        private readonly IShippingAddressSaver _shippingAddressSaver;
        /// <summary>
        /// When true, the order's complete-delivery status starts as Unknown, otherwise as Offen.
        /// </summary>
        private readonly bool _updateStock;
        /// <summary>
        /// Holds the order written by the most recent Save, and Rollback deletes only this one. A
        /// second Save before Rollback replaces it, so the first order can no longer be rolled back
        /// here.
        /// </summary>
        private cylatroAuftrag _order;

        public OrderSaver(AuftragsimportRepository repository, IBillSaver billSaver, IOrderItemsSaver orderItemsSaver, IPaymentInfoSaver paymentInfoSaver, IOrderPaymentsSaver orderPaymentsSaver, IBillingAddressSaver billingAddressSaver, IShippingAddressSaver shippingAddressSaver, ICustomerSaver customerSaver, IDeliveryNoteSaver deliveryNoteSaver, IGoodsIssueSaver goodsIssueSaver, cylatroFirma company, bool updateStock)
        {
            _billSaver = billSaver;
            _orderItemsSaver = orderItemsSaver;
            _paymentInfoSaver = paymentInfoSaver;
            _orderPaymentsSaver = orderPaymentsSaver;
            _customerSaver = customerSaver;
            _billingAddressSaver = billingAddressSaver;
            _shippingAddressSaver = shippingAddressSaver;
            _deliveryNoteSaver = deliveryNoteSaver;
            _goodsIssueSaver = goodsIssueSaver;
            _company = company;
            _updateStock = updateStock;
            _repository = repository;
        }

        public cylatroAuftrag Order => _order;
        public cylatroRechnung Bill => _billSaver.Bill;
        public cylatroLieferschein DeliveryNote => _deliveryNoteSaver.DeliveryNote;

        public void Save(CustomerOrder order)
        {
            // The customer must be saved before conversion, since ConvertToOrder copies the
            // customer's key, number, group and VAT id into the order.
            PreSave(order);

            _order = ConvertToOrder(order);
            _repository.SaveOrder(new List<cylatroAuftrag> { _order });
            // An input OrderId above zero marks an existing order, and the address savers receive
            // this flag. All dependent records are written only after the order itself is stored.
            PostSave(order, order.OrderId > 0);

            // Only orders and offers raise a notification and a document event; any other type is
            // saved without either.
            switch (_order.Auftragstyp)
            {
                case Auftragstyp.Auftrag:
                    cyteVo.cyteVo.NotifyReceiver(new DispatchableAuftrag(_order.kAuftrag), 1, cyteVo.NotifyArguments.Insert);

                    var dmsOrers = DiContainer.Instance.GetInstance<IDMSEventPublisher>();
                    dmsOrers.PublishSalesOrderFireAndForget(new VerkaufAuftragKey(_order.kAuftrag), "NEW_DOCUMENT", DateTime.Now);

                    break;
                case Auftragstyp.Angebot:
                    cyteVo.cyteVo.NotifyReceiver(new DispatchableAngebot(_order.kAuftrag), 1, cyteVo.NotifyArguments.Insert);

                    var dms = DiContainer.Instance.GetInstance<IDMSEventPublisher>();
                    dms.PublishOfferFireAndForget(new VerkaufAuftragKey(_order.kAuftrag), "NEW_DOCUMENT", DateTime.Now);
                    break;
            }
        }

        /// <summary>
        /// Undoes the writes in the reverse order of Save, so dependents are removed before the
        /// order they point to, and the customer is removed last. Errors while deleting the order
        /// are swallowed, so the customer rollback still runs.
        /// </summary>
        public void Rollback(string reason)
        {
            PreRollback();
            try
            {
                if (_order != null)
                {
                    _repository.DeleteOrder(new List<cylatroAuftrag> { _order }, reason);
                    _order = null;
                }
            }
            catch (Exception) { }

            PostRollback();
        }

        internal cylatroAuftrag ConvertToOrder(CustomerOrder inputOrder)
        {
            // An unknown currency ISO code aborts the conversion with an exception. At that point
            // the customer has already been saved, so the caller has to roll back.
            cylatroWaehrung currency = _repository.FindCurrencyByIso(iso: inputOrder.CurrencyIso);

            if (currency == null)
            {
                throw new CurrencyNotFoundException(inputOrder.CurrencyIso);
            }

            // A positive CompanyId is looked up in the database. If no id is given, or the lookup
            // finds nothing, the empty placeholder is not FilledFromDB, and the injected _company
            // replaces it when one exists. Example: CompanyId 0 with _company set uses _company,
            // while CompanyId 7 found in the database uses that record even if _company is set.
            cylatroFirma company = new cylatroFirma();

            if (inputOrder.CompanyId > 0)
            {
                company = _repository.FindCompanyById(inputOrder.CompanyId) ?? new cylatroFirma();
            }

            if (!company.FilledFromDB && _company != null)
            {
                company = _company;
            }

            int customerNumber = _customerSaver.Customer.kKunde;
            // A missing shipping country falls back to the company's country. The result feeds
            // both tax determination and cVersandlandISO.
            string ShippingCountryIso = string.IsNullOrWhiteSpace(inputOrder.ShippingCountryIso)
                ? company.cLandISO
                : inputOrder.ShippingCountryIso;

            // The same special-treatment value goes into tax determination and is also stored on
            // the order.
            var sonder = inputOrder.IsReverseCharge
                ? Steuersonderbehandlung.ReverseCharge
                : Steuersonderbehandlung.Keine;

            // Input tax ids take precedence over the customer's stored VAT id. The
            // delivery-address tax id is also taken from the billing address.
            var parameter = new SteuerermittlungParameter
            {
                FirmaKey = new FirmaKey(company.kFirma),
                VersandlandIso = ShippingCountryIso,
                Steuerbezug = TaxReference.ShoppingCart,

                RechnungsadresseUstId = string.IsNullOrWhiteSpace(inputOrder.BillingAddress.TaxId)
                    ? _customerSaver.Customer.cUSTID
                    : inputOrder.BillingAddress.TaxId,
                RechnungsadresseLandIso = inputOrder.BillingAddress.CountryIso,
                RechnungsadresseBundeslandKuerzel = inputOrder.BillingAddress.State,

                LieferadresseUstId = string.IsNullOrWhiteSpace(inputOrder.BillingAddress.TaxId)
                    ? _customerSaver.Customer.cUSTID
                    : inputOrder.BillingAddress.TaxId,
                LieferadresseLandIso = inputOrder.ShippingAddress.CountryIso,
                LieferadresseBundeslandKuerzel = inputOrder.ShippingAddress.State,

                Steuersonderbehandlung = sonder
            };

            // Only the resulting Steuertyp is kept from the determination, stored as
            // nSteuereinstellung.
            var taxDetermination =
                this.GetDependencyResolver().GetInstance<ISteuerermittlungService>()
                    .CreateSteuerermittlung(parameter);

            // Zero or empty inputs pick defaults: UserId 0 means the logged-in user, an empty
            // order number draws the next number for the company, no creation date means now, and
            // Factor 0 means the currency's own factor. FilledFromDB follows OrderId > 0, matching
            // the flag passed to PostSave.
            cylatroAuftrag order = new cylatroAuftrag
            {
                kAuftrag = inputOrder.OrderId,
                kBenutzer = inputOrder.UserId == 0 ? BenutzerManager.Current.kAngemeldeterBenutzer : inputOrder.UserId,
                cAuftragsNr = string.IsNullOrEmpty(inputOrder.OrderNumber)
                    ? _repository.GetOrdernumber(company.kFirma)
                    : inputOrder.OrderNumber,
                dErstellt = inputOrder.CreationDate ?? DateTime.Now,
                kVersandArt = inputOrder.DeliveryId,
                cWaehrung = currency.cEAMapping,
                fFaktor = inputOrder.Factor == 0 ? (decimal)currency.fFaktor : inputOrder.Factor,
                kFirma = company.kFirma,
                kSprache = inputOrder.LanguageId,
                cExterneAuftragsnummer = inputOrder.ExternalOrderNumber,
                kZahlungsart = inputOrder.PaymentModuleId,
                KomplettAusgeliefertStatus = _updateStock ? KomplettAusgeliefertStatus.Unknown : KomplettAusgeliefertStatus.Offen,
                kKunde = customerNumber,
                cKundenNr = _customerSaver.Customer.cKundenNr,
                kKundenGruppe = _customerSaver.Customer.kKundenGruppe,
                kShop = inputOrder.ShopId,
                kPlattform = (int)inputOrder.Plattform,
                cEbayUsername = null,
                nHatUpload = false,
                cOutboundId = null,
                nZahlungszielTage = (int)inputOrder.Payment,
                Auftragstyp = inputOrder.Typ,
                kShopauftrag = 0,
                nSteuereinstellung = (int)taxDetermination.Steuertyp,
                Steuersonderbehandlung = sonder,
                fSkonto = 0,
                cVersandlandISO = ShippingCountryIso,
                nIstReadOnly = inputOrder.IsReadOnly,
                nIstExterneRechnung = inputOrder.IsExternalInvoice,
                nInet = false,
                nLieferPrioritaet = inputOrder.Priority,
                FilledFromDB = inputOrder.OrderId > 0,
                cUstId = company.cUSTID
            };

            // The single-letter codes map to no, short or long description; any other value, null
            // included, falls back to no description.
            switch (inputOrder.DescriptionType)
            {
                case "N":
                    order.Artikelbeschreibungstyp = Artikelbeschreibungstyp.Kein;
                    break;
                case "K":
                    order.Artikelbeschreibungstyp = Artikelbeschreibungstyp.Kurz;
                    break;
                case "L":
                    order.Artikelbeschreibungstyp = Artikelbeschreibungstyp.Lang;
                    break;
                default:
                    order.Artikelbeschreibungstyp = Artikelbeschreibungstyp.Kein;
                    break;
            }

            // When no ship-from currency is given, the currency of the company's country is used.
            string ShipFromCountryCurrency = inputOrder.ShipFromCountryCurrency;

            if (string.IsNullOrWhiteSpace(ShipFromCountryCurrency)) {
                ShipFromCountryCurrency = (this as ISaver).GetCountry(company.cLandISO, _repository).cWaehrung;
            }

            order.cVersandlandWaehrung = ShipFromCountryCurrency;

            // An explicit factor is used as given. Otherwise the ship-from currency must be found,
            // or ShippingCountryCurrencyNotFoundException stops the import.
            if (inputOrder.ShipFromCurrencyFactor.HasValue)
            {
                order.fVersandlandWaehrungFaktor = (decimal)inputOrder.ShipFromCurrencyFactor;
            }
            else
            {
                var shippingFromCurrency = _repository.FindCurrencyByIso(ShipFromCountryCurrency);

                if (shippingFromCurrency == null)
                {
                    throw new ShippingCountryCurrencyNotFoundException(ShipFromCountryCurrency);
                }

                order.fVersandlandWaehrungFaktor = (decimal)(shippingFromCurrency != null ? shippingFromCurrency.fFaktor : 1);
            }

            // The print text comes from the stored text of type "B", and is empty when none is
            // found or its text is null.
            order.Auftragtext.cDrucktext = _repository.FindTextByType("B")?.cText ?? string.Empty;
            order.Auftragtext.cHinweis = inputOrder.Comment;
            order.Auftragtext.cAnmerkung = inputOrder.Note;

            // The expected delivery date is assigned only when one is supplied; otherwise the
            // order keeps its own default.
            if (inputOrder.DeliveryDate != null)
            {
                order.dVoraussichtlichesLieferdatum = (DateTime)inputOrder.DeliveryDate;
            }

            return order;
        }

        private void PreSave(CustomerOrder order)
        {
            _customerSaver.Save(order.Customer, order.PaymentInfo);
        }

        /// <summary>
        /// The order of calls matters. The delivery note needs the item translation table built by
        /// the items saver, and the goods issue needs both that table and the delivery note items.
        /// UpdateEckdaten runs once after the payments and again after the bill, delivery note and
        /// goods issue are written.
        /// </summary>
        private void PostSave(CustomerOrder order, bool filledFromDb)
        {
            _billingAddressSaver.Save(order.BillingAddress, _customerSaver.Customer, _order, filledFromDb);
            _shippingAddressSaver.Save(order.ShippingAddress, _customerSaver.Customer, _order, filledFromDb);
            _orderItemsSaver.Save(order.OrderItems, _order);
            _paymentInfoSaver.Save(order.PaymentInfo, _order);
            _orderPaymentsSaver.Save(order.Payments, _order.kAuftrag);
            _repository.UpdateEckdaten(Order.kAuftrag);
            _billSaver.Save(_order, order.BillNumber);
            _deliveryNoteSaver.Save(_order, _orderItemsSaver.ItemTranslationTable);
            _goodsIssueSaver.Save(_orderItemsSaver.ItemTranslationTable, _deliveryNoteSaver.DeliveryNoteItems.ToList());
            _repository.UpdateEckdaten(Order.kAuftrag);
        }

        private void PreRollback()
        {
            // The null-conditional calls let the rollback continue past any saver that is null.
            // The goods issue is undone first and the billing address last.
            _goodsIssueSaver?.Rollback();
            _deliveryNoteSaver?.Rollback();
            _billSaver?.Rollback();
            _paymentInfoSaver?.Rollback();
            _orderPaymentsSaver?.Rollback();
            _orderItemsSaver?.Rollback();
            _shippingAddressSaver?.Rollback();
            _billingAddressSaver?.Rollback();
        }

        private void PostRollback()
        {
            // The customer is rolled back last because it was the first record written, in
            // PreSave.
            _customerSaver?.Rollback();
        }
    }
}
