/*
 * Serves an order import as its data-access layer over one IDbConnection. It looks up countries,
 * languages, payment and shipping methods, options, products, customers, orders and related rows,
 * and it writes or deletes such rows in lists. Five reference tables load whole on first use
 * through Lazy fields made in the constructor. Most other lookups check a per-instance dictionary
 * first and, on a miss, run a single-row parameterised query, caching the row when its key is
 * positive. Save methods split lists by FilledFromDB into updates and inserts, and several refresh
 * the matching dictionary. Neither the dictionaries nor the Lazy fields (mode None) synchronise
 * access, so one instance should be used from a single thread.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Threading;
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Data.Contracts.TransferObjects.Verkauf;
using melveFen.Classes.solsaTecEx;
using prireTec;
using prireTec.classes;
using prireTec.classes.solsaTec;
using prireTec.classes.solsaTec.Kunde;
using prireTec.classes.solsaTec.Rechnung;
using prireTec.classes.solsaTec.Verkauf;
using CYLATRO.Database;
using CYLATRO.Database.Entities.Dbo;
using CYLATRO.Database.ResultSetReaders;
using CYLATRO.Infrastructure.Ioc;
using CYLATRO.Wawi.Verkaufsverwaltung.Core.Contracts.ApplicationServices;
using CYLATRO.Wawi.Verkaufsverwaltung.Core.Contracts.Domain.Zahlungen;
using CYLATRO.Entities;
using CYLATRO.Entities.TableTypes.Kunde;
using CYLATRO.Entities.TableTypes.Verkauf;

namespace melveFen.Classes.Auftragsimport
{
    /// <summary>
    /// The dictionaries live as long as the instance and nothing expires them apart from the Clear
    /// and Remove calls in some delete methods. A row changed in the database by other code after
    /// it was cached is therefore still returned in its cached form.
    /// </summary>
    public sealed class AuftragsimportRepository : IDisposable
    {
        #region Constructors

        /// <summary>
        /// Builds the connection by invoking the factory delegate and passes true for
        /// disposeConnection, so Dispose on this instance also disposes that connection.
        /// </summary>
        public AuftragsimportRepository(DbConnectionFactory factory) : this(factory.Invoke(), true) { }

        /// <summary>
        /// disposeConnection tells Dispose whether this instance owns dbConnection. Pass false when
        /// the caller goes on using the connection or disposes it itself.
        /// </summary>
        public AuftragsimportRepository(IDbConnection dbConnection, bool disposeConnection)
        {
            _dbConnection = dbConnection;
            _disposeConnection = disposeConnection;
            // With LazyThreadSafetyMode.None, each loader runs on the first read of its property,
            // without any locking. If a loader throws, Lazy keeps that exception and rethrows it
            // on every later read, so one failed load of countries blocks country lookups for the
            // life of the instance.
            _countries = new(GetCountries, LazyThreadSafetyMode.None);
            _languages = new(GetLanguages, LazyThreadSafetyMode.None);
            _paymentMethodes = new(GetPaymentMethodes, LazyThreadSafetyMode.None);
            _shippingMethods = new(GetShippingMethods, LazyThreadSafetyMode.None);
            _options = new(GetOptions, LazyThreadSafetyMode.None);
        }
        #endregion

        public void Dispose()
        {
            // A connection handed in with disposeConnection false is left untouched for its owner.
            // The caches are not cleared here.
            if(_disposeConnection)
            {
                _dbConnection?.Dispose();
            }
        }

        public void SaveDeliveryNoteItems(IList<cylatroLieferscheinpos> deliveryNoteItems)
        {
            foreach(var item in deliveryNoteItems)
            {
                // Each item goes to the stored procedure wrapper in its own call, in list order.
                // An exception stops the loop, and the items before it stay written.
                StoredProceduresWrapper.Versand_spLieferscheinPosErstellen(item);
            }
        }

        public void SaveOrderItem(IList<cylatroAuftragposition> orderItems)
        {
            foreach(var orderItem in orderItems)
            {
                // Each position persists itself through its own Save, so this repository's
                // connection and caches play no part.
                orderItem.Save();
            }
        }

        public ZahlungsartKey GetZahlungsartKeyForVoucherEinloesung()
        {
            // The union gives every voucher-table payment method priority 1 and every payment
            // method priority 2. The ORDER BY then returns the lowest voucher kZahlungsart, and it
            // falls back to the lowest general kZahlungsart only when tVouchers has no rows.
            // Example: voucher rows with keys 7 and 4 and payment methods 1 to 9 give 4.
            const string Query = @"
SELECT TOP 1 Zahlungsarten.kZahlungsart 
FROM (SELECT kZahlungsart, 1 AS nPrio 
	FROM dbo.tVouchers 
	UNION 
	SELECT kZahlungsart, 
			2 AS nPrio 
	FROM dbo.tZahlungsart) Zahlungsarten
ORDER by Zahlungsarten.nPrio, Zahlungsarten.kZahlungsart";

            // Runs on a connection taken from DbConnectionManager.Current, not on _dbConnection.
            // That connection is disposed when the block ends.
            using(var connection = DbConnectionManager.Current.GetDatabaseConnection())
            {
                return new(connection.ExecuteScalar<int>(Query));
            }
        }

        #region Country
        private Dictionary<string, cylatroLand> GetCountries()
        {
            // ToDictionary throws if two countries share a cISO or if a cISO is null, so the
            // country table needs unique, non-null cISO values for any country lookup to work.
            var countries = _dbConnection.FindAll<cylatroLand>().ToDictionary(country => country.cISO);
            return countries;
        }
        /// <summary>
        /// The first read runs GetCountries once, and later calls reuse the same dictionary.
        /// </summary>
        private Dictionary<string, cylatroLand> Countrys => _countries.Value;
        public cylatroLand? FindCountryByIso(string iso)
        {
            // The dictionary compares keys case-sensitively, so an iso whose case differs from the
            // stored cISO misses here and goes on to the cISO3 scan, which ignores case. A null
            // iso makes ContainsKey throw ArgumentNullException.
            if (!(Countrys.ContainsKey(iso) && Countrys[iso] != null))
            {
                // if not found (not with ":?:" because Countrys[iso??string.Empty] might give back a wrong cISO !)
                return Countrys.Values.FirstOrDefault(land => land.cISO3.Equals(iso, StringComparison.InvariantCultureIgnoreCase));
            }
            return Countrys[iso];
        }

        public cylatroLand? FindCountryByName(string name)
        {
            // Searches cName across all countries first, then cNameEng, then cNameFra, each
            // ignoring case. A match on an earlier field wins even if another country matches a
            // later field. When names are duplicated, the order in which the dictionary enumerates
            // its values decides which country is returned.
            return
                Countrys.Values.FirstOrDefault(land => land.cName.Equals(name, StringComparison.InvariantCultureIgnoreCase)) ??
                Countrys.Values.FirstOrDefault(land => land.cNameEng.Equals(name, StringComparison.InvariantCultureIgnoreCase)) ??
                Countrys.Values.FirstOrDefault(land => land.cNameFra.Equals(name, StringComparison.InvariantCultureIgnoreCase));
        }
        #endregion

        #region Options
        private Dictionary<cylatroOptionsList.Keys, cylatroOptions> GetOptions()
        {
            // Reads all option rows. The loop below gives every defined enum key an entry, set to
            // null when no row matches that key's database name.
            var options = _dbConnection.FindAll<cylatroOptions>().ToList();
            var imports = new Dictionary<cylatroOptionsList.Keys, cylatroOptions>();

            // Each key takes the first row whose cKey equals GetKeyDbName(key), ignoring case.
            // Further rows with the same cKey are never consulted.
            foreach (cylatroOptionsList.Keys key in Enum.GetValues(typeof(cylatroOptionsList.Keys)))
            {
                //take first as this may be specific for the actual synctask which might not be there in the legacy table
                imports[key] = options.FirstOrDefault(option => option.cKey.Equals(cylatroOptionsList.GetKeyDbName(key), StringComparison.InvariantCultureIgnoreCase));
            }
            return imports;
        }
        private Dictionary<cylatroOptionsList.Keys, cylatroOptions> Options => _options.Value;
        public cylatroOptions? FindOptionByKey(cylatroOptionsList.Keys key)
        {
            // GetOptions stores every defined enum member, so this check only fails for a value
            // outside the enum, such as an int cast to Keys. A defined key with no row falls
            // through and returns the stored null.
            if (!Options.ContainsKey(key))
            {
                return null;
            }
            else
            {
                return Options[key];
            }
        }
        #endregion

        #region Language
        private Dictionary<int, cylatroSpracheused> GetLanguages()
        {
            // Keyed by kSprache. Duplicate ids would make ToDictionary throw on first access.
            var languages = _dbConnection.FindAll<cylatroSpracheused>().ToDictionary(language => language.kSprache);
            return languages;
        }
        private Dictionary<int, cylatroSpracheused> Languages => _languages.Value;
        public cylatroSpracheused? FindLanguageByIso(string iso)
        {
            // Linear scan of the loaded languages by cISO, ignoring case. No match gives null.
            return Languages.Values.FirstOrDefault(sprache => sprache.cISO.Equals(iso, StringComparison.InvariantCultureIgnoreCase));
        }
        public cylatroSpracheused? FindLanguageById(int id)
        {
            // The check lets an unknown id return null instead of the indexer's
            // KeyNotFoundException.
            if (!Languages.ContainsKey(id))
            {
                return null;
            }

            return Languages[id];
        }
        public cylatroSpracheused? FindDefaultLanguage()
        {
            // Returns the first language flagged IstStandard. The description, variation text,
            // value text, attribute text and unit lookups read kSprache from this result, so they
            // need at least one language to carry the flag.
            return Languages.Values.FirstOrDefault(sprache => sprache.IstStandard);
        }

        public void SaveGoodsIssue(IList<cylatroWarenlagerausgang> goodsIssues)
        {
            foreach (var goodsIssue in goodsIssues)
            {
                // DateTime.MinValue stands for "no date". Neither batch number nor date gives
                // FiFo, both give Charge_MHD, only a date gives MHD, and only a batch number gives
                // Charge. Example: an empty cChargenNr with a real dMHD fails the first two tests
                // and then picks MHD.
                var buchungsTyp = string.IsNullOrEmpty(goodsIssue.cChargenNr) && goodsIssue.dMHD == DateTime.MinValue ? WarenLagerBestandsBuchung.WarenLagerBestandsBuchungAusbuchungsTyp.FiFo :
                    !string.IsNullOrEmpty(goodsIssue.cChargenNr) && goodsIssue.dMHD != DateTime.MinValue ? WarenLagerBestandsBuchung.WarenLagerBestandsBuchungAusbuchungsTyp.Charge_MHD :
                    string.IsNullOrEmpty(goodsIssue.cChargenNr) ? WarenLagerBestandsBuchung.WarenLagerBestandsBuchungAusbuchungsTyp.MHD : WarenLagerBestandsBuchung.WarenLagerBestandsBuchungAusbuchungsTyp.Charge;

                var articleId = goodsIssue.kArtikel;
                var stockItemId = goodsIssue.kWarenLagerPlatz;

                // For Charge and Charge_MHD, batchInfo carries the batch number. For MHD it
                // carries dMHD.ToString(), which formats with the current culture. For FiFo it
                // stays empty.
                var batchInfo = buchungsTyp == WarenLagerBestandsBuchung.WarenLagerBestandsBuchungAusbuchungsTyp.FiFo ? string.Empty :
                    buchungsTyp == WarenLagerBestandsBuchung.WarenLagerBestandsBuchungAusbuchungsTyp.Charge_MHD || buchungsTyp == WarenLagerBestandsBuchung.WarenLagerBestandsBuchungAusbuchungsTyp.Charge ?
                        goodsIssue.cChargenNr :
                        buchungsTyp == WarenLagerBestandsBuchung.WarenLagerBestandsBuchungAusbuchungsTyp.MHD ? goodsIssue.dMHD.ToString() : string.Empty;

                var note = goodsIssue.cKommentar;
                var quantity = goodsIssue.fAnzahl;
                var receiptId = goodsIssue.kWarenLagerEingang;
                var deliveryNoteItemId = goodsIssue.kLieferscheinPos;

                // The argument after Bestandskorrektur gets the date text only for Charge_MHD,
                // where batchInfo already holds the batch number. For MHD the date travels in
                // batchInfo instead. Each issue is booked in its own call, so an exception leaves
                // the earlier issues booked.
                WarenLagerBestandsBuchung.ausbuchenFiFo(articleId, stockItemId, batchInfo,
                    quantity, buchungsTyp, note, cylatroBuchungsartBase.Buchungsart.Bestandskorrektur, buchungsTyp == WarenLagerBestandsBuchung.WarenLagerBestandsBuchungAusbuchungsTyp.Charge_MHD ? goodsIssue.dMHD.ToString() : string.Empty,
                    receiptId, deliveryNoteItemId);
            }
        }

        public void DeleteGoodsIssue(IList<cylatroWarenlagerausgang> goodsIssues)
        {
        }

        public cylatroWarenlagereingang? GetWarehouseEntranceByIdAndProduct(int goodsReceiptId, int productId)
        {
            // The cache is keyed by kWarenLagerEingang alone, but a hit also has to match
            // kArtikel. A cached receipt for another article falls through to the query.
            var referenceItem = _goodsReceipt.Values.FirstOrDefault(item => item.kWarenLagerEingang == goodsReceiptId && item.kArtikel == productId);
            if (referenceItem == null)
            {
                string query = @"SELECT TOP(1) * FROM [tWarenLagerEingang] WHERE [tWarenLagerEingang].kWarenLagerEingang = @GoodsReceiptId AND [tWarenLagerEingang].kArtikel = @ProductId;";

                var parameters = new IDbDataParameter[]
                {
                    new pelriTix("@GoodsReceiptId", goodsReceiptId, SqlDbType.Int).oParameter,
                    new pelriTix("@ProductId", productId, SqlDbType.Int).oParameter,
                };

                // A row from the database replaces any cached entry with the same receipt id, so
                // the cache holds at most one article per receipt id at a time.
                referenceItem = _dbConnection.Query<cylatroWarenlagereingang>(query, parameters).FirstOrDefault();

                if (referenceItem != null)
                {
                    if (referenceItem.kWarenLagerEingang > 0)
                    {
                        _goodsReceipt[referenceItem.kWarenLagerEingang] = referenceItem;
                    }
                }
            }

            // Null when neither the cache nor the table holds the receipt and article pair.
            return referenceItem;
        }

        public void SavePayments(IList<(cylatroZahlung Zahlung ,VoucherEinloesungenEntity? eingeloesterVoucher)> payments)
        {
            // The service is resolved from the dependency resolver on every call and does its own
            // data access rather than using _dbConnection.
            var zahlungenActionService = this.GetDependencyResolver().GetInstance<IZahlungenActionService>();
            // Each tuple becomes a payment through CreateZahlung, with the redeemed voucher passed
            // along or null. ToList runs every conversion before anything is written, so a failing
            // conversion writes nothing.
            var vorgangsZahlungen = payments.Select(payment => zahlungenActionService.CreateZahlung(payment.Zahlung, payment.eingeloesterVoucher))
                                                      .ToList();

            // All payments are handed to the service together in one call.
            zahlungenActionService.CreateNewZahlungUnsynchronised(vorgangsZahlungen, false, true);
        }

        /// <summary>
        /// A null list is skipped. Any exception from the delete is passed on to the caller.
        /// </summary>
        public void DeletePayments(IList<cylatroZahlung> payments)
        {
            try
            {
                if (payments != null)
                {
                    // The rows go through the instance connection. No cache holds payments, so
                    // nothing else needs clearing.
                    _dbConnection.Delete(payments);
                }
            }
            catch(Exception ex)
            {
                throw;
            }
        }

        /// <summary>
        /// Returns every payment of the order.
        /// </summary>
        public IList<cylatroZahlung> FindPaymentsByOrderId(int orderId)
        {
            // Matches the order id against kBestellung. Payments are not cached, so every call
            // queries the table, and an order without payments yields an empty list.
            string query = @"SELECT * FROM [tZahlung] WHERE [tZahlung].kBestellung = @OrderId;";

            var parameters = new IDbDataParameter[]
            {
                new pelriTix("@OrderId", orderId, SqlDbType.Int).oParameter,
            };

            return _dbConnection.Query<cylatroZahlung>(query, parameters).ToList();
        }

        public void SaveCustomerPaymentInfo(IList<cylatroKontodaten> customerPaymentInfos)
        {
            // Rows that were loaded from the database are updated, and the rest are inserted, in
            // that order.
            _dbConnection.Update(customerPaymentInfos.Where(info => info.FilledFromDB));
            _dbConnection.Create(customerPaymentInfos.Where(info => !info.FilledFromDB));

            // The cache is refreshed so that FindCustomerPaymentInfoByAccountNumber returns the
            // saved objects. Each entry is keyed by kKontoDaten as it stands after Create has run.
            foreach (var info in customerPaymentInfos)
            {
                _customerPaymentInfos[info.kKontoDaten] = info;
            }
        }

        public void DeleteCustomerPaymentInfo(IList<cylatroKontodaten> customerPaymentInfos)
        {
            try
            {
                _dbConnection.Delete(customerPaymentInfos);
                // Clears the whole account cache, not just the deleted rows, so later lookups
                // reload from the table. This runs only when Delete returned normally.
                _customerPaymentInfos.Clear();
            }
            catch (Exception ex)
            {
            }
        }

        public cylatroKontodaten? FindCustomerPaymentInfoByAccountNumber(int customerId, string accountNumber)
        {
            // A cache hit needs both the customer id and the account number to match, the number
            // ignoring case. The query instead compares cKontoNr under the column's collation.
            var paymentInfo = _customerPaymentInfos.Values.FirstOrDefault(info => info.kKunde == customerId && info.cKontoNr.Equals(accountNumber, StringComparison.InvariantCultureIgnoreCase));
            if (paymentInfo == null)
            {
                string query = @"SELECT TOP(1) * FROM [tkontodaten] WHERE [tkontodaten].kKunde = @CustomerId AND [tkontodaten].cKontoNr = @AccountNumber;";

                var parameters = new IDbDataParameter[]
                {
                    new pelriTix("@CustomerId", customerId, SqlDbType.Int).oParameter,
                    new pelriTix("@AccountNumber", accountNumber, SqlDbType.NVarChar).oParameter,
                };

                paymentInfo = _dbConnection.Query<cylatroKontodaten>(query, parameters).FirstOrDefault();

                if (paymentInfo != null)
                {
                    // Rows without a positive key are returned to the caller but not cached, so
                    // looking them up again queries again.
                    if (paymentInfo.kKontoDaten > 0)
                    {
                        _customerPaymentInfos[paymentInfo.kKontoDaten] = paymentInfo;
                    }
                }
            }

            return paymentInfo;
        }

        #endregion
        #region PaymentMethods
        private Dictionary<int, ixdaZa> GetPaymentMethodes()
        {
            // Keyed by kZahlungsart and loaded once per instance on first use.
            var methodes = _dbConnection.FindAll<ixdaZa>().ToDictionary(paymentMethod => paymentMethod.kZahlungsart);
            return methodes;
        }
        private Dictionary<int, ixdaZa> PaymentMethodes => _paymentMethodes.Value;
        public ixdaZa? FindPaymentMethodById(int id)
        {
            // Checked first so an unknown id gives null rather than KeyNotFoundException.
            if (!PaymentMethodes.ContainsKey(id))
            {
                return null;
            }

            return PaymentMethodes[id];
        }
        public ixdaZa? FindPaymentMethodByName(string name)
        {
            // The first payment method whose cName matches, ignoring case. If names are
            // duplicated, the dictionary's enumeration order decides.
            return PaymentMethodes.Values.FirstOrDefault(zart => zart.cName.Equals(name, StringComparison.InvariantCultureIgnoreCase));
        }
        #endregion

        public void SavePaymentInfo(IList<cylatroAuftragzahlungsinfo> paymentInfos)
        {
            // Entries whose IstBelegt() returns false are never written. Nothing is cached here.
            _dbConnection.CreateOrUpdate(paymentInfos.Where(item => item.IstBelegt()));
        }

        public void DeletePaymentInfo(IList<cylatroAuftragzahlungsinfo> paymentInfos)
        {
            try
            {
                // One parameter per entry, named with the "a_" prefix, holds its kAuftrag. The
                // statement therefore deletes every payment-info row of those orders, not only
                // rows matching the entries passed in.
                var pIds = DB.CreateAnonymousParameters("a_", paymentInfos.Select(item => item.kAuftrag));
                // An empty list sends no statement, which keeps the IN clause from being empty.
                if (pIds.Any())
                {
                    // The SQL text is built only from the parameter names. The ids themselves
                    // travel as parameter values.
                    DB.executeCommandSQL($@"
DELETE [Verkauf].[tAuftragZahlungsinfo] 
WHERE [Verkauf].[tAuftragZahlungsinfo].kAuftrag IN ({string.Join(", ", pIds.Select(item => item.oParameter.ParameterName))});",
                        pIds.ToArray());
                }
            }
            catch (Exception ex)
            {
                throw;
            }
        }

        public void SaveDeliveryNote(IList<cylatroLieferschein> deliveryNotes)
        {
            foreach (var delivery in deliveryNotes)
            {
                // Each note goes to the stored procedure wrapper in its own call, in list order.
                // An exception leaves the earlier notes created.
                StoredProceduresWrapper.Versand_spLieferscheinErstellen(delivery);
            }
        }

        /// <summary>
        /// All notes go to the stored procedure in one call. Errors are passed on to the caller.
        /// </summary>
        public void DeleteDeliveryNote(IList<cylatroLieferschein> deliveryNotes)
        {
            try
            {
                StoredProceduresWrapper.Versand_spLieferscheinLoeschen(deliveryNotes.ToList());
            }
            catch(Exception ex)
            {
                throw;
            }
        }

        public void SaveCustomer(cylatroKunde customer)
        {
            // A customer whose HasChanged is false is neither saved nor cached. A changed one
            // saves itself and then replaces any cached instance under its kKunde.
            if(customer.HasChanged)
            {
                customer.Save();
                _customers[customer.kKunde] = customer;
            }
        }

        /// <summary>
        /// The stored procedure deletion and the cache removal are guarded separately. If the
        /// procedure fails, the error is passed on and the cache entry is kept. Dictionary.Remove
        /// does not throw for a missing key.
        /// </summary>
        public void DeleteCustomer(cylatroKunde customer)
        {
            try
            {
                // Deletes through a stored procedure that takes only the customer id, without
                // going through _dbConnection.
                DB.executeCommandSQL("EXEC dbo.spXmlBestellimportKundeLoeschen @kKunde = @Kunde;",
                    new pelriTix("@Kunde", customer.kKunde, SqlDbType.Int));
            }
            catch(Exception ex)
            {
                throw;
            }

            try
            {
                _customers.Remove(customer.kKunde);
            }
            catch(Exception ex)
            {
            }
        }

        public cylatroKunde CopyCustomer(cylatroKunde customer)
        {
            // The copy comes from cylatroKunde's copy constructor. It is neither cached nor saved
            // until SaveCustomer gets it.
            return new(customer);
        }

        public cylatroKunde? FindCustomerById(int id)
        {
            cylatroKunde? customer = null;
            // Ids of zero or below skip both the cache and the query and give null. On a cache
            // hit, TryGetValue fills customer and the query block is skipped.
            if(id > 0 && !_customers.TryGetValue(id, out customer))
            {
                // Reads from [Kunde].[lvKundenDaten], the same source FindCustomerByNumber uses,
                // so both lookups share one cache of the same shape.
                const string Query = @"SELECT TOP(1) * FROM [Kunde].[lvKundenDaten] WHERE [Kunde].[lvKundenDaten].kKunde = @Id;";

                var parameters = new IDbDataParameter[]
                {
                    new pelriTix("@Id", id, SqlDbType.Int).oParameter,
                };

                customer = _dbConnection.Query<cylatroKunde>(Query, parameters).FirstOrDefault();
                if(customer != null)
                {
                    if(customer.kKunde > 0)
                    {
                        _customers[customer.kKunde] = customer;
                    }
                }
            }

            return customer;
        }

        public cylatroKunde? FindCustomerByNumber(string customerNr)
        {
            // Scans every cached customer by cKundenNr, ignoring case. A customer loaded earlier
            // by id or saved through SaveCustomer is therefore found here without a query.
            var customer = _customers.Values.FirstOrDefault(cust => cust.cKundenNr.Equals(customerNr, StringComparison.InvariantCultureIgnoreCase));
            if(customer == null)
            {
                string query = @"SELECT TOP(1) * FROM [Kunde].[lvKundenDaten] WHERE [Kunde].[lvKundenDaten].cKundenNr = @CustomerNr;";

                var parameters = new IDbDataParameter[]
                {
                    new pelriTix("@CustomerNr", customerNr, SqlDbType.NVarChar).oParameter,
                };

                customer = _dbConnection.Query<cylatroKunde>(query, parameters).FirstOrDefault();

                if(customer != null)
                {
                    if(customer.kKunde > 0)
                    {
                        _customers[customer.kKunde] = customer;
                    }
                }
            }

            return customer;
        }

        public void SaveCustomerOwnFields(IList<cylatroKundeeigenesfeld> ownFields)
        {
            // Same split as the other Save methods: loaded rows are updated and new ones inserted.
            // All of them are then cached under kKundeEigenesFeld.
            _dbConnection.Update(ownFields.Where(field => field.FilledFromDB));
            _dbConnection.Create(ownFields.Where(field => !field.FilledFromDB));

            foreach (var field in ownFields)
            {
                _ownFields[field.kKundeEigenesFeld] = field;
            }
        }

        public void SaveCustomerOwnFields(IList<IKundenEigenesFeldAnpassenParam> ownFields)
        {
            // The stored procedure writes all the parameter objects in one call. The loop below
            // then reads each field back to refresh the cache.
            prireTec.classes.solsaTec.StoredProcedures.Kunde_spKundenEigenesFeldCreateOrUpdate(ownFields, 12);

            foreach (var field in ownFields)
            {
                // Reads back by customer and by cWertVarchar equal to the field's cValue. If
                // several rows of that customer hold the same text, the first one the query
                // returns is cached.
                var query = @"SELECT * FROM [Kunde].[tKundeEigenesFeld] WHERE [Kunde].[tKundeEigenesFeld].kKunde = @CustomerId AND [Kunde].[tKundeEigenesFeld].cWertVarchar = @Value;";

                var parameters = new IDbDataParameter[]
                {
                    new pelriTix("@CustomerId", field.kKunde, SqlDbType.Int).oParameter,
                    new pelriTix("@Value", field.cValue, SqlDbType.VarChar).oParameter,
                };

                var fieldEntity = _dbConnection.Query<cylatroKundeeigenesfeld>(query, parameters).FirstOrDefault();
                if(fieldEntity != null)
                {
                    if(fieldEntity.kKundeEigenesFeld > 0)
                    {
                        _ownFields[fieldEntity.kKundeEigenesFeld] = fieldEntity;
                    }
                }
            }
        }

        public void DeleteCustomerOwnFields(IList<cylatroKundeeigenesfeld> ownFields)
        {
            try
            {
                _dbConnection.Delete(ownFields);
                // Empties the whole own-field cache after a successful delete, so
                // FindCustomerOwnFieldsByCustomer reloads from the table.
                _ownFields.Clear();
            }
            catch(Exception ex)
            {
            }
        }

        public IList<cylatroKundeeigenesfeld> FindCustomerOwnFieldsByCustomer(int customerId)
        {
            // If any field of the customer is cached, only the cached fields are returned and the
            // table is not read. Example: after SaveCustomerOwnFields caches one of a customer's
            // three fields, this returns that one field.
            var fields = _ownFields.Values.Where(field => field.kKunde == customerId).ToList();
            if(fields.Count == 0)
            {
                const string Query = @"SELECT * FROM [Kunde].[tKundeEigenesFeld] WHERE [Kunde].[tKundeEigenesFeld].kKunde = @CustomerId;";

                var parameters = new IDbDataParameter[]
                {
                    new pelriTix("@CustomerId", customerId, SqlDbType.Int).oParameter,
                };

                // Every field of the customer is read and cached by kKundeEigenesFeld, and the
                // same list is returned.
                fields = _dbConnection.Query<cylatroKundeeigenesfeld>(Query, parameters).ToList();

                foreach (var field in fields)
                {
                    _ownFields[field.kKundeEigenesFeld] = field;
                }
            }

            return fields;
        }

        public void SaveBillingAddress(IList<cylatroAuftragadresse> billingAddresses)
        {
            // Billing addresses loaded from the database are updated and new ones inserted. No
            // cache holds addresses.
            _dbConnection.Update(billingAddresses.Where(address => address.FilledFromDB));
            _dbConnection.Create(billingAddresses.Where(address => !address.FilledFromDB));
        }

        public void DeleteBillingAddress(IList<cylatroAuftragadresse> billingAddresses)
        {
            try
            {
                _dbConnection.Delete(billingAddresses);
            }
            catch(Exception ex)
            {
            }
        }

        /// <summary>The order's note (dbo.tbestellhinweis), written as a new row.</summary>
        public void SaveOrderComment(IList<cylatroBestellhinweis> orderComments)
        {
            _dbConnection.Create(orderComments);
        }

        public void DeleteOrderComment(IList<cylatroBestellhinweis> orderComments)
        {
            // The delete has no try block around it, so errors reach the caller.
            _dbConnection.Delete(orderComments);
        }

        /// <summary>The order's internet payment data (cylatroInetzahlungsinfo), written as a new row.</summary>
        public void SaveInetPaymentInfo(IList<cylatroInetzahlungsinfo> inetPaymentInfos)
        {
            _dbConnection.Create(inetPaymentInfos);
        }

        public void DeleteOrderPaymentInfo(IList<cylatroInetzahlungsinfo> inetPaymentInfos)
        {
            // Deletes the given internet payment rows through the instance connection. Errors are
            // not caught here.
            _dbConnection.Delete(inetPaymentInfos);
        }

        public void SaveShippingAddress(IList<cylatroAuftragadresse> shippingAddresses)
        {
            // Same update-or-insert split by FilledFromDB as SaveBillingAddress. Nothing is
            // cached.
            _dbConnection.Update(shippingAddresses.Where(address => address.FilledFromDB));
            _dbConnection.Create(shippingAddresses.Where(address => !address.FilledFromDB));
        }

        public void DeleteShippingAddress(IList<cylatroAuftragadresse> shippingAddresses)
        {
            try
            {
                _dbConnection.Delete(shippingAddresses);
            }
            catch(Exception ex)
            {
            }
        }

        public void SaveBill(cylatroAuftrag order, string? billNumber = null)
        {
            var creator = new RechnungCreator();
            // A null billNumber is passed on as an empty string. Only a successful TryCreate
            // caches the bill under its kRechnung. A false result caches nothing and raises
            // nothing.
            if(creator.TryCreate(order.kAuftrag, out var bill, billNumber ?? string.Empty))
            {
                _bills[bill.kRechnung] = bill;
            }
        }

        /// <summary>
        /// The payment info rows of the bills go first in a separate guarded step. The bills are
        /// then deleted only if that step succeeded; errors are passed on to the caller.
        /// </summary>
        public void DeleteBill(IList<cylatroRechnung> bills)
        {
            try
            {
                if(bills.Any())
                {
                    // The bill ids become parameters named with the "r_" prefix, and their names
                    // form the IN list. An empty bill list skips this statement.
                    var parameters = DB.CreateAnonymousParameters("r_", bills.Select(item => item.kRechnung)).ToArray();
                    DB.executeNonQuery(@"
DELETE [Rechnung].[tRechnungZahlungsinfo]
WHERE kRechnung IN(" + string.Join(", ", parameters.Select(item => item.oParameter.ParameterName)) + ")"
                         , parameters);
                }
            }
            catch
            {
                throw;
            }

            try
            {
                _dbConnection.Delete(bills);
                // Empties the whole bill cache once the rows are gone.
                _bills.Clear();
            }
            catch (Exception ex)
            {
                throw;
            }
        }

        public cylatroRechnung? FindBillByOrder(cylatroAuftrag order)
        {
            // The cache is matched on tBestellung_kBestellung, but the query finds the bill
            // through a position whose kAuftrag is the order. A bill can therefore be found by the
            // query without any cached bill matching the order field.
            var bill = _bills.Values.FirstOrDefault(item => item.tBestellung_kBestellung == order.kAuftrag);
            if (bill == null)
            {
                // TOP(1) has no ORDER BY, so when positions of the order sit on more than one
                // bill, the database picks which bill comes back.
                const string Query = @"SELECT TOP(1) [Rechnung].[tRechnung].* 
FROM [Rechnung].[tRechnung] 
JOIN [Rechnung].[tRechnungPosition] ON [Rechnung].[tRechnungPosition].kRechnung = [Rechnung].[tRechnung].kRechnung
WHERE [Rechnung].[tRechnungPosition].kAuftrag = @OrderId;";

                var parameters = new IDbDataParameter[]
                {
                    new pelriTix("@OrderId", order.kAuftrag, SqlDbType.Int).oParameter,
                };

                bill = _dbConnection.Query<cylatroRechnung>(Query, parameters).FirstOrDefault();

                if (bill != null)
                {
                    if (bill.kRechnung > 0)
                    {
                        _bills[bill.kRechnung] = bill;
                    }
                }
            }

            return bill;
        }

        public void SaveOrderItemVariation(IList<cylatroAuftragpositioneigenschaft> orderItemVariations)
        {
            // Variations loaded from the database are updated and new ones inserted. There is no
            // cache for them.
            _dbConnection.Update(orderItemVariations.Where(variation => variation.FilledFromDB));
            _dbConnection.Create(orderItemVariations.Where(variation => !variation.FilledFromDB));
        }

        public void DeleteOrderItemVariation(IList<cylatroAuftragpositioneigenschaft> orderItemVariations)
        {
            try
            {
                _dbConnection.Delete(orderItemVariations);
            }
            catch(Exception ex)
            {
            }
        }

        public jallaZa FindProductById(int id)
        {
            jallaZa? product = null;
            // Ids of zero or below give null without a query. A cache hit fills product through
            // TryGetValue.
            if (id > 0 && !_products.TryGetValue(id, out product))
            {
                const string productSQLQuery = @"SELECT TOP(1) * FROM [tArtikel] WHERE [tArtikel].kArtikel = @Id;";

                var parameters = new IDbDataParameter[]
                {
                    new pelriTix("@Id", id, SqlDbType.Int).oParameter,
                };

                product = _dbConnection.Query<jallaZa>(productSQLQuery, parameters).FirstOrDefault();
                if(product != null)
                {
                    if(product.kArtikel > 0)
                    {
                        _products[product.kArtikel] = product;
                    }
                }
            }
            return product;
        }

        public jallaZa? FindProductByArtNr(string artNr)
        {
            // The cache compares cArtNr ignoring case, while the query compares it under the
            // database collation.
            var product = _products.Values.FirstOrDefault(item => item.cArtNr.Equals(artNr, StringComparison.InvariantCultureIgnoreCase));
            if(product == null)
            {
                const string Query = @"SELECT TOP(1) * FROM [tArtikel] WHERE [tArtikel].cArtNr = @ArtNr;";

                var parameters = new IDbDataParameter[]
                {
                    new pelriTix("@ArtNr", artNr, SqlDbType.VarChar).oParameter,
                };

                product = _dbConnection.Query<jallaZa>(Query, parameters).FirstOrDefault();

                if(product != null)
                {
                    if(product.kArtikel > 0)
                    {
                        _products[product.kArtikel] = product;
                    }
                }
            }

            return product;
        }

        public jallaZa? FindProductByBarcode(string barcode)
        {
            // Like FindProductByArtNr, but on cBarcode. Products cached by any of the three
            // lookups are searched here.
            var product = _products.Values.FirstOrDefault(item => item.cBarcode.Equals(barcode, StringComparison.InvariantCultureIgnoreCase));
            if(product == null)
            {
                const string Query = @"SELECT TOP(1) * FROM [tArtikel] WHERE [tArtikel].cBarcode = @Barcode;";

                var parameters = new IDbDataParameter[]
                {
                    new pelriTix("@Barcode", barcode, SqlDbType.VarChar).oParameter,
                };

                product = _dbConnection.Query<jallaZa>(Query, parameters).FirstOrDefault();

                if(product != null)
                {
                    if(product.kArtikel > 0)
                    {
                        _products[product.kArtikel] = product;
                    }
                }
            }

            return product;
        }

        public jallaZabeschreibung? FindProductDescription(jallaZa product, int language, int platform)
        {
            // Read up front because the query needs the default kSprache. A null result here would
            // fail when the parameter is built.
            var defaultLanguage = FindDefaultLanguage();
            // The cache key is (kArtikel, language, platform, 0), and its fourth part is always 0.
            if (!_productDescriptions.TryGetValue(new(product.kArtikel, language, platform, 0), out var productDescription))
            {
                //define order by because if kSprache > 0 the default language should be tried second
                const string Query = @"SELECT TOP 1 * FROM [tArtikelBeschreibung] WHERE [tArtikelBeschreibung].kArtikel = @ProductId AND [tArtikelBeschreibung].kSprache IN(@LanguageId, @DefaultLanguageId) AND [tArtikelBeschreibung].kPlattform IN(1, @PlattformId) ORDER BY CASE WHEN @LanguageId < @DefaultLanguageId THEN [tArtikelBeschreibung].kSprache END ASC, CASE WHEN @LanguageId >= @DefaultLanguageId THEN [tArtikelBeschreibung].kSprache END DESC; ";

                var parameters = new IDbDataParameter[]
                {
                    new pelriTix("@ProductId", product.kArtikel, SqlDbType.Int).oParameter,
                    new pelriTix("@LanguageId", language, SqlDbType.Int).oParameter,
                    new pelriTix("@PlattformId", platform, SqlDbType.Int).oParameter,
                    new pelriTix("@DefaultLanguageId", defaultLanguage.kSprache, SqlDbType.Int).oParameter,
                };

                // Rows in the requested or the default language, and on platform 1 or the
                // requested one, are ranked so that the requested language comes first. Example:
                // language 3 with default 1 sorts kSprache descending, giving 3 before 1. Language
                // 1 with default 2 sorts ascending, giving 1 before 2. Between platforms of the
                // same language, the order is not set.
                productDescription = _dbConnection.Query<jallaZabeschreibung>(Query, parameters).FirstOrDefault();
                if(productDescription != null)
                {
                    if(productDescription.kArtikel > 0 && productDescription.kSprache > 0 && productDescription.kPlattform > 0)
                    {
                        // A fallback row is cached under its own kSprache and kPlattform, not
                        // under the requested ones. Example: a request for language 3 that returns
                        // the default-language row is stored under language 1, so the same request
                        // misses the cache and queries again.
                        _productDescriptions[new(productDescription.kArtikel, productDescription.kSprache, productDescription.kPlattform, 0)] = productDescription;
                    }
                }
            }
            return productDescription;
        }

        public cylatroEigenschaftsprache? FindProductVariationLanguageById(int productVariationId)
        {
            // Looks up only the default language's text. The method takes no language argument.
            var language = FindDefaultLanguage();
            cylatroEigenschaftsprache? productVariationLanguage = null;
            // The cache key is (kEigenschaft, kSprache). Ids of zero or below give null without a
            // query.
            if (productVariationId > 0 && !_productVariationLanguages.TryGetValue(new(productVariationId, language.kSprache), out productVariationLanguage))
            {
                const string Query = @"SELECT TOP(1) * FROM [tEigenschaftSprache] WHERE [tEigenschaftSprache].kEigenschaft = @ProductVariationId AND [tEigenschaftSprache].kSprache = @LanguageId;";

                var parameters = new IDbDataParameter[]
                {
                    new pelriTix("@ProductVariationId", productVariationId, SqlDbType.Int).oParameter,
                    new pelriTix("@LanguageId", language.kSprache, SqlDbType.Int).oParameter,
                };

                productVariationLanguage = _dbConnection.Query<cylatroEigenschaftsprache>(Query, parameters).FirstOrDefault();
                if(productVariationLanguage != null)
                {
                    if(productVariationLanguage.kEigenschaft > 0 && productVariationLanguage.kSprache > 0)
                    {
                        _productVariationLanguages[new(productVariationLanguage.kEigenschaft, productVariationLanguage.kSprache)] = productVariationLanguage;
                    }
                }
            }

            return productVariationLanguage;
        }

        public cylatroEigenschaft? FindProductVariationById(int id)
        {
            cylatroEigenschaft? productVariation = null;
            // Ids of zero or below give null. Otherwise the cache is checked first and a miss
            // reads teigenschaft.
            if (id > 0 && !_productVariations.TryGetValue(id, out productVariation))
            {
                const string Query = @"SELECT TOP(1) * FROM [teigenschaft] WHERE [teigenschaft].kEigenschaft = @Id;";

                var parameters = new IDbDataParameter[]
                {
                    new pelriTix("@Id", id, SqlDbType.Int).oParameter,
                };

                productVariation = _dbConnection.Query<cylatroEigenschaft>(Query, parameters).FirstOrDefault();

                if(productVariation != null)
                {
                    if(productVariation.kEigenschaft > 0)
                    {
                        _productVariations[productVariation.kEigenschaft] = productVariation;
                    }
                }
            }
            return productVariation;
        }

        public IList<cylatroEigenschaft> FindProductFreeTextVariationsByProductId(int productId)
        {
            // Selects only the product's variations whose cTyp is FREIFELD or PFLICHT-FREIFELD,
            // with no cache check beforehand.
            var query = @"SELECT * 
FROM [dbo].[teigenschaft]
WHERE [teigenschaft].kArtikel = @kArtikel
    AND [teigenschaft].cTyp IN ('FREIFELD', 'PFLICHT-FREIFELD');";
            var parameters = new IDbDataParameter[]
                {
                    new pelriTix("@kArtikel", productId, SqlDbType.Int).oParameter,
                };

            var variations = _dbConnection.Query<cylatroEigenschaft>(query, parameters);

            // Only ids not yet cached are added, so an existing cached variation is kept. The
            // returned list holds the freshly read objects even for ids whose cached instance was
            // kept.
            foreach(var variation in variations)
            {
                if(!_productVariations.ContainsKey(variation.kEigenschaft))
                {
                    _productVariations.Add(variation.kEigenschaft, variation);
                }
            }

            return variations;
        }

        public cylatroEigenschaftwert? FindProductVariationValue(int productVariationValueId, string artNr, string barcode, string productVariationName, int productId, string productVariationValueName)
        {
            // The cache is searched in four steps, in order: by id, by a non-empty artNr, by a
            // non-empty barcode, and finally by the variation name plus value name. The emptiness
            // checks stop an empty argument from matching cached values whose field is empty too.
            var productVariationValue =
                _productVariationValues.Values.FirstOrDefault(value => value.kEigenschaftWert == productVariationValueId) ??
                _productVariationValues.Values.FirstOrDefault(value => !string.IsNullOrEmpty(artNr) && value.cArtNr.Equals(artNr, StringComparison.InvariantCultureIgnoreCase)) ??
                _productVariationValues.Values.FirstOrDefault(value => !string.IsNullOrEmpty(barcode) && value.cBarcode.Equals(barcode, StringComparison.InvariantCultureIgnoreCase)) ??
                _productVariationValues.Values.FirstOrDefault(value => 
                {
                    if (!string.IsNullOrEmpty(productVariationValueName) && !string.IsNullOrEmpty(productVariationName))
                    {
                        // The name match needs a language name of the value's variation equal to
                        // productVariationName, that variation to belong to productId, and a
                        // language name of the value equal to productVariationValueName.
                        return value.Eigenschaft.Sprachen.Any(sprache => sprache.cName.Equals(productVariationName, StringComparison.InvariantCultureIgnoreCase)) &&
                                        value.Eigenschaft.kArtikel == productId &&
                                        value.Sprachen.Any(sprache => sprache.cName.Equals(productVariationValueName, StringComparison.InvariantCultureIgnoreCase));
                    }

                    return false;
                }
            );
            if(productVariationValue == null)
            {
                // The query applies the same four criteria in one statement and ranks matches 1 to
                // 4 in that order. The derived table resolves the value by name through the
                // product's variation named @cEigenschaftName, and that scalar subquery must yield
                // at most one variation. Example: id 0, with artNr matching one row and barcode
                // another, ranks them 2 and 3 and returns the artNr row.
                const string Query = @"SELECT TOP 1			
	teigenschaftwert.*
FROM teigenschaftwert
LEFT JOIN (SELECT tEigenschaftWertSprache.kEigenschaftWert
		FROM tEigenschaftWertSprache
		JOIN teigenschaftwert ON teigenschaftwert.kEigenschaftWert = tEigenschaftWertSprache.kEigenschaftWert
		WHERE teigenschaftwert.kEigenschaft = 
			(SELECT tEigenschaftSprache.kEigenschaft
			FROM tEigenschaftSprache
			JOIN teigenschaft ON teigenschaft.kEigenschaft = tEigenschaftSprache.kEigenschaft
			WHERE LEN(ISNULL(tEigenschaftSprache.cName, '')) > 0  AND tEigenschaftSprache.cName = @cEigenschaftName AND teigenschaft.kArtikel = @kArtikel) AND 
			LEN(ISNULL(tEigenschaftWertSprache.cName, '')) > 0  AND tEigenschaftWertSprache.cName = @cEigenschaftWertName) AS eigenschaftwert
            ON teigenschaftwert.kEigenschaftWert = eigenschaftwert.kEigenschaftWert
WHERE teigenschaftwert.kEigenschaftWert = @kEigenschaftWert
	OR (LEN(ISNULL(teigenschaftwert.cArtNr, '')) > 0 AND teigenschaftwert.cArtNr = @cArtNr)
	OR (LEN(ISNULL(teigenschaftwert.cBarcode, '')) > 0 AND teigenschaftwert.cBarcode = @cBarcode)
	OR eigenschaftwert.kEigenschaftWert = teigenschaftwert.kEigenschaftWert
ORDER BY 
		CASE
			WHEN teigenschaftwert.kEigenschaftWert = @kEigenschaftWert
				THEN 1 
			WHEN teigenschaftwert.cArtNr = @cArtNr
				THEN 2
			WHEN teigenschaftwert.cBarcode = @cBarcode
				THEN 3
			WHEN eigenschaftwert.kEigenschaftWert = teigenschaftwert.kEigenschaftWert
				THEN 4
			ELSE 99999999
		END ASC";

                var parameters = new IDbDataParameter[]
                {
                    new pelriTix("@kEigenschaftWert", productVariationValueId, SqlDbType.Int).oParameter,
                    new pelriTix("@cArtNr", artNr, SqlDbType.VarChar).oParameter,
                    new pelriTix("@cBarcode", barcode, SqlDbType.VarChar).oParameter,
                    new pelriTix("@cEigenschaftName", productVariationName, SqlDbType.VarChar).oParameter,
                    new pelriTix("@kArtikel", productId, SqlDbType.Int).oParameter,
                    new pelriTix("@cEigenschaftWertName", productVariationValueName, SqlDbType.VarChar).oParameter,
                };

                productVariationValue = _dbConnection.Query<cylatroEigenschaftwert>(Query, parameters).FirstOrDefault();
                if(productVariationValue != null)
                {
                    if (productVariationValue.kEigenschaftWert > 0)
                    {
                        // Whichever criterion found the row, it is cached by kEigenschaftWert, so
                        // a later id lookup for it hits the cache.
                        _productVariationValues[productVariationValue.kEigenschaftWert] = productVariationValue;
                    }
                }
            }

            return productVariationValue;
        }

        public cylatroEigenschaftwertsprache? FindProductVariationValueLanguageById(int productVariationValueId)
        {
            // As with variation texts, only the default language is looked up. The key is
            // (kEigenschaftWert, kSprache).
            var language = FindDefaultLanguage();

            cylatroEigenschaftwertsprache? productVariationValueLanguage = null;
            if (productVariationValueId > 0 && !_productVariationValueLanguages.TryGetValue(new(productVariationValueId, language.kSprache), out productVariationValueLanguage))
            {
                const string Query = @"SELECT TOP(1) * FROM [tEigenschaftWertSprache] WHERE [tEigenschaftWertSprache].kEigenschaftWert = @ProductVariationValueId AND [tEigenschaftWertSprache].kSprache = @LanguageId;";

                var parameters = new IDbDataParameter[]
                {
                    new pelriTix("@ProductVariationValueId", productVariationValueId, SqlDbType.Int).oParameter,
                    new pelriTix("@LanguageId", language.kSprache, SqlDbType.Int).oParameter,
                };

                productVariationValueLanguage = _dbConnection.Query<cylatroEigenschaftwertsprache>(Query, parameters).FirstOrDefault();
                if(productVariationValueLanguage != null)
                {
                    if(productVariationValueLanguage.kEigenschaftWert > 0 && productVariationValueLanguage.kSprache > 0)
                    {
                        _productVariationValueLanguages[new(productVariationValueLanguage.kEigenschaftWert, productVariationValueLanguage.kSprache)] = productVariationValueLanguage;
                    }
                }
            }

            return productVariationValueLanguage;
        }

        public cylatroEigenschaftwert? FindProductVariationValueById(int id)
        {
            cylatroEigenschaftwert? productVariationValue = null;
            // Ids of zero or below give null. A hit here can also be a value cached by
            // FindProductVariationValue or SaveProductVariationValue.
            if (id > 0 && !_productVariationValues.TryGetValue(id, out productVariationValue))
            {
                const string Query = @"SELECT TOP(1) * FROM [teigenschaftwert] WHERE [teigenschaftwert].kEigenschaftWert = @Id;";

                var parameters = new IDbDataParameter[]
                {
                    new pelriTix("@Id", id, SqlDbType.Int).oParameter,
                };

                productVariationValue = _dbConnection.Query<cylatroEigenschaftwert>(Query, parameters).FirstOrDefault();
                if(productVariationValue != null)
                {
                    if (productVariationValue.kEigenschaftWert > 0)
                    {
                        _productVariationValues[productVariationValue.kEigenschaftWert] = productVariationValue;
                    }
                }
            }

            return productVariationValue;
        }

        public void SaveProductVariationValue(IList<cylatroEigenschaftwert> productVariationValues)
        {
            _dbConnection.Update(productVariationValues.Where(variationValue => variationValue.FilledFromDB));
            _dbConnection.Create(productVariationValues.Where(variationValue => !variationValue.FilledFromDB));

            // Every saved value replaces the cached one under its kEigenschaftWert as it stands
            // after Create.
            foreach (var value in productVariationValues)
            {
                _productVariationValues[value.kEigenschaftWert] = value;
            }
        }

        public cylatroEigenschaftwert CopyProductVariationValue(cylatroEigenschaftwert productVariationValue)
        {
            // Built through cylatroEigenschaftwert's copy constructor. It is not cached until it
            // is saved.
            return new(productVariationValue);
        }

        public List<cylatroStueckliste>? FindPartListById(int id)
        {
            List<cylatroStueckliste>? partList = null;
            if (id > 0)
            {
                // An id cached with an empty list is queried again, so an empty part list is
                // re-read on every call while a non-empty one stays cached. Ids of zero or below
                // give null, not an empty list.
                if(!_partList.TryGetValue(id, out partList) || partList.Count == 0)
                {
                    const string Query = @"SELECT * FROM [tStueckliste] WHERE [tStueckliste].kStueckliste = @Id;";

                    var parameters = new IDbDataParameter[]
                    {
                        new pelriTix("@Id", id, SqlDbType.Int).oParameter,
                    };

                    partList = _dbConnection.Query<cylatroStueckliste>(Query, parameters).ToList();
                    // The result is stored even when it is empty.
                    _partList[id] = partList;
                }
            }

            return partList;
        }

        private Dictionary<int, cylatroVersandart> GetShippingMethods()
        {
            // Keyed by kVersandArt. Duplicate ids would make the first access throw.
            var methods = _dbConnection.FindAll<cylatroVersandart>().ToDictionary(shippingMethod => shippingMethod.kVersandArt);
            return methods;
        }

        private Dictionary<int, cylatroVersandart> ShippingMethods => _shippingMethods.Value;

        public cylatroVersandart? FindShippingMethodById(int id)
        {
            if (!ShippingMethods.ContainsKey(id))
            {
                return null;
            }

            return ShippingMethods[id];
        }

        public cylatroVersandart CopyShippingMethod(cylatroVersandart shippingMethod)
        {
            return new (shippingMethod);
        }

        public cylatroVersandart? FindShippingMethodByName(string name)
        {
            // The first loaded method whose cName matches, ignoring case, including methods added
            // by SaveShippingMethods.
            return ShippingMethods.Values.FirstOrDefault(item => item.cName.Equals(name, StringComparison.InvariantCultureIgnoreCase));
        }

        public void SaveShippingMethods(IList<cylatroVersandart> shippingMethods)
        {
            // Loaded methods are updated and new ones inserted.
            _dbConnection.Update(shippingMethods.Where(art => art.FilledFromDB));
            _dbConnection.Create(shippingMethods.Where(art => !art.FilledFromDB));

            foreach (var art in shippingMethods)
            {
                // Saved methods go into the lazily loaded map itself, so both Find methods see
                // them. Reading ShippingMethods here loads the table first if it was not loaded
                // yet.
                ShippingMethods[art.kVersandArt] = art;
            }
        }

        /// <summary>
        /// Removes the deleted methods from the loaded map. The other shipping methods stay
        /// available to lookups.
        /// </summary>
        public void DeleteShippingMethods(IList<cylatroVersandart> shippingMethods)
        {
            try
            {
                _dbConnection.Delete(shippingMethods);
                foreach (var art in shippingMethods)
                {
                    // Map entries are removed only after Delete has returned normally.
                    ShippingMethods.Remove(art.kVersandArt);
                }
            }
            catch (Exception ex)
            {
            }
        }

        public void SaveOrder(IList<cylatroAuftrag> orders)
        {
            foreach(var order in orders)
            {
                // Each order saves itself and is then cached under its kAuftrag as it stands after
                // Save. An exception stops the loop with the earlier orders saved.
                order.Save();
                _orders[order.kAuftrag] = order;
            }
        }

        public void DeleteOrder(IList<cylatroAuftrag> orders, string reason)
        {
            try
            {
                // All order keys and the reason go to the resolved IVerkaufAuftragActionService in
                // one call. Only on success is the whole order cache cleared.
                this.GetDependencyResolver().GetInstance<IVerkaufAuftragActionService>().AuftragLoeschen(orders.Select(order => new VerkaufAuftragKey(order.kAuftrag)), reason);
                _orders.Clear();
            }
            catch(Exception ex)
            {
                throw;
            }
        }

        public cylatroAuftrag? FindOrderByExternalOrderNumber(string externalOrderNumber)
        {
            // The cache is matched on cExterneAuftragsnummer, ignoring case. A miss reads tAuftrag
            // with no nType condition.
            var order = _orders.Values.FirstOrDefault(item => item.cExterneAuftragsnummer.Equals(externalOrderNumber, StringComparison.InvariantCultureIgnoreCase));
            if(order == null)
            {
                const string Query = @"SELECT TOP(1) * FROM [Verkauf].[tAuftrag] WHERE [Verkauf].[tAuftrag].cExterneAuftragsnummer = @ExternalOrderNumber;";

                var parameters = new IDbDataParameter[]
                {
                    new pelriTix("@ExternalOrderNumber", externalOrderNumber, SqlDbType.VarChar).oParameter,
                };

                order = _dbConnection.Query<cylatroAuftrag>(Query, parameters).FirstOrDefault();

                if(order != null)
                {
                    if(order.kAuftrag > 0)
                    {
                        _orders[order.kAuftrag] = order;
                    }
                }
            }

            return order;
        }

        public cylatroAuftrag? FindOrderByOrderNumber(string orderNumber)
        {
            var order = _orders.Values.FirstOrDefault(item => item.cAuftragsNr.Equals(orderNumber, StringComparison.InvariantCultureIgnoreCase));
            if(order == null)
            {
                // The query only accepts orders with nType 1, but the cache scan above does not
                // check nType. A cached order of another type with the same number can therefore
                // be returned.
                order = _dbConnection.FindAllWhere<cylatroAuftrag>("WHERE cAuftragsNr = @OrderNumber AND nType = @Type", new { OrderNumber = orderNumber, Type = 1 }).FirstOrDefault();

                if (order != null)
                {
                    if(order.kAuftrag > 0)
                    {
                        _orders[order.kAuftrag] = order;
                    }
                }
            }

            return order;
        }

        public void UpdateEckdaten(int orderId)
        {
            // Passes a one-element collection with only kAuftrag set to the stored procedure
            // wrapper, which does not use _dbConnection.
            prireTec.classes.solsaTec.StoredProcedures.Verkauf_spAuftragEckdatenBerechnen([
                new AuftragEckdatenBerechnenParam
                {
                    kAuftrag = orderId,
                }
            ]);
        }

        public IList<cylatroXmlbestellimport> FindAllXmlOrderImport()
        {
            // The table is read only while the cache is empty. After that, new rows in the
            // database are not seen until every cached entry has been removed through
            // DeleteXmlOrderImport.
            if(_xmlOrderImports.Count == 0)
            {
                var xmlOrderImports = _dbConnection.FindAll<cylatroXmlbestellimport>();
                foreach(var orderImport in xmlOrderImports)
                {
                    _xmlOrderImports[orderImport.kXMLBestellImport] = orderImport;
                }
            }
            // ToList returns a new list, so callers can change it without touching the cache.
            return _xmlOrderImports.Values.ToList();
        }

        public void DeleteXmlOrderImport(cylatroXmlbestellimport xmlOrderImport)
        {
            try
            {
                // Wraps the single import in a list for Delete. The cache entry is removed only
                // after a successful delete.
                _dbConnection.Delete(new List<cylatroXmlbestellimport>(new[] { xmlOrderImport }));
                _xmlOrderImports.Remove(xmlOrderImport.kXMLBestellImport);
            }
            catch (Exception ex)
            {
            }
        }

        public bool GetUpdateKunde()
        {
            const string query = @"
IF EXISTS(SELECT tHintergrundDienst.nKundenupdate FROM dbo.tHintergrundDienst WHERE tHintergrundDienst.nKundenupdate = 1)
	SELECT 1
ELSE
	SELECT 0;";
            // The statement yields 1 when any tHintergrundDienst row has nKundenupdate = 1, and 0
            // otherwise, including for an empty table.
            return _dbConnection.ExecuteScalar<int>(query) == 1;
        }

        public cylatroAttributsprache? FindAttributeLanguageById(int attributeId)
        {
            var language = FindDefaultLanguage();
            cylatroAttributsprache? attributeLanguage = null;
            // Only the default language is looked up, with the key (kAttribut, kSprache). Ids of
            // zero or below give null.
            if (attributeId > 0 && !_attributeLanguages.TryGetValue(new(attributeId, language.kSprache), out attributeLanguage))
            {
                const string Query = @"SELECT TOP(1) * FROM [tAttributSprache] WHERE [tAttributSprache].kAttribut = @AttributeId AND [tAttributSprache].kSprache = @LanguageId;";

                var parameters = new IDbDataParameter[]
                {
                    new pelriTix("@AttributeId", attributeId, SqlDbType.Int).oParameter,
                    new pelriTix("@LanguageId", language.kSprache, SqlDbType.Int).oParameter,
                };

                attributeLanguage = _dbConnection.Query<cylatroAttributsprache>(Query, parameters).FirstOrDefault();
                if(attributeLanguage != null)
                {
                    if(attributeLanguage.kAttribut > 0 && attributeLanguage.kSprache > 0)
                    {
                        _attributeLanguages[new(attributeLanguage.kAttribut, attributeLanguage.kSprache)] = attributeLanguage;
                    }
                }
            }
            return attributeLanguage;
        }

        public cylatroWaehrung? FindCurrencyByIso(string iso)
        {
            // Currencies are matched on cEAMapping, ignoring case in the cache and under the
            // database collation in the query.
            var currency = _currencies.Values.FirstOrDefault(item => item.cEAMapping.Equals(iso, StringComparison.InvariantCultureIgnoreCase));
            if(currency == null)
            {
                const string Query = @"SELECT TOP(1) * FROM [tWaehrung] WHERE [tWaehrung].cEAMapping = @Iso;";

                var parameters = new IDbDataParameter[]
                {
                    new pelriTix("@Iso", iso, SqlDbType.VarChar).oParameter,
                };

                currency = _dbConnection.Query<cylatroWaehrung>(Query, parameters).FirstOrDefault();

                if(currency != null)
                {
                    if(currency.kWaehrung > 0)
                    {
                        _currencies[currency.kWaehrung] = currency;
                    }
                }
            }

            return currency;
        }

        public cylatroText? FindTextByType(string type)
        {
            // The cache only counts texts with IstAktiv, but the query takes any row of the type.
            // An inactive text can therefore be returned and cached, and a later call then skips
            // it in the cache and queries again.
            var text = _texts.Values.FirstOrDefault(item => item.cType.Equals(type, StringComparison.InvariantCultureIgnoreCase) && item.IstAktiv);
            if(text == null)
            {
                const string Query = @"SELECT TOP(1) * FROM [tText] WHERE [tText].cType = @Type;";

                var parameters = new IDbDataParameter[]
                {
                    new pelriTix("@Type", type, SqlDbType.VarChar).oParameter,
                };

                text = _dbConnection.Query<cylatroText>(Query, parameters).FirstOrDefault();

                if(text != null)
                {
                    if(text.kText > 0)
                    {
                        _texts[text.kText] = text;
                    }
                }
            }

            return text;
        }

        public void SaveParcels(IList<cylatroVersand> parcels)
        {
            // Loaded parcels are updated and new ones inserted. Parcels are not cached.
            _dbConnection.Update(parcels.Where(parcel => parcel.FilledFromDB));
            _dbConnection.Create(parcels.Where(parcel => !parcel.FilledFromDB));
        }

        public void DeleteParcels(IList<cylatroVersand> parcels)
        {
            try
            {
                _dbConnection.Delete(parcels);
            }
            catch(Exception ex)
            {
            }
        }

        public void SaveStockItems(IList<bririLia> stockItems)
        {
            // Only items loaded from the database are written, as updates. Items not loaded from
            // the database are neither inserted nor cached.
            var existingStockItems = stockItems.Where(stockItem => stockItem.FilledFromDB).ToList();
            _dbConnection.Update(existingStockItems);

            foreach (var stockItem in existingStockItems)
            {
                _stockItems[stockItem.kLagerArtikel] = stockItem;
            }
        }

        public bririLia? FindStockItemById(int id)
        {
            bririLia? stockItem = null;
            // Ids of zero or below give null. The cache also holds items written by
            // SaveStockItems.
            if (id > 0 && !_stockItems.TryGetValue(id, out stockItem))
            {
                const string Query = @"SELECT TOP(1) * FROM [tLagerArtikel] WHERE [tLagerArtikel].kLagerArtikel = @Id;";

                var parameters = new IDbDataParameter[]
                {
                    new pelriTix("@Id", id, SqlDbType.Int).oParameter,
                };

                stockItem = _dbConnection.Query<bririLia>(Query, parameters).FirstOrDefault();
                if(stockItem != null)
                {
                    if(stockItem.kLagerArtikel > 0)
                    {
                        _stockItems[stockItem.kLagerArtikel] = stockItem;
                    }
                }
            }

            return stockItem;
        }

        #region LaufendeNummer

        private static string GetLaufendeNummer(string name, int companyId, bool update)
        {
            // Static, and not using _dbConnection. @nNoUpdate is the inverse of update: true sends
            // 0 and false sends 1.
            return prireTec.DB.getScalar(
                "EXEC [spGetNextNummer] @cName = @Name, @kFirma = @Firma, @nNoUpdate = @NoUpdate",
                new pelriTix("@Name", name, SqlDbType.VarChar),
                new pelriTix("@Firma", companyId, SqlDbType.Int),
                new pelriTix("@NoUpdate", update ? 0 : 1, SqlDbType.Int)
            );
        }


        public string GetOrdernumber(int companyId)
        {
            // Passes update true, so @nNoUpdate is 0.
            return GetLaufendeNummer("Auftrag", companyId, true);
        }

        public string GetCustomernumber()
        {
            // The company comes from the user logged in at BenutzerManager.Current rather than
            // from an argument.
            return GetLaufendeNummer("Kunde", prireTec.BenutzerManager.Current.AngemeldeterBenutzer.Firma.kFirma, true);
        }


        #endregion

        public cylatroEinheitsprache? FindUnitByArtikel(int produktId, int languageId)
        {
            // An id that is not among the loaded languages falls back to the default language.
            var language = FindLanguageById(languageId) ?? FindDefaultLanguage();
            cylatroEinheitsprache? unit = null;
            if (produktId > 0 && !_units.TryGetValue(new(produktId, language.kSprache), out unit))
            {
                // The unit is reached through the product's kVerkaufsEinheit and read in the
                // chosen language.
                const string Query = @"SELECT TOP(1) tEinheitSprache.* FROM [tEinheitSprache] JOIN [tArtikel] ON [tArtikel].kVerkaufsEinheit = [tEinheitSprache].kEinheit WHERE [tEinheitSprache].kSprache = @LanguageId AND [tArtikel].kArtikel = @ProduktId;";

                var parameters = new IDbDataParameter[]
                {
                    new pelriTix("@ProduktId", produktId, SqlDbType.Int).oParameter,
                    new pelriTix("@LanguageId", language.kSprache, SqlDbType.Int).oParameter,
                };

                unit = _dbConnection.Query<cylatroEinheitsprache>(Query, parameters).FirstOrDefault();
                if(unit != null)
                {
                    if(unit.kEinheit > 0 && unit.kSprache > 0)
                    {
                        // Keyed by product id and kSprache, not by kEinheit, so two products with
                        // the same unit are cached separately.
                        _units[new(produktId, unit.kSprache)] = unit;
                    }
                }
            }

            return unit;
        }

        public cylatroFirma? FindCompanyById(int companyId)
        {
            cylatroFirma? company = null;
            // Ids of zero or below give null. Otherwise the cache is checked before tfirma is
            // read.
            if (companyId > 0 && !_companies.TryGetValue(companyId, out company))
            {
                const string Query = @"SELECT TOP(1) * FROM [tfirma] WHERE [tfirma].kFirma = @CompanyId;";

                var parameters = new IDbDataParameter[]
                {
                    new pelriTix("@CompanyId", companyId, SqlDbType.Int).oParameter,
                };

                company = _dbConnection.Query<cylatroFirma>(Query, parameters).FirstOrDefault();
                if(company != null)
                {
                    if(company.kFirma > 0)
                    {
                        _companies[company.kFirma] = company;
                    }
                }
            }

            return company;
        }

        public int? GetStandardSteuerklasse()
        {
            // TOP(1) has no ORDER BY, so when several tax classes carry nStandard = 1, the
            // database picks which one is returned.
            const string Query = @"
SELECT TOP(1) tSteuerklasse.kSteuerklasse
FROM dbo.tSteuerklasse
WHERE tSteuerklasse.nStandard = 1";

            return _dbConnection.ExecuteScalar<int?>(Query);
        }

        public int? GetSteuerklasseVersandart(int kVersandart)
        {
            const string Query = @"
SELECT TOP(1) tversandart.kSteuerklasse
FROM dbo.tversandart
WHERE tversandart.kVersandArt = @VersandartId";

            // The anonymous object's VersandartId property supplies the @VersandartId parameter.
            return _dbConnection.ExecuteScalar<int?>(Query, new { VersandartId = kVersandart });
        }

        /// <summary>
        /// Per-instance caches keyed by each entity's primary id. Find methods fill them on
        /// database hits with a positive key, and Save methods overwrite entries.
        /// </summary>
        private readonly Dictionary<int, cylatroWarenlagereingang> _goodsReceipt = new();

        private readonly Dictionary<int, cylatroKontodaten> _customerPaymentInfos = new();
        private readonly Dictionary<int, cylatroKunde> _customers = new();
        private readonly Dictionary<int, cylatroKundeeigenesfeld> _ownFields = new();
        private readonly Dictionary<int, cylatroRechnung> _bills = new();
        private readonly Dictionary<int, jallaZa> _products = new();
        /// <summary>
        /// The key is (kArtikel, kSprache, kPlattform, 0).
        /// </summary>
        private readonly Dictionary<Tuple<int, int, int, int>, jallaZabeschreibung> _productDescriptions = new();
        private readonly Dictionary<int, cylatroEigenschaft> _productVariations = new();
        /// <summary>
        /// The key is (kEigenschaft, kSprache).
        /// </summary>
        private readonly Dictionary<Tuple<int, int>, cylatroEigenschaftsprache> _productVariationLanguages = new();
        private readonly Dictionary<int, cylatroEigenschaftwert> _productVariationValues = new();
        /// <summary>
        /// The key is (kEigenschaftWert, kSprache).
        /// </summary>
        private readonly Dictionary<Tuple<int, int>, cylatroEigenschaftwertsprache> _productVariationValueLanguages = new();
        /// <summary>
        /// Keyed by kStueckliste. Each entry holds every row of the part list, which may be an
        /// empty list.
        /// </summary>
        private readonly Dictionary<int, List<cylatroStueckliste>> _partList = new();
        private readonly Dictionary<int, cylatroAuftrag> _orders = new();
        private readonly Dictionary<int, cylatroXmlbestellimport> _xmlOrderImports = new();
        /// <summary>
        /// The key is (kAttribut, kSprache).
        /// </summary>
        private readonly Dictionary<Tuple<int, int>, cylatroAttributsprache> _attributeLanguages = new();
        private readonly Dictionary<int, cylatroWaehrung> _currencies = new();
        private readonly Dictionary<int, cylatroText> _texts = new();
        private readonly Dictionary<int, bririLia> _stockItems = new();
        /// <summary>
        /// The key is (product id, kSprache).
        /// </summary>
        private readonly Dictionary<Tuple<int, int>, cylatroEinheitsprache> _units = new();
        private readonly Dictionary<int, cylatroFirma> _companies = new();

        /// <summary>
        /// Used by most lookups and entity writes. Stored procedures, static helpers and resolved
        /// services do their own data access.
        /// </summary>
        private readonly IDbConnection _dbConnection;
        private readonly bool _disposeConnection;
        /// <summary>
        /// Reference tables loaded whole on first access through their properties. The loaders are
        /// set in the constructor.
        /// </summary>
        private readonly Lazy<Dictionary<string, cylatroLand>> _countries;
        private readonly Lazy<Dictionary<int, cylatroSpracheused>> _languages;
        private readonly Lazy<Dictionary<int, ixdaZa>> _paymentMethodes;
        private readonly Lazy<Dictionary<int, cylatroVersandart>> _shippingMethods;
        private readonly Lazy<Dictionary<cylatroOptionsList.Keys, cylatroOptions>> _options;
    }
}
