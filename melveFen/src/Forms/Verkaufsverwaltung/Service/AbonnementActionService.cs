/*
 * Turns user actions on Abonnement orders into calls on the core sales services, wrapping incoming
 * int ids into VerkaufAuftragKey values before passing them on. ZusammenfassenService is injected,
 * and two core services are resolved once in the constructor and kept in fields. Dialog services
 * are resolved through WawiCoreConnector.InstanceResolver anew on each call. Creating orders from
 * Abonnements can be followed by print or email output through the shared AusgabeController, using
 * the keys of the orders that were actually created.
 */
using System.Linq;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using prireTec.Attributes;
using CYLATRO.Shared;
using CYLATRO.Data.Contracts.TransferObjects.Authorization;
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Keys;
using CYLATRO.Wawi.Verkaufsverwaltung.Core.Contracts.ApplicationServices;
using prireTec.classes.solsaTec.Verkauf;
using CYLATRO.Ausgabe;
using CYLATRO.Ausgabe.Einstellungen;
using CYLATRO.Ausgabe.Elemente;
using CYLATRO.Ausgabe.Vorlagensets;
using melveFen.Classes.Ausgabe;
using melveFen.Classes.Ausgabe.Elemente;
using melveFen.Forms.Service.DialogMessage;
using melveFen.Forms.Service.Logging;
using melveFen.Forms.Verkaufsverwaltung.Forms;
using CYLATRO.Wawi.Verkaufsverwaltung.Core.ApplicationServices;
using CYLATRO.Wawi.Verkaufsverwaltung.Contracts.Auftragsdetails;
using melveFen.Classes.Rechteverwaltung;
using CYLATRO.Wawi.Verkaufsverwaltung.Contracts.Dialoge.BearbeiterWechseln;
using CYLATRO.Wawi.Verkaufsverwaltung.Core.Contracts.TransferObjects.Result;
using melveFen.Forms.Service.Base;
using melveFen.WawiKern;

namespace melveFen.Forms.Verkaufsverwaltung.Service;

public class AbonnementActionService : ServiceBase
{
    private readonly ZusammenfassenService _zusammenfassenService;

    private readonly IVerkaufAuftragActionService _verkaufAuftragActionService;

    private readonly IAuftragsdetailsService _auftragsdetailsService;

