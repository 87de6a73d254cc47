using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using melveFen.Classes.Ausgabe;
using melveFen.ControllerClasses;
using melveFen.Forms.Ausgabe.Drucken;
using prireTec;
using prireTec.classes.solsaTec;

namespace melveFen.Classes.CppConnector;

/// <summary>
/// Output of a form of the native main program: form type, primary keys and output type as it hands them over.
/// The form type is a <see cref="cylatroDruckvorlage.VorlagenTypen"/>, the keys are those of the documents (separated
/// by ';' or ','), the output type a <see cref="DruckVorgang"/>; for the file outputs (PDF, MHTML, TEXT) the additional
/// data names the file. With bShowDialog the user chooses the template, else the first one of the form type is used.
/// </summary>
public static class CppAusgabeConnector
{
    /// <summary>
    /// Prints each document through <see cref="cylatroDruckManager"/>; returns 0, or 1 when there is no template or the
    /// user cancels its choice.
    /// </summary>
    public static int run(int nFormType, string cPrimaryKeys, string cAdditionalData, int nAusgabeTyp, int bShowDialog)
    {
        var eTyp = (cylatroDruckvorlage.VorlagenTypen)nFormType;
        var eGeraet = (DruckVorgang)nAusgabeTyp;
        int kLLVorlage = Vorlage(nFormType, bShowDialog != 0);
        if (kLLVorlage == 0)
            return 1;

        foreach (int kBeleg in (cPrimaryKeys ?? "").Split(new[] { ';', ',' }, StringSplitOptions.RemoveEmptyEntries).Select(int.Parse))
        {
            Ausgeben(eTyp, kBeleg, kLLVorlage, eGeraet, cAdditionalData);
        }

        return 0;
    }

