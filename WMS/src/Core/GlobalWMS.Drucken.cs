using System.Linq;
using CYLATRO.Ausgabe.Contracts;
using CYLATRO.Ausgabe.Einstellungen;
using CYLATRO.Ausgabe.Elemente;
using CYLATRO.Ausgabe.Vorlagensets;
using melveFen.Classes.Ausgabe;
using prireTec.Attributes;
using prireTec.classes.solsaTec;

namespace WMS.Core
{
    public partial class GlobalWMS
    {
        /// <summary>
        /// Prints the output element without a dialog, as the WMS prints its labels, lists and documents: on the printer
        /// named (the entries of the default printer and of the template's printer by their names), in
        /// <paramref name="nExemplare"/> copies, with the template set of the form (<paramref name="oFormular"/>: its
        /// key; null: the standard set of the element's type).
        /// </summary>
        public static void Drucken(IAusgabeElement oAusgabeElement, string cDrucker, int nExemplare, cylatroFormular oFormular = null)
        {
            IVorlagenset oVorlagenset = oFormular == null ? null
                : VorlagensetRepository.ReadOnlyInstance.FindAll().FirstOrDefault(set => set.Id == oFormular.kFormular);
            var oEinstellungen = new AusgabeEinstellungen(oAusgabeElement, AusgabeModus.AusgabeSilent, oVorlagenset);

            string cName = cDrucker ?? "";
            if (cName == Drucker.Standarddrucker.Name)
                cName = Drucker.Standarddrucker.Value;
            else if (cName == Drucker.AusVorlage.Name)
                cName = Drucker.AusVorlage.Value;
            oEinstellungen.Drucken.Drucker1 = DruckerRepository.Instance.Get(cName);
            oEinstellungen.Drucken.Drucker1AnzahlExemplare = nExemplare;

            AusgabeController.Instance.Execute(oAusgabeElement, oEinstellungen);
        }
    }
}
