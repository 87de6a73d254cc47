/*
 * Translates a point-of-sale order into the import models under Models and creates missing master
 * data along the way. GetCustomerFromCustomerOrder finds or creates the customer record by
 * customer number and links it to the configured shop. The address mappers copy fields one to one,
 * and MapOrderItemsFromPosOrderItems resolves each line's product by SKU and, through
 * GetVariations, its variation values. The remaining lookups turn shipping, payment and language
 * names into database keys with SQL on the injected connection, first against the base table and
 * then against its language table. Instances hold only the connection and shop id, so calls need
 * no fixed order.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using System.Linq;
using CYLATRO.Database;
using CYLATRO.Database.ResultSetReaders;
using prireTec.classes.ConnectorClasses.SaveClasses.Stuff;
using prireTec.classes.solsaTec;
using lanvaFen.Linq;
using Models = melveFen.Classes.Auftragsimport.Models;
using PosOrder = CYLATRO.Wawi.Sync.Core.Services.Pos.Order;

namespace melveFen.Classes.Sync
{
    internal class SyncOrderServiceTools
    {
        /// <summary>
        /// Connection used by every raw SQL lookup in this class; the constructor stores it as
        /// given, with no null check.
        /// </summary>
        private readonly IDbConnection _connection;
        /// <summary>
        /// Shop key used to find or create the customer's shop link in
        /// GetCustomerFromCustomerOrder.
        /// </summary>
        private readonly int _shopId;

        public SyncOrderServiceTools(IDbConnection connection, int shopId)
        {
            _connection = connection;
            _shopId = shopId;
        }

        /// <summary>
        /// Returns the customer model for the order's customer number. When no customer exists, it
        /// first creates a cash-register customer from the billing address, and it then makes sure
        /// a shop link for _shopId exists. Both creations are saved immediately.
        /// </summary>
        internal Models.Customer GetCustomerFromCustomerOrder(PosOrder.OrderEntity order)
        {
            var customer = new Models.Customer();
            cylatroKunde kunde = cylatroKundeList.FindByKundenNr(order.CustomerNumber).FirstOrEmpty();
            // A key of 0 or less means the lookup found no customer, so the returned object is
            // filled from the billing address and saved, and its key is read from kKunde further
            // down.
            if (kunde.kKunde <= 0)
            {
                kunde.cKundenNr = order.CustomerNumber;
                kunde.cAnrede = order.BillingAddress.Salutation;
                kunde.cVorname = order.BillingAddress.FirstName;
                kunde.cName = order.BillingAddress.LastName;
                kunde.cFirma = order.BillingAddress.Company;
                kunde.cStrasse = order.BillingAddress.Street;
                kunde.cPLZ = order.BillingAddress.ZipCode;
                kunde.cOrt = order.BillingAddress.City;
                kunde.cTel = order.BillingAddress.Phone;
                kunde.cFax = order.BillingAddress.Fax;
                kunde.cMail = order.BillingAddress.EMail;
                kunde.cTitel = order.BillingAddress.Title;
                kunde.cAdressZusatz = order.BillingAddress.AddressAddition;
                kunde.cMobil = order.BillingAddress.Mobile;
                kunde.cBundesland = order.BillingAddress.State;
                kunde.cHerkunft = "Kasse";
                kunde.cZusatz = order.BillingAddress.ExtraAddressLine;
                // New customers get the key of the first customer group flagged as standard.
                kunde.kKundenGruppe = cylatroKundengruppeList.FindByStandard(true).FirstOrEmpty().kKundenGruppe;
                kunde.dErstellt = DateTime.Now;
                // The language comes from the order's ISO code rather than from any default.
                kunde.kSprache = cylatroSpracheusedList.FindByISO(order.LanguageIso).FirstOrEmpty().kSprache;
                kunde.IstKassenkunde = true;
                kunde.Save();
            }

            customer.CustomerNumber = kunde.cKundenNr;
            customer.Salutation = kunde.cAnrede;
            customer.FirstName = kunde.cVorname;
            customer.LastName = kunde.cName;
            customer.Company = kunde.cFirma;
            customer.Street = kunde.cStrasse;
            customer.ZipCode = kunde.cPLZ;
            customer.City = kunde.cOrt;
            customer.Phone = kunde.cTel;
            customer.Fax = kunde.cFax;
            customer.EMail = kunde.cMail;
            customer.Discount = (decimal)kunde.fRabatt;
            customer.VatNumber = kunde.cUSTID;
            customer.Title = kunde.cTitel;
            customer.ExtraAddressLine = kunde.cAdressZusatz;
            customer.WebsiteUrl = kunde.cWWW;
            customer.Mobile = kunde.cMobil;
            customer.State = kunde.cBundesland;
            customer.Origin = kunde.cHerkunft;
            customer.DeliveryInstruction = kunde.cZusatz;
            // The country stored on the customer wins, and the order's billing country is used
            // only when that ISO code is null or empty; the creation branch above never sets a
            // country.
            customer.CountryIso = !string.IsNullOrEmpty(kunde.Land.cISO) ? kunde.Land.cISO : order.BillingAddress.CountryIso;
            // An existing customer without a group (key 0 or less) gets the standard group in the
            // model only, and the stored record stays unchanged.
            customer.CustomerGroupId = kunde.kKundenGruppe <= 0
                ? cylatroKundengruppeList.FindByStandard(true).FirstOrEmpty().kKundenGruppe
                : kunde.kKundenGruppe;
            // The birthday is kept as text on the record; TryParse uses the current culture, so
            // null, empty or unparseable text such as "unknown" gives a null birthday.
            customer.Birthday = DateTime.TryParse(kunde.cGeburtstag, out DateTime birthday) ? birthday : (DateTime?)null;
            customer.CreationDate = kunde.dErstellt;
            customer.CustomerCategoryId = kunde.kKundenKategorie;
            customer.LanguageId = kunde.Sprache.kSprache;
            // Active is set unconditionally, while Barrier carries the record's blocked flag.
            customer.Active = true;
            customer.Barrier = kunde.IstGesperrt;
            customer.CashCustomer = kunde.IstKassenkunde;
            customer.Newsletter = kunde.IstNewsletterAktiv;
            customer.Id = kunde.kKunde;

            // Picks the customer's link for _shopId among all its shop links; a kKunde of 0 or
            // less on the result means no link exists for this shop.
            cylatroInetkundeshop kundeShop = cylatroInetkundeshopList.FindByKunde(kunde.kKunde).FirstOrEmpty(k => k.kShop == _shopId);
            if (kundeShop.kKunde <= 0)
            {
                int inetKundeId = 0;
                // The stored procedure hands the new tInetKunde key back through the ref argument,
                // which starts at 0.
                StoredProcedures.spGetAndUpdatePK("tInetKunde", ref inetKundeId, null);
                kundeShop.kInetKunde = inetKundeId;
                kundeShop.kKunde = kunde.kKunde;
                kundeShop.kShop = _shopId;
                kundeShop.kKundenGruppe = kunde.kKundenGruppe;
                // Stored as a short date string, so its format follows the current culture.
                kundeShop.dKundeSeit = kunde.dErstellt.ToShortDateString();
                kundeShop.cShopKundenNr = kunde.cKundenNr;
                kundeShop.IstRegistriert = true;
                kundeShop.Save();
            }

            return customer;
        }

        /// <summary>
        /// Plain field-by-field copy in which Postcode feeds PostId, separately from ZipCode.
        /// </summary>
        internal Models.CustomerOrderShippingAddress MapShippingAddressFromPosOrderShippingAddress(PosOrder.CustomerOrderShippingAddress shippingAddress)
        {
            return new Models.CustomerOrderShippingAddress
            {
                FirstName = shippingAddress.FirstName,
                LastName = shippingAddress.LastName,
                Company = shippingAddress.Company,
                Street = shippingAddress.Street,
                ZipCode = shippingAddress.ZipCode,
                City = shippingAddress.City,
                Phone = shippingAddress.Phone,
                Fax = shippingAddress.Fax,
                EMail = shippingAddress.EMail,
                Salutation = shippingAddress.Salutation,
                ExtraAddressLine = shippingAddress.ExtraAddressLine,
                Mobile = shippingAddress.Mobile,
                Title = shippingAddress.Title,
                DeliveryInstruction = shippingAddress.DeliveryInstruction,
                State = shippingAddress.State,
                CountryIso = shippingAddress.CountryIso,
                PostId = shippingAddress.Postcode
            };
        }

        /// <summary>
        /// Same copy as the shipping mapper, plus AddressAddition into Additive and ToTheAttention
        /// into ToAttention; the shipping-only DeliveryInstruction is not carried over.
        /// </summary>
        internal Models.CustomerOrderBillingAddress MapBillingAddressFromPosOrderBillingAddress(PosOrder.CustomerOrderBillingAddress billingAddress)
        {
            return new Models.CustomerOrderBillingAddress
            {
                FirstName = billingAddress.FirstName,
                LastName = billingAddress.LastName,
                Company = billingAddress.Company,
                Street = billingAddress.Street,
                ZipCode = billingAddress.ZipCode,
                City = billingAddress.City,
                Phone = billingAddress.Phone,
                Fax = billingAddress.Fax,
                EMail = billingAddress.EMail,
                Salutation = billingAddress.Salutation,
                ExtraAddressLine = billingAddress.ExtraAddressLine,
                Mobile = billingAddress.Mobile,
                Title = billingAddress.Title,
                State = billingAddress.State,
                CountryIso = billingAddress.CountryIso,
                Additive = billingAddress.AddressAddition,
                PostId = billingAddress.Postcode,
                ToAttention = billingAddress.ToTheAttention
            };
        }

        /// <summary>
        /// Builds one model line per POS line, in input order; an empty list gives an empty result.
        /// </summary>
        internal List<Models.CustomerOrderItem> MapOrderItemsFromPosOrderItems(List<PosOrder.CustomerOrderItem> orderItems)
        {
            var items = new List<Models.CustomerOrderItem>();
            foreach (PosOrder.CustomerOrderItem orderItem in orderItems)
            {
                var item = new Models.CustomerOrderItem();
                // Return lines (IsReturn above 0) get product 0, and other lines get the article
                // found by SKU. The chained assignment also writes this id back into the caller's
                // orderItem, and the variation lookup below reads it from there.
                item.ProductId = orderItem.ProductId = orderItem.IsReturn <= 0
                    ? jallaZaList.FindByArtNr(orderItem.Sku).FirstOrEmpty().kArtikel
                    : 0;
                item.PriceGross = orderItem.PriceGross;
                item.Vat = orderItem.Vat;
                item.Quantity = orderItem.Quantity;
                // Name and DefaultName both start as the POS line name.
                item.DefaultName = item.Name = orderItem.Name;
                item.Price = orderItem.Price;
                item.Sku = orderItem.Sku;
                item.Unit = orderItem.Unit;
                // Return lines get the enum's default position type instead of the POS one.
                item.PositionType = orderItem.IsReturn <= 0 ? orderItem.PositionType : default(cylatroBestellposBase.Positionstypen);
                item.Discount = orderItem.Discount;
                item.PurchasePriceNet = orderItem.PurchasePriceNet;
                item.Note = orderItem.Note;
                item.ItemVariations = GetVariations(orderItem.ProductId, orderItem.ItemVariations);
                // Each line starts with an empty goods-issue list.
                item.GoodsIssues = new List<Models.CustomerOrderGoodsIssue>();
                items.Add(item);
            }
            return items;
        }

        /// <summary>
        /// Resolves requested variation names to the product's property values in the standard
        /// language. A null or empty input skips the query and gives an empty list. Names that
        /// match no row are dropped, so the result can be shorter than the input.
        /// </summary>
        private List<Models.CustomerOrderItemVariation> GetVariations(int productId, List<PosOrder.CustomerOrderItemVariation> itemVariations)
        {
            var variations = new List<Models.CustomerOrderItemVariation>();
            if (itemVariations != null && itemVariations.Any())
            {
                // Loads each property/value pair of the product's property combination, with names
                // in the language flagged nStandard = 1; a product without a combination yields no
                // rows, so nothing matches.
                IList<Variation> productVariations = DbConnectionExtensionsType.Query<Variation>(_connection, @"SELECT
	tArtikel.kArtikel AS kProduct,
    teigenschaftwert.kEigenschaft,
	tEigenschaftWertSprache.cName AS cVariantName,
	teigenschaftwert.kEigenschaftWert,
	tArtikel.cArtNr,
	tEigenschaftSprache.cName AS cEigenschaftName,	
	tEigenschaftWertSprache.cName AS cEigenschaftWertName,
	teigenschaftwert.fAufpreis	
FROM dbo.tArtikel
JOIN dbo.tSpracheUsed ON tSpracheUsed.nStandard = 1
JOIN dbo.tEigenschaftKombiWert ON tArtikel.kEigenschaftKombi = tEigenschaftKombiWert.kEigenschaftKombi
JOIN dbo.teigenschaftwert ON tEigenschaftKombiWert.kEigenschaftWert = teigenschaftwert.kEigenschaftWert
JOIN dbo.tEigenschaftSprache ON tEigenschaftSprache.kEigenschaft = tEigenschaftKombiWert.kEigenschaft
	AND tEigenschaftSprache.kSprache = tSpracheUsed.kSprache
JOIN dbo.tEigenschaftWertSprache ON teigenschaftwert.kEigenschaftWert = tEigenschaftWertSprache.kEigenschaftWert
	AND tEigenschaftWertSprache.kSprache = tSpracheUsed.kSprache
WHERE tArtikel.kArtikel = @ProductId",
                    default(MissingPropertiesAction),
                    default(MultipleResultSetsOption),
                    new IDbDataParameter[] { new SqlParameter("@ProductId", productId) });

                foreach (PosOrder.CustomerOrderItemVariation itemVariation in itemVariations)
                {
                    // Matching ignores case; for example, a requested "RED" matches a row named
                    // "Red", and the first matching row wins when several share a name.
                    Variation variation = productVariations.FirstOrDefault(item =>
                        item.VariantName.Equals(itemVariation.Variation, StringComparison.InvariantCultureIgnoreCase)
                        || item.EigenschaftWertName.Equals(itemVariation.Variation, StringComparison.InvariantCultureIgnoreCase));
                    if (variation != null)
                    {
                        variations.Add(new Models.CustomerOrderItemVariation
                        {
                            Sku = variation.ArtNr,
                            ProductVariationId = variation.EigenschaftId,
                            ProductVariationName = variation.EigenschaftName,
                            ProductVariationValueId = variation.EigenschaftWertId,
                            Surcharge = variation.Aufpreis,
                            ValueName = variation.VariantName
                        });
                    }
                }
            }
            return variations;
        }

        /// <summary>
        /// Looks up the shipping method key by exact name in tversandart. When that gives 0 or
        /// less, it tries the translated names in tVersandartSprache and returns whatever that
        /// second query gives.
        /// </summary>
        internal int GetVersandartIdFromShippingName(string shippingName)
        {
            int versandartId = DbConnectionExtensions.ExecuteScalar<int>(_connection, @"
SELECT tversandart.kVersandArt
FROM dbo.tversandart
WHERE tversandart.cName = @ShippingName
", new DbParameter[] { new SqlParameter("ShippingName", shippingName) });
            if (versandartId <= 0)
            {
                versandartId = DbConnectionExtensions.ExecuteScalar<int>(_connection, @"
SELECT tVersandartSprache.kVersandArt AS Value
FROM dbo.tVersandartSprache
WHERE tVersandartSprache.cName = @ShippingName
", new DbParameter[] { new SqlParameter("ShippingName", shippingName) });
            }
            return versandartId;
        }

        /// <summary>
        /// Same two-step lookup as for shipping methods, first by exact name in tZahlungsart and
        /// then by translated name in tZahlungsArtSprache.
        /// </summary>
        private ixdaZa GetZahlungsartIdFromPaymentMethodName(string paymentMethodName)
        {
            int zahlungsartId = DbConnectionExtensions.ExecuteScalar<int>(_connection, @"
SELECT tZahlungsart.kZahlungsart AS Value
FROM dbo.tZahlungsart
WHERE tZahlungsart.cName = @PaymentMethodName
", new DbParameter[] { new SqlParameter("PaymentMethodName", paymentMethodName) });
            if (zahlungsartId <= 0)
            {
                zahlungsartId = DbConnectionExtensions.ExecuteScalar<int>(_connection, @"
SELECT tZahlungsArtSprache.kZahlungsart AS Value
FROM dbo.tZahlungsArtSprache
WHERE tZahlungsArtSprache.cName = @PaymentMethodName
", new DbParameter[] { new SqlParameter("PaymentMethodName", paymentMethodName) });
            }
            // The key is wrapped whatever its value, so callers check kZahlungsart to tell a miss
            // from a hit.
            return new ixdaZa(zahlungsartId);
        }

        /// <summary>
        /// Returns the payment method found for the name. When the found key is 0 or less, it calls
        /// CreateNewZahlungsart instead, so an unknown name leads to a new payment method.
        /// </summary>
        internal ixdaZa GetOrCreateZahlungsart(string paymentMethodName)
        {
            ixdaZa zahlungsart = GetZahlungsartIdFromPaymentMethodName(paymentMethodName);
            if (zahlungsart.kZahlungsart <= 0)
            {
                zahlungsart = new ZahlungsartHelper().CreateNewZahlungsart(paymentMethodName);
            }
            return zahlungsart;
        }

        /// <summary>
        /// The code matches either cISO or cISO2, so both stored code forms resolve to the same
        /// language key.
        /// </summary>
        internal int GetSpracheIdFromLanguageIso(string languageIso)
        {
            return DbConnectionExtensions.ExecuteScalar<int>(_connection, @"
SELECT tSpracheUsed.kSprache AS Value
FROM dbo.tSpracheUsed
WHERE tSpracheUsed.cISO = @LanguageIso OR tSpracheUsed.cISO2 = @LanguageIso
", new DbParameter[] { new SqlParameter("LanguageIso", languageIso) });
        }

        /// <summary>
        /// Row shape for the variation query; each Column attribute names the SQL alias that fills
        /// its property.
        /// </summary>
        private class Variation
        {
            [Column("kProduct")]
            public int ProduktId { get; set; }

            [Column("kEigenschaft")]
            public int EigenschaftId { get; set; }

            [Column("cVariantName")]
            public string VariantName { get; set; }

            [Column("kEigenschaftWert")]
            public int EigenschaftWertId { get; set; }

            [Column("cArtNr")]
            public string ArtNr { get; set; }

            [Column("cEigenschaftName")]
            public string EigenschaftName { get; set; }

            [Column("cEigenschaftWertName")]
            public string EigenschaftWertName { get; set; }

            /// <summary>
            /// The surcharge comes from fAufpreis and is copied into the model's Surcharge.
            /// </summary>
            [Column("fAufpreis")]
            public decimal Aufpreis { get; set; }
        }
    }
}