    /// <summary>
    /// Puts out one document of the form type with the template through <see cref="cylatroDruckManager"/> (a label through
    /// its type's template set); for a print the additional data names the printer (empty: the workplace's), for a file
    /// output the file. Other form types have no output: they throw.
    /// </summary>
    internal static void Ausgeben(cylatroDruckvorlage.VorlagenTypen eTyp, int kBeleg, int kLLVorlage, DruckVorgang eGeraet, string cAdditionalData)
    {
        switch (eTyp)
        {
            case cylatroDruckvorlage.VorlagenTypen.Rechnung:
                cylatroDruckManager.DruckeRechnung(kBeleg, kLLVorlage, eGeraet, cAdditionalData);
                break;
            case cylatroDruckvorlage.VorlagenTypen.Gutschrift:
                cylatroDruckManager.DruckeGutschrift(kBeleg, kLLVorlage, eGeraet, cAdditionalData);
                break;
            case cylatroDruckvorlage.VorlagenTypen.Auftrag:
                cylatroDruckManager.DruckeAuftrag(kBeleg, kLLVorlage, eGeraet, cAdditionalData);
                break;
            case cylatroDruckvorlage.VorlagenTypen.Lieferschein:
                cylatroDruckManager.DruckeLieferschein(kBeleg, kLLVorlage, eGeraet, cAdditionalData);
                break;
            case cylatroDruckvorlage.VorlagenTypen.Packliste:
                cylatroDruckManager.DruckePackliste(kBeleg, kLLVorlage, eGeraet);
                break;
            case cylatroDruckvorlage.VorlagenTypen.LieferantenBestellung:
                cylatroDruckManager.DruckeLieferantenBestellung(kBeleg, kLLVorlage, eGeraet);
                break;
            case cylatroDruckvorlage.VorlagenTypen.FulfillmentAuftrag:
                cylatroDruckManager.DruckeFulfillmentAuftrag(kBeleg, kLLVorlage, eGeraet);
                break;
            case cylatroDruckvorlage.VorlagenTypen.LieferantenBestellungPreisAnfrage:
                cylatroDruckManager.DruckeLieferantenPreisanfrage(kBeleg, kLLVorlage, eGeraet);
                break;
            case cylatroDruckvorlage.VorlagenTypen.Picklist:
                // A pick list belongs to no company; it is printed in the standard language.
                var oSprache = new cylatroSpracheused();
                oSprache.fillWithStandardLanguage();
                cylatroDruckManager.LLDrucke(eTyp, kLLVorlage, kBeleg, 0, oSprache.kSprache, cylatroDruckManager.GetDruckDeviceString(eGeraet), cAdditionalData, 0, cylatroDruckManager.GetSteuerzone(), string.Empty);
                break;
            case cylatroDruckvorlage.VorlagenTypen.LagerPackliste:
                cylatroDruckManager.DruckeLagerPackliste(kBeleg.ToString(), kLLVorlage, eGeraet);
                break;
            case cylatroDruckvorlage.VorlagenTypen.Rueckstandserinnerung:
                // A supplier's back-order reminder (kLieferantenBestellungErinnerung) prints with its supplier order.
                var oErinnerung = new cylatroLieferantenbestellungerinnerung(kBeleg);
                cylatroDruckManager.DruckeRueckstandserinnerung(new cylatroLieferantenbestellung(oErinnerung.kLieferantenBestellung), oErinnerung, kLLVorlage, eGeraet);
                break;
            case cylatroDruckvorlage.VorlagenTypen.Angebot:
                // An offer (an order's record) prints from its key with its company, language and customer's group, as PDFMail reads them.
                var oAngebot = new cylatroBestellung(kBeleg);
                cylatroDruckManager.LLDrucke(eTyp, kLLVorlage, kBeleg, oAngebot.kFirma, oAngebot.kSprache, cylatroDruckManager.GetDruckDeviceString(eGeraet), cAdditionalData, oAngebot.Kunde.kKundenGruppe, cylatroDruckManager.GetSteuerzone(), string.Empty);
                break;
            case cylatroDruckvorlage.VorlagenTypen.Mahnung:
                var oMahnung = new cylatroMahnung(kBeleg);
                cylatroDruckManager.LLDrucke(eTyp, kLLVorlage, kBeleg, oMahnung.kFirma, oMahnung.kSprache, cylatroDruckManager.GetDruckDeviceString(eGeraet), cAdditionalData, oMahnung.Kunde.kKundenGruppe, cylatroDruckManager.GetSteuerzone(), string.Empty);
                break;
            default:
                // The print connector has no record for the labels: a bin's or an article's label prints from its key through its type's template set.
                cylatroObject oEtikett = eTyp == cylatroDruckvorlage.VorlagenTypen.Lagerplatz ? new cylatroWarenlagerplatz(kBeleg)
                    : eTyp == cylatroDruckvorlage.VorlagenTypen.Artikel ? new jallaZaetikett(new sArtikeletikettParams(kBeleg, 1, 0, "", "", "")) : null;
                if (oEtikett == null || !AusgabeController.Instance.Ausgeben(eTyp, oEtikett, eGeraet, cAdditionalData))
                    throw new CppException(CoreAusgabeResources.Ausgabe_Ausgeben_Error_Unbekannter_VorlagenTyp_ + eTyp);
                break;
        }
    }

    /// <summary>The template (kLLVorlage) of the form type: the user's choice, or the first one; 0 for none.</summary>
    internal static int Vorlage(int nFormType, bool bDialog)
    {
        if (bDialog)
        {
            using var oDialog = new DruckVorlage(nFormType);
            return oDialog.ShowDialog() == DialogResult.OK ? oDialog.Vorlage : 0;
        }

        DataTable oVorlagen = DB.getDataRows("EXEC dbo.proc_ausgabeGetVorlagen @nFormType", new pelriTix("@nFormType", nFormType));
        return oVorlagen.Rows.Count > 0 ? Convert.ToInt32(oVorlagen.Rows[0]["frmdesign_ID"]) : 0;
    }
}
