/*
 * Resolves a payment module code to a payment method record, creating and saving one when neither
 * a record name nor a language name matches. Both lists are loaded once per instance, and new
 * records are added to the cached list so later calls reuse them.
 */
using System.Linq;
using prireTec.classes;
using prireTec.classes.solsaTec;
using prireTec.classes.ConnectorClasses.AdditionalClasses;

namespace melveFen.ControllerClasses.Connector.Abgleich.SaveClasses
{
    public class ZahlungsartHelper
    {
        private readonly ixdaZaList _zahlungsarten = ixdaZaList.FindAll();

        private readonly ixdaZaspracheList _zahlungsdartSprachen = ixdaZaspracheList.FindAll();

        public ixdaZa GetZahlungsart(string paymentModuleCode)
        {
            ixdaZa zahlungsart = null;

            string name = this.GetZahlungsartName(paymentModuleCode);
            if (string.IsNullOrEmpty(name))
            {
                name = paymentModuleCode;
            }

            if (!string.IsNullOrEmpty(name))
            {
                ixdaZa value = _zahlungsarten.FirstOrDefault(item => item.cName == name);
                if (value == null)
                {
                    // Falls back to language-specific names and returns the record that name
                    // belongs to.
                    ixdaZasprache ixdaZasprache = _zahlungsdartSprachen.FirstOrDefault(item => item.cName == name);
                    zahlungsart = ixdaZasprache == null ? this.CreateNewZahlungsart(name) : ixdaZasprache.Zahlungsart;
                }
                else
                {
                    zahlungsart = value;
                }
            }

            // Only a null or empty code reaches here without a name, and it then gets an unsaved
            // new ixdaZa.
            return zahlungsart ?? new ixdaZa();
        }

        public ixdaZa CreateNewZahlungsart(string name)
        {
            var zahlungsart = new ixdaZa { cName = name };
            zahlungsart.Save();
            _zahlungsarten.Add(zahlungsart);
            return zahlungsart;
        }

        private string GetZahlungsartName(string paymentModuleCode)
        {
            // Searches the mapping by value and returns its key; a null key becomes an empty
            // string, which the caller treats as no mapping.
            return ConnectorZahlungsartenHelper.StandardMapping.FirstOrDefault(item => item.Value == paymentModuleCode).Key ?? "";
        }
    }
}
