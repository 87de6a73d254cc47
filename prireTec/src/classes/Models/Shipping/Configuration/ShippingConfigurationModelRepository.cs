using System;
using System.Data;
using System.Linq;

namespace prireTec.classes.Models.Shipping.Configuration
{
    /// <summary>
    /// Liest und schreibt die Einstellungen der Versandschnittstelle einer Versandart (tVersandschnittstellenkonfiguration:
    /// kVersandArt, cKey, cValue). Die Einstellungen eines weiteren Bereichs (Amazon, Versand-Cloud) tragen dessen Präfix
    /// ("Bereich.") vor ihrem Schlüssel; die von CYLATRO-Shipping stehen ohne Präfix.
    /// </summary>
    public class ShippingConfigurationModelRepository
    {
        private readonly string _cPraefix;

        public ShippingConfigurationModelRepository()
            : this("")
        {
        }

        protected ShippingConfigurationModelRepository(string cPraefix)
        {
            _cPraefix = cPraefix;
        }

        /// <summary>Die Einstellungen der Versandart; null, wenn für sie keine gespeichert sind.</summary>
        public CylatroShippingConfigurationModel Load(int kVersandArt)
        {
            DataTable oZeilen = DB.getDataRows("SELECT cKey, cValue FROM tVersandschnittstellenkonfiguration WHERE kVersandArt = @kVersandArt",
                new pelriTix("@kVersandArt", kVersandArt));
            var oModel = Create(kVersandArt);
            foreach (DataRow oZeile in oZeilen.Rows.Cast<DataRow>().Where(z => GehoertZumBereich(Convert.ToString(z["cKey"]))))
            {
                oModel.Werte[Convert.ToString(oZeile["cKey"]).Substring(_cPraefix.Length)] = oZeile["cValue"] as string;
            }
            return oModel.Werte.Count > 0 ? oModel : null;
        }

        /// <summary>Schreibt jeden Wert unter dem Schlüssel der Versandart: eine vorhandene Zeile wird geändert, sonst angelegt.</summary>
        public void Save(ICylatroShippingConfigurationModel model)
        {
            foreach (var oWert in ((CylatroShippingConfigurationModel)model).Werte)
            {
                DB.executeCommandSQL("UPDATE tVersandschnittstellenkonfiguration SET cValue = @cValue WHERE kVersandArt = @kVersandArt AND cKey = @cKey; "
                    + "IF @@ROWCOUNT = 0 INSERT INTO tVersandschnittstellenkonfiguration (kVersandArt, cKey, cValue) VALUES (@kVersandArt, @cKey, @cValue);",
                    new pelriTix("@kVersandArt", model.kVersandArt), new pelriTix("@cKey", _cPraefix + oWert.Key), new pelriTix("@cValue", (object)oWert.Value ?? DBNull.Value));
            }
        }

        /// <summary>Entfernt die Einstellungen dieses Bereichs der Versandart.</summary>
        public void Delete(ICylatroShippingConfigurationModel model)
        {
            if (_cPraefix.Length == 0)
            {
                solsaTec.cylatroVersandschnittstellenkonfigurationList.DeleteBykVersandart(model.kVersandArt);
                return;
            }
            DB.executeCommandSQL("DELETE FROM tVersandschnittstellenkonfiguration WHERE kVersandArt = @kVersandArt AND cKey LIKE @cPraefix",
                new pelriTix("@kVersandArt", model.kVersandArt), new pelriTix("@cPraefix", _cPraefix + "%"));
        }

        private bool GehoertZumBereich(string cKey)
        {
            return _cPraefix.Length == 0 ? !cKey.Contains(".") : cKey.StartsWith(_cPraefix, StringComparison.OrdinalIgnoreCase);
        }

        protected virtual CylatroShippingConfigurationModel Create(int kVersandArt)
        {
            return new CylatroShippingConfigurationModel(kVersandArt);
        }
    }
}
