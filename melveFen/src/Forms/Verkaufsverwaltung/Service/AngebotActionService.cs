/*
 * Bundles the user actions on quotes (Angebote): deleting, changing the editor, duplicating as a
 * quote or an order, and creating a subscription, a quote or an order from a quote. Each method
 * logs its own name first. The guarded actions check user rights through Rechte.Instance and, if a
 * right is missing, show a rights error and return false. The work itself is handed to services
 * resolved from the dependency resolver at call time. A true result means the action was handed
 * on.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Infrastructure.Ioc;
using CYLATRO.Wawi.Verkaufsverwaltung.Contracts.Auftragsdetails;
using CYLATRO.Wawi.Verkaufsverwaltung.Contracts.Dialoge.BearbeiterWechseln;
using melveFen.Classes.Rechteverwaltung;
using melveFen.Forms.Service.Base;
using melveFen.Forms.Service.DialogMessage;
using melveFen.Forms.Service.Logging;
using melveFen.Forms.Verkaufsverwaltung.Forms;
using CYLATRO.Data.Contracts.TransferObjects.Authorization;
using prireTec.classes.virtualDBClasses;
using cyteVo;
using CYLATRO.Wawi.Verkaufsverwaltung.Core.Contracts.ApplicationServices;

namespace melveFen.Forms.Verkaufsverwaltung.Service;

public class AngebotActionService : ServiceBase
{
    private readonly AuftragActionService _auftragService;
    private readonly ZusammenfassenService _zusammenfassenService;

    public AngebotActionService(ILoggingFacade logger, IDialogMessageFacade dialogMessage, AuftragActionService auftragService, ZusammenfassenService zusammenfassenService) : base(logger, dialogMessage)
    {
        ServiceName = nameof(AngebotActionService);
        _auftragService = auftragService;
        _zusammenfassenService = zusammenfassenService;
    }

    /// <summary>
    /// Returns false for an empty id list without checking rights or showing any dialog.
    /// </summary>
    public bool Loeschen(IEnumerable<int> angebotsIds)
    {
        LogDebug(nameof(Loeschen));
        // Materialized because the ids are enumerated several times: Any, the notify loop and the
        // key projection.
        List<int> list = angebotsIds.ToList();
        if (!list.Any())
        {
            return false;
        }

        if (Rechte.Instance.CheckRecht(BenutzerRecht.Entity_Delete_Angebot_395))
        {
            // The dialog is disposed when the block ends, so Grund is read inside it. Only
            // DialogResult.Yes continues; any other result returns false.
            using (VerkaufVorgangLoeschenForm verkaufVorgangLoeschenForm = new VerkaufVorgangLoeschenForm(LöschenVorgang.Angebot))
            {
                if (verkaufVorgangLoeschenForm.ShowDialog() != DialogResult.Yes)
                {
                    return false;
                }

                // Each id is announced to receivers as deleted before the deletion request is
                // sent.
                foreach (int item in list)
                {
                    cyteVo.cyteVo.NotifyReceiver(new DispatchableAngebot(item), 2, NotifyArguments.Deleted);
                }

                // The ids become VerkaufAuftragKey values and are passed together with the reason
                // entered in the dialog.
                this.GetDependencyResolver().GetInstance<IVerkaufAuftragActionService>()
                    .AuftragLoeschen(list.Select((int k) => new VerkaufAuftragKey(k)), verkaufVorgangLoeschenForm.Grund);
                return true;
            }
        }

        // Reached only when the delete right is missing.
        DialogMessage.ShowRightsError(BenutzerRecht.Entity_Delete_Angebot_395);
        return false;
    }

    /// <summary>
    /// Has no rights check here; the result is whatever the dialog service returns.
    /// </summary>
    public bool BearbeiterWechseln(IEnumerable<int> auftragsIds)
    {
        LogDebug(nameof(BearbeiterWechseln));
        auftragsIds = auftragsIds.ToList();
        return this.GetDependencyResolver().GetInstance<IBearbeiterWechselnDialogService>().OpenDialog(auftragsIds.Select((int auftragsId) => new VerkaufAuftragKey(auftragsId)));
    }

    /// <summary>
    /// Needs both the edit and the create right for quotes. Edit is checked first, so a user
    /// missing both sees only the edit-right error.
    /// </summary>
    public bool DuplizierenAlsAngebot(int kAuftrag)
    {
        LogDebug(nameof(DuplizierenAlsAngebot));
        if (!Rechte.Instance.CheckRecht(BenutzerRecht.Entity_Edit_Angebot_392))
        {
            DialogMessage.ShowRightsError(BenutzerRecht.Entity_Edit_Angebot_392);
            return false;
        }

        if (Rechte.Instance.CheckRecht(BenutzerRecht.Entity_Create_Angebot_394))
        {
            this.GetDependencyResolver().GetInstance<IAuftragsdetailsDialogService>().DupliziereAngebot(new VerkaufAuftragKey(kAuftrag));
            return true;
        }

        DialogMessage.ShowRightsError(BenutzerRecht.Entity_Create_Angebot_394);
        return false;
    }

    /// <summary>
    /// Has no rights check and no result.
    /// </summary>
    public void AbonnementErstellen(int auftragsId)
    {
        LogDebug(nameof(AbonnementErstellen));
        this.GetDependencyResolver().GetInstance<IAuftragsdetailsDialogService>()
            .CreateAbonnement(new VerkaufAuftragKey(auftragsId));
    }

    /// <summary>
    /// Works like DuplizierenAlsAngebot but checks the order rights: edit first, then create.
    /// </summary>
    public bool DuplizierenAlsAuftrag(int kAuftrag)
    {
        LogDebug(nameof(DuplizierenAlsAuftrag));
        if (!Rechte.Instance.CheckRecht(BenutzerRecht.Entity_Edit_Auftrag_373))
        {
            DialogMessage.ShowRightsError(BenutzerRecht.Entity_Edit_Auftrag_373);
            return false;
        }

        if (Rechte.Instance.CheckRecht(BenutzerRecht.Entity_Create_Auftrag_376))
        {
            this.GetDependencyResolver().GetInstance<IAuftragsdetailsDialogService>().DupliziereAuftrag(new VerkaufAuftragKey(kAuftrag));
            return true;
        }

        DialogMessage.ShowRightsError(BenutzerRecht.Entity_Create_Auftrag_376);
        return false;
    }

    /// <summary>
    /// Starts a new quote for the customer given by kKunde.
    /// </summary>
    public void AngebotErstellen(int kKunde)
    {
        LogDebug(nameof(AngebotErstellen));
        this.GetDependencyResolver().GetInstance<IAuftragsdetailsDialogService>().CreateAngebot(new KundeKey(kKunde));
    }

    /// <summary>
    /// Takes an existing key rather than an int; the order is built from that quote.
    /// </summary>
    public void AuftragErstellen(VerkaufAuftragKey angebotKey)
    {
        LogDebug(nameof(AuftragErstellen));
        this.GetDependencyResolver().GetInstance<IAuftragsdetailsDialogService>().CreateAuftragFromAngebot(angebotKey);
    }
}
