using System;
using System.Collections.Generic;
using prireTec.classes.solsaTec;

namespace prireTec.classes.Models.Shipping.Configuration
{
    /// <summary>
    /// Die Einstellungen einer Versandart als Schlüssel und Wert, je eine Zeile in tVersandschnittstellenkonfiguration.
    /// </summary>
    public class CylatroShippingConfigurationModel : ICylatroShippingConfigurationModel
    {
        public CylatroShippingConfigurationModel(int kVersandArt)
        {
            this.kVersandArt = kVersandArt;
        }

        public int kVersandArt { get; private set; }

        /// <summary>Der Name der Versandart, mit den Einstellungen gespeichert.</summary>
        public string VersandartName
        {
            get { return Werte.TryGetValue(nameof(VersandartName), out string cName) ? cName : null; }
            set { Werte[nameof(VersandartName)] = value; }
        }

        /// <summary>Die Werte unter ihrem Schlüssel (cKey).</summary>
        public IDictionary<string, string> Werte { get; } = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);

        public void UpdateVersandArt(cylatroVersandart oVersandart)
        {
            kVersandArt = oVersandart.kVersandArt;
            VersandartName = oVersandart.cName;
        }
    }
}
