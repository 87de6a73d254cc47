/*
 * Handles the button that resubmits an existing Amazon offer under a new SKU. The handler counts
 * earlier offers to build a suffixed SKU and pre-fills an ArtikelAufschalten model from the
 * current offer in mDataForm. It then shows the dialog and, only on confirmation, passes the
 * edited model to AmazonAngebotNeuImport on the same connection. SwitchFulfillmentIsDefault tests
 * one enum item against a value read through EnumReader.
 */
using System;
using System.Linq;
using talteNor.cylatroForm;
using CYLATRO.Database;
using prireTec.classes.solsaTec;
using CYLATRO.Infrastructure.Ioc;
using CYLATRO.Wawi.Contracts;
using CYLATRO.Wawi.Marktplatz.Amazon.Core.Contracts.Domain.Models.ArtikelAufschalten;
using CYLATRO.Wawi.Marktplatz.Amazon.UI.Contracts.ApplicationServices.ArtikelAufschalten;
using lanvaFen.Reflection;

namespace melveFen.Forms.Marktplatzverwaltung.AmazonForms
{
    public partial class AmazonAngeboteDetails : cylatroForm, ILocalizable
    {
        private async void AngebotAendernBtnClick(object sender, EventArgs e)
        {
            var artikelAufschaltenService = this.GetInstanceResolver().GetInstance<IArtikelAufschaltenUiService>();

            // The connection stays open across the awaited dialog and the import, and it is
            // disposed only after both finish.
            using (var connection = DbConnectionManager.Current.GetDatabaseConnection())
            {
                // The count of existing offers with this trimmed SKU, or a suffixed copy of it, and
                // user becomes the suffix of the new SKU, so a first resubmission of "ABC" gives
                // "ABC - 1" and a second one "ABC - 2". The suffix is
                // appended to the untrimmed SKU below.
                var exists = connection.ExecuteScalar<int>(
                    "select count(kPlattformAngebot) from tPlattformAngebot where (cSellerSKU = @CSellerSKU or cSellerSKU like @CSellerSKU + ' - %') and kUser = @KUser", 
                    new { CSellerSKU = mDataForm.cSellerSKU.Trim(), mDataForm.kUser });

                var model = artikelAufschaltenService.GetEmptyModel();
                model.SingleProductSelected = true;
                model.AngebotNochNichtGesendet = true;
                model.AmazonSku = $"{mDataForm.cSellerSKU} - {exists}";
                model.UserId = mDataForm.kUser;
                model.PlattformId = mDataForm.nPlattform;
                model.Preis = (decimal)mDataForm.fPrice;
                // The cast to int truncates the available stock, so 7.9 becomes a MaxBestand of 7.
                model.MaxBestand = (int)mDataForm.Artikel.LagerbestandEx.fVerfuegbar;
                // Both casts take the stored integers as they are, without checking that they
                // match a defined enum member.
                model.Zustand = (AmazonZustand)mDataForm.nItemCondition;
                model.EinstellenAnhandVonTextWert = mDataForm.cProductId; // ID (EAN,ASIN,GTIN,ISBN,UPC)
                model.AngebotEinstellenModus = (AmazonAngebotEinstellenModus)mDataForm.nProductIdType;

                // If the dialog is cancelled, nothing is written: no mapping is created and no row
                // is inserted.
                if (!await artikelAufschaltenService.ShowDialogAsync(model, connection))
                {
                    return;

                }

                var importNeuAngebot = new AmazonAngebotNeuImport();
                // mDataForm serves as the source offer, so the new row keeps its article key and
                // item name.
                importNeuAngebot.Import(model, connection, mDataForm);
            }
        }

        private bool SwitchFulfillmentIsDefault(EnumValue item)
        {
            // This is true only when the item's Value equals the value EnumReader returns for
            // nSwitchFulfillmentTo of T1e0hmYIqOW.
            return item.Value == EnumReader.GetEnumValue(T1e0hmYIqOW.nSwitchFulfillmentTo).Value;

        }
    }
}
