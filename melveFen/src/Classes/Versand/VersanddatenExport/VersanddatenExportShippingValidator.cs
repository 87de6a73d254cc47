using System.Collections.Generic;
using System.Linq;
using CYLATRO.Infrastructure.Ioc;
using CYLATRO.Wawi.Contracts.Windows;
using prireTec.classes.solsaTec;

namespace melveFen.Classes.Versand.VersanddatenExport
{
    /// <summary>
    /// Checks before a shipping data export that the delivery notes have shipping data to export: a parcel whose
    /// shipping method names an export template that exists.
    /// </summary>
    public static class VersanddatenExportShippingValidator
    {
        public enum ValidationMode
        {
            /// <summary>Every delivery note must have shipping data to export.</summary>
            All,
        }

        /// <summary>
        /// True when the delivery notes pass; otherwise the user is told which do not (by key), and false.
        /// </summary>
        public static bool CheckLieferscheine(List<int> lLieferscheinIds, ValidationMode validationMode)
        {
            List<cylatroLieferschein> lLieferscheine = cylatroLieferscheinList.FindComplete(lLieferscheinIds);
            List<int> lOhneExport = lLieferscheinIds
                .Where(kLieferschein => !lLieferscheine.Any(oLieferschein => oLieferschein.kLieferschein == kLieferschein
                    && oLieferschein.Versand.Any(oPaket => FindeExportvorlage(oPaket.kVersandArt) != null)))
                .ToList();
            if (!lOhneExport.Any())
                return true;

            typeof(VersanddatenExportShippingValidator).GetDependencyResolver().GetInstance<IMessageWindowService>()
                .ShowMessage("Keine Versanddaten zum Exportieren (keine Exportvorlage an der Versandart) für die Lieferscheine: " + string.Join(", ", lOhneExport));
            return false;
        }

        /// <summary>The export template of the shipping method; null where the method names none or it does not exist.</summary>
        internal static cylatroExportvorlage FindeExportvorlage(int kVersandArt)
        {
            var oVersandart = new cylatroVersandart();
            if (kVersandArt <= 0 || !oVersandart.fillFromDB(kVersandArt) || oVersandart.kVersanddatenExportVorlage <= 0)
                return null;
            var oVorlage = new cylatroExportvorlage();
            return oVorlage.fillFromDB(oVersandart.kVersanddatenExportVorlage) ? oVorlage : null;
        }
    }
}
