using System;
using System.Security.Cryptography;
using System.Text;
using prireTec.classes.Models.Shipping;

namespace prireTec.classes.solsaTec
{
    public partial class cylatroLieferschein
    {
        /// <summary>
        /// Der Hash (MD5, hexadezimal) eines Pakets des Lieferscheins mit den Einstellungen seiner Versandart: ändert sich
        /// eines davon, passt ein gespeichertes Etikett nicht mehr zum Paket.
        /// </summary>
        public string GetCylatroShippingHash(IShippingVersandPaket versand, string configuration)
        {
            string cDaten = string.Join("|", kLieferschein, versand.kVersand, versand.kVersandArt, configuration);
            using (var oMd5 = MD5.Create())
            {
                return BitConverter.ToString(oMd5.ComputeHash(Encoding.UTF8.GetBytes(cDaten))).Replace("-", string.Empty);
            }
        }
    }
}