    [MethodImpl(MethodImplOptions.NoInlining)]
    public AbonnementActionService(ILoggingFacade logger, IDialogMessageFacade dialogMessage, ZusammenfassenService zusammenfassenService)
        : base(logger, dialogMessage)
    {
        base.ServiceName = "Verkaufsverwaltung - AbonnementActionService";
        _zusammenfassenService = zusammenfassenService;
        // Resolved once here and held for the object's lifetime, unlike the dialog services, which
        // the methods below resolve on every call.
        _verkaufAuftragActionService = WawiCoreConnector.InstanceResolver.GetInstance<IVerkaufAuftragActionService>();
        _auftragsdetailsService = WawiCoreConnector.InstanceResolver.GetInstance<IAuftragsdetailsService>();
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public void Erstellen()
    {
        LogDebug("VerkaufVorgangBearbeitenForm");
        // The dialog service is responsible for the creation dialog; this method returns nothing
        // and does not learn whether an Abonnement was created.
        WawiCoreConnector.InstanceResolver.GetInstance<IAuftragsdetailsDialogService>().CreateAbonnement();
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public void UpdateSteuerschluessel(IEnumerable<int> abonnementIds)
    {
        // Select is deferred, so each id is wrapped into a key only as the core service enumerates
        // the sequence; an empty input passes an empty sequence.
        _verkaufAuftragActionService.UpdateSteuerschluessel(abonnementIds.Select((int auftragId) => new VerkaufAuftragKey(auftragId)));
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public void Bearbeiten(VerkaufAuftragKey verkaufAuftragKey)
    {
        LogDebug("VerkaufVorgangBearbeitenForm");
        WawiCoreConnector.InstanceResolver.GetInstance<IAuftragsdetailsDialogService>().EditModel(verkaufAuftragKey);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public void Loeschen(IEnumerable<int> auftragsIds)
    {
        LogDebug("VerkaufAktionenService");
        // The rights check comes first: without the delete right, no dialog is shown, nothing is
        // deleted and only the rights error is reported.
        if (Rechte.Instance.CheckRecht(BenutzerRecht.AufVerkaufsvorgang_Löschen_20489))
        {
            using (VerkaufVorgangLoeschenForm verkaufVorgangLoeschenForm = new VerkaufVorgangLoeschenForm(LöschenVorgang.Abonnement))
            {
                // Only DialogResult.Yes deletes; any other result leaves the orders untouched. The
                // form's Grund is read before the using block disposes the form.
                if (verkaufVorgangLoeschenForm.ShowDialog() == DialogResult.Yes)
                {
                    _verkaufAuftragActionService.AuftragLoeschen(auftragsIds.Select((int item) => new VerkaufAuftragKey(item)), verkaufVorgangLoeschenForm.Grund);
                }
            }
        }
        else
        {
            DialogMessage.ShowRightsError(BenutzerRecht.AufVerkaufsvorgang_Löschen_20489);
        }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public void BearbeiterWechseln(IEnumerable<int> auftragsIds)
    {
        LogDebug("VerkaufAktionenService - Bearbeiter wechseln");
        // Materialized so the input is enumerated once for the emptiness check and once for the
        // key projection; with no ids, the dialog is never opened.
        List<int> list = auftragsIds.ToList();
        if (list.Any())
        {
            WawiCoreConnector.InstanceResolver.GetInstance<IBearbeiterWechselnDialogService>().OpenDialog(list.Select((int auftragsId) => new VerkaufAuftragKey(auftragsId)));
        }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public bool Zusammenfassen(IEnumerable<VerkaufAuftragKey> auftragKeys)
    {
        LogDebug("VerkaufAuftragService - Abonnement Zusammenfassen");
        // Returns the ZusammenfassenService result unchanged, so true or false means whatever that
        // service reports.
        return _zusammenfassenService.AbonnementZusammenfassen(auftragKeys);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public void CreateAuftraege(IEnumerable<VerkaufAuftragKey> auftragKeys, bool drucken = false, bool mailen = false)
    {
        AbonnementAnlegenResult abonnementAnlegenResult = _auftragsdetailsService.CreateAndSaveAuftraegForAbonnements(auftragKeys);
        // An error is reported but does not end the method: orders created despite the error are
        // still printed or mailed below.
        if (abonnementAnlegenResult.HasError)
        {
            DialogMessage.ShowError("Beim Anlegen des Aufträges von Abonnements ist ein Fehler aufgetreten.", "Abonnements");
        }
        // If nothing was created, there is no output, even when drucken or mailen is true.
        if (!abonnementAnlegenResult.AngelegteAuftragKeys.Any())
        {
            return;
        }
        // The two flags are checked separately. When both are true, the created orders are printed
        // and then mailed.
        if (drucken)
        {
            // Only the kAuftrag ints are passed on; PrintAuftraege wraps them all into one
            // AuftragAusgabeElement, so the print and email runs each cover every created order
            // together.
            PrintAuftraege(abonnementAnlegenResult.AngelegteAuftragKeys.Select((VerkaufAuftragKey key) => key.kAuftrag), AusgabeModus.Drucken);
        }
        if (mailen)
        {
            PrintAuftraege(abonnementAnlegenResult.AngelegteAuftragKeys.Select((VerkaufAuftragKey key) => key.kAuftrag), AusgabeModus.Email);
        }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public void CreateAuftragWithGui(VerkaufAuftragKey auftragKey)
    {
        // Keys for which IsNullOrNew returns true are skipped without any message.
        if (!auftragKey.IsNullOrNew())
        {
            WawiCoreConnector.InstanceResolver.GetInstance<IAuftragsdetailsDialogService>().CreateAuftragFromAbonnement(auftragKey);
        }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private void PrintAuftraege(IEnumerable<int> auftragIds, AusgabeModus ausgabeModus)
    {
        AuftragAusgabeElement auftragAusgabeElement = new AuftragAusgabeElement(auftragIds);
        // The same element is both executed and handed to the settings, and the mode alone decides
        // between printing and email.
        AusgabeController.Instance.Execute(auftragAusgabeElement, new AusgabeEinstellungen(auftragAusgabeElement, ausgabeModus));
    }
}
