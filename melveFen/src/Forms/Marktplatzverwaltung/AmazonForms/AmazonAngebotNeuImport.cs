/*
 * Creates a new, not yet sent Amazon offer row for a Wawi article. It first asks a service,
 * resolved from the IoC container and bound to the given connection, to map the SKU to the
 * article. It then fills a dbPf_amazon_angebot_neu row keyed by SKU, user and platform with
 * quantity, stock limit, price, condition and product ID, and inserts it. The row is inserted even
 * when the condition or product ID cannot be determined, but it is then marked FehlerhafteDaten
 * with a reason text. The condition step must run before the product ID step, because the product
 * ID step checks its flag before clearing the error fields.
 */
using System;
using CYLATRO.Database;
using prireTec.classes.solsaTec;
using CYLATRO.Infrastructure.Ioc;
using CYLATRO.Wawi.Marktplatz.Amazon.Core.Contracts.Domain.Models.ArtikelAufschalten;
using CYLATRO.Wawi.Marktplatz.Amazon.Core.Contracts.Domain.Services.Common;
using prireTec.classes.solsaTecOLD;

namespace melveFen.Forms.Marktplatzverwaltung.AmazonForms
{
    /// <summary>
    /// Import für fehlende Amazon-Angebote
    /// </summary>
    public class AmazonAngebotNeuImport
    {
        public void Import(IArtikelAufschaltenModel artikelAufschaltenModel, IDatabaseConnection connection, cylatroPf_amazon_angebot angebot)
        {
            var service = this.GetInstanceResolver().GetInstance<IArtikelAufschaltenInitializerService>().Initialize(connection);
            // The mapping is created before the row is built, so it exists even when the row ends
            // up marked as faulty.
            service.CreateAmazonAngebotMapping(artikelAufschaltenModel.AmazonSku, artikelAufschaltenModel.UserId, angebot.Artikel.kArtikel);

            var amazonAngebot = new dbPf_amazon_angebot_neu();
            amazonAngebot.@set(dbPf_amazon_angebot_neu_Fields.cSellerSKU, artikelAufschaltenModel.AmazonSku);
            amazonAngebot.@set(dbPf_amazon_angebot_neu_Fields.kUser, artikelAufschaltenModel.UserId);
            amazonAngebot.@set(dbPf_amazon_angebot_neu_Fields.nPlattform, artikelAufschaltenModel.PlattformId);
            // select3PK is given the three key fields set just above, so they have to be set
            // first; all other fields are set after it.
            amazonAngebot.select3PK(dbPf_amazon_angebot_neu_Fields.cSellerSKU, dbPf_amazon_angebot_neu_Fields.kUser, dbPf_amazon_angebot_neu_Fields.nPlattform);
            amazonAngebot.@set(dbPf_amazon_angebot_neu_Fields.fMenge, artikelAufschaltenModel.Menge);
            amazonAngebot.@set(dbPf_amazon_angebot_neu_Fields.fMaxBestand, artikelAufschaltenModel.MaxBestand);
            // The model holds the price as decimal, and the column is written as double.
            amazonAngebot.@set(dbPf_amazon_angebot_neu_Fields.fPrice, (double)artikelAufschaltenModel.Preis);
            amazonAngebot.@set(dbPf_amazon_angebot_neu_Fields.kArtikel, angebot.Artikel.kArtikel);

            // Carries a missing condition into the product ID step so a successful lookup does not
            // clear that error.
            var zustandFehlt = false;
            if (artikelAufschaltenModel.ZustandAusArtikelBeziehen)
            {
                var kildst = connection.ExecuteScalar<int>(
                    "select kildst from tildst where kArtikel = @KArtikel",
                    new { angebot.Artikel.kArtikel });

                // A kildst of zero or less counts as no stored condition and takes the error path.
                if (kildst > 0)
                {
                    amazonAngebot.@set(dbPf_amazon_angebot_neu_Fields.nItemCondition, kildst);
                }
                else
                {
                    amazonAngebot.@set(dbPf_amazon_angebot_neu_Fields.nItemCondition, 0); // kein Zustand angegeben
                    zustandFehlt = true;
                    amazonAngebot.@set(dbPf_amazon_angebot_neu_Fields.nFehler, (int)AmazonAngebotFehler.FehlerhafteDaten);
                    amazonAngebot.@set(dbPf_amazon_angebot_neu_Fields.cFehlerhafteDaten, "Kein Zustand in Wawi-Artikel hinterlegt.");
                }
            }
            else
            {
                // The model's condition enum is stored as its integer value without a range check.
                amazonAngebot.@set(dbPf_amazon_angebot_neu_Fields.nItemCondition, (int)artikelAufschaltenModel.Zustand);
            }

            var productIdSearchParameters = new AmazonGetProductIdParameters
            {
                ArtikelAufschaltenModel = artikelAufschaltenModel,
                ArtikelId = angebot.Artikel.kArtikel
            };

            // The lookup fills ProductId and ProductIdType on the parameter object; on success the
            // error is reset to no error unless the condition branch flagged one.
            var getProductIdSucceeded = service.TryGetProductIdAndProductType(productIdSearchParameters);
            if (getProductIdSucceeded)
            {
                amazonAngebot.@set(dbPf_amazon_angebot_neu_Fields.cProductId, productIdSearchParameters.ProductId);
                amazonAngebot.@set(dbPf_amazon_angebot_neu_Fields.nProductIdType, (int)productIdSearchParameters.ProductIdType);
                if (!zustandFehlt)
                {
                    amazonAngebot.@set(dbPf_amazon_angebot_neu_Fields.nFehler, (int)AmazonAngebotFehler.KeinFehler);
                    amazonAngebot.@set(dbPf_amazon_angebot_neu_Fields.cFehlerhafteDaten, String.Empty);
                }
            }
            else
            {
                // This branch overwrites any condition error text, so when both steps fail only
                // the product ID reason is kept. nFehler holds FehlerhafteDaten either way.
                amazonAngebot.@set(dbPf_amazon_angebot_neu_Fields.cProductId, String.Empty);
                amazonAngebot.@set(dbPf_amazon_angebot_neu_Fields.nProductIdType, (int)AmazonProductIdType.Nicht_angegeben);
                amazonAngebot.@set(dbPf_amazon_angebot_neu_Fields.nFehler, (int)AmazonAngebotFehler.FehlerhafteDaten);
                amazonAngebot.@set(dbPf_amazon_angebot_neu_Fields.cFehlerhafteDaten, "Ursache: ProductID nicht mit ProductIDType übereinstimmend (AmazonAngebotNeuImport)");
            }

            amazonAngebot.@set(dbPf_amazon_angebot_neu_Fields.cItemName, angebot.cItemName);
            // Local time as fourteen digits from year to second, with no separators.
            amazonAngebot.@set(dbPf_amazon_angebot_neu_Fields.dStartDate, DateTime.Now.ToString("yyyyMMddHHmmss"));

            // This runs only after every field has been set and right before the insert.
            amazonAngebot.nulleLeereFelder();
            amazonAngebot.insert(false);
        }
    }
}
