/*
 * Turns the names and ISO codes found in incoming sync data into database keys for shipping
 * methods, payment methods and languages. Each lookup reads through the connection passed to the
 * constructor. Shipping goes through a VersandartProvider built on that same connection.
 */
using System.Data;
using Microsoft.Data.SqlClient;
using prireTec;
using prireTec.classes.solsaTec;
using CYLATRO.Database;

namespace melveFen.Classes.Sync
{
    internal class MappingServiceBase
    {
        private readonly VersandartProvider _versandartProvider;

        public MappingServiceBase(IDbConnection connection)
        {
            Connection = connection;
            _versandartProvider = new VersandartProvider(connection);
        }

        internal IDbConnection Connection { get; }

        internal int GetVersandartIdFromShippingName(string shippingName)
        {
            // A blank or whitespace shipping name is looked up as "Selbstabholer" instead.
            return _versandartProvider.GetVersandart(string.IsNullOrWhiteSpace(shippingName) ? "Selbstabholer" : shippingName).kVersandArt;
        }

        /// <summary>
        /// Tries the base name in tZahlungsart first. Only if that gives no positive key does it
        /// try the per-language names in tZahlungsArtSprache. A result of 0 or less means not
        /// found.
        /// </summary>
        private ixdaZa GetZahlungsartIdFromPaymentMethodName(string paymentMethodName)
        {
            var zahlungsartId = Connection.ExecuteScalar<int>(@"
SELECT tZahlungsart.kZahlungsart AS Value
FROM dbo.tZahlungsart
WHERE tZahlungsart.cName = @PaymentMethodName
", new SqlParameter("PaymentMethodName", paymentMethodName));
            if (zahlungsartId <= 0)
            {
                zahlungsartId = Connection.ExecuteScalar<int>(@"
SELECT tZahlungsArtSprache.kZahlungsart AS Value
FROM dbo.tZahlungsArtSprache
WHERE tZahlungsArtSprache.cName = @PaymentMethodName
", new SqlParameter("PaymentMethodName", paymentMethodName));
            }

            return new ixdaZa(zahlungsartId);
        }

        /// <summary>
        /// When neither table knows the name, a new payment method is created under that name, so
        /// callers always get a created or existing entry.
        /// </summary>
        internal ixdaZa GetOrCreateZahlungsart(string paymentMethodName)
        {
            var zahlungsart = GetZahlungsartIdFromPaymentMethodName(paymentMethodName);
            if (zahlungsart.kZahlungsart <= 0)
            {
                zahlungsart = new ControllerClasses.Connector.Abgleich.SaveClasses.ZahlungsartHelper().CreateNewZahlungsart(paymentMethodName);
            }

            return zahlungsart;
        }
        
        /// <summary>
        /// Matches the code against either cISO or cISO2. An unknown code falls back to the
        /// standard language's key instead of failing.
        /// </summary>
        internal int GetSpracheIdFromLanguageIso(string languageIso)
        {
            var languageId = Connection.ExecuteScalar<int>(@"
SELECT tSpracheUsed.kSprache AS Value
FROM dbo.tSpracheUsed
WHERE tSpracheUsed.cISO = @LanguageIso OR tSpracheUsed.cISO2 = @LanguageIso
", new SqlParameter("LanguageIso", languageIso));
            if (languageId > 0)
            {
                return languageId;
            }

            return cylatroSpracheusedList.Standard.kSprache;
        }
    }
}
