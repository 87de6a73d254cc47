/*
 * Turns one input shipping address into an order address record of type Lieferadresse, saves it
 * through the repository and keeps the saved record so that Rollback can delete it later.
 * OrderSaver calls Save after the order is stored and after the billing address, and passes true
 * for filledFromDb when the input OrderId is above zero.
 */
using melveFen.Classes.Auftragsimport.Interfaces;
using melveFen.Classes.Auftragsimport.Models;
using prireTec.classes.solsaTec;
using prireTec.classes.solsaTec.Verkauf;
using System;
using System.Collections.Generic;
using CYLATRO.Wawi.Editors.Core.Contracts.TransferObjects;

namespace melveFen.Classes.Auftragsimport.Saver
{
    /// <summary>
    /// Stores the shipping address of one order, using the country looked up from its ISO code.
    /// </summary>
    internal sealed class ShippingAddressSaver : IShippingAddressSaver
    {
        private readonly AuftragsimportRepository _repository;
        /// <summary>
        /// Set by Save and cleared only after a successful delete in Rollback; while it is null,
        /// Rollback does nothing, so a second call is harmless.
        /// </summary>
        private cylatroAuftragadresse _shippingAddress;

        public ShippingAddressSaver(AuftragsimportRepository repository)
        {
            _repository = repository;
        }

        public cylatroAuftragadresse ShippingAddress => _shippingAddress;

        /// <summary>
        /// The order must already be saved, because the address copies order.kAuftrag; filledFromDb
        /// only sets the record's FilledFromDB flag.
        /// </summary>
        public void Save(CustomerOrderShippingAddress inputShippingAddress, cylatroKunde customer, cylatroAuftrag order, bool filledFromDb = false)
        {
            _shippingAddress = ConvertToShippingaddress(inputShippingAddress, customer, order, filledFromDb);
            _repository.SaveShippingAddress(new List<cylatroAuftragadresse> { _shippingAddress });
        }

        /// <summary>
        /// Errors are swallowed so that the caller's rollback can continue with the other parts.
        /// </summary>
        public void Rollback()
        {
            try
            {
                if (ShippingAddress != null)
                {
                    _repository.DeleteShippingAddress(new List<cylatroAuftragadresse> { _shippingAddress });
                    // If the delete throws, this line is skipped and the field keeps the address,
                    // so a later Rollback would try again.
                    _shippingAddress = null;
                }
            }
            catch (Exception) { }
        }

        private cylatroAuftragadresse ConvertToShippingaddress(CustomerOrderShippingAddress inputShippingAddress, cylatroKunde customer, cylatroAuftrag order, bool filledFromDb = false)
        {
            // The stored ISO code and country name come from the looked-up country, not from the
            // raw input.
            var country = (this as ISaver).GetCountry(inputShippingAddress.CountryIso, _repository);

            // A null customer gives kKunde 0. cPostID takes the input PostId when it is non-empty,
            // otherwise the customer's cPostID, otherwise an empty string; for example, an empty
            // PostId with no customer stores "".
            var orderShippingAddress = new cylatroAuftragadresse
            {
                kAuftrag = order.kAuftrag,
                Adresstyp = AdressTyp.Lieferadresse,
                cFirma = inputShippingAddress.Company,
                cAnrede = inputShippingAddress.Salutation,
                cTitel = inputShippingAddress.Title,
                cVorname = inputShippingAddress.FirstName,
                cName = inputShippingAddress.LastName,
                cStrasse = inputShippingAddress.Street,
                cPLZ = inputShippingAddress.ZipCode,
                cOrt = inputShippingAddress.City,
                cTel = inputShippingAddress.Phone,
                cZusatz = inputShippingAddress.DeliveryInstruction,
                cAdressZusatz = inputShippingAddress.ExtraAddressLine,
                cMobil = inputShippingAddress.Mobile,
                cMail = inputShippingAddress.EMail,
                cFax = inputShippingAddress.Fax,
                cBundesland = inputShippingAddress.State,
                cISO = country.cISO,
                kKunde = customer?.kKunde ?? 0,
                cLand = country.cName,
                cPostID = !string.IsNullOrEmpty(inputShippingAddress.PostId)
                    ? inputShippingAddress.PostId
                    : customer?.cPostID ?? string.Empty,
                FilledFromDB = filledFromDb
            };

            // The record is returned unsaved; Save stores it and keeps the reference.
            return orderShippingAddress;
        }
    }
}
