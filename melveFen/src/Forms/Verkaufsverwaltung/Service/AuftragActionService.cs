/*
 * Runs order actions for the sales UI. Most public methods check the selection or a user right,
 * then hand the work to one of three places: a dialog service fetched from the dependency
 * resolver, the injected deletion or merge services, or the legacy order classes under prireTec.
 * Many methods take raw order ids and wrap each one in a VerkaufAuftragKey. When a right is
 * missing, the method shows an error through DialogMessage and returns false; true only means the
 * action was started or passed on. The constructor resolves three services once, while dialog
 * services are resolved again on each call.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using melveFen.Classes.Marktplatzverwaltung.Amazon;
using melveFen.Classes.Rechteverwaltung;
using melveFen.Classes.Versand.Auslieferung;
using melveFen.Forms.Service.Base;
using melveFen.Forms.Service.DialogMessage;
using melveFen.Forms.Service.Logging;
using melveFen.Forms.Verkaufsverwaltung.Resources;
using melveFen.Forms.Versandverwaltung;
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Data.Contracts.TransferObjects.Authorization;
using CYLATRO.Data.Contracts.TransferObjects.Verkauf;
using CYLATRO.Database;
using CYLATRO.Framework.Core.Tools.Linq;
using CYLATRO.Infrastructure.Ioc;
using CYLATRO.Keys;
using CYLATRO.Wawi.Editors.Contracts.Adresse;
using CYLATRO.Wawi.Editors.Core.Contracts.TransferObjects;
using CYLATRO.Wawi.Verkaufsverwaltung.Contracts.Auftragsdetails;
using CYLATRO.Wawi.Verkaufsverwaltung.Contracts.Dialoge.BearbeiterWechseln;
using CYLATRO.Wawi.Verkaufsverwaltung.Contracts.Zahlungen;
using CYLATRO.Wawi.Delivery.Contracts.Domain;
using CYLATRO.Wawi.Verkaufsverwaltung.Core.Contracts.ApplicationServices;
using CYLATRO.Wawi.Verkaufsverwaltung.Core.Contracts.Domain.Auftrag;
using CYLATRO.Wawi.Verkaufsverwaltung.Core.Contracts.TransferObjects.Auftragssplit;
using CYLATRO.Wawi.Verkaufsverwaltung.Contracts;
using CYLATRO.Data.Contracts.TransferObjects;

namespace melveFen.Forms.Verkaufsverwaltung.Service
{
    /// <summary>
    /// Logging, DialogMessage and ServiceName come from ServiceBase, so every method here reports
    /// through the facades given to the constructor.
    /// </summary>
    public class AuftragActionService : ServiceBase
    {
        private readonly AuftragLoeschenService _auftragLoeschenService;

        private readonly ZusammenfassenService _zusammenfassenService;

        /// <summary>
        /// Main sales service behind the tax key update, key figure calculation, address load and
        /// save, hold and colour actions.
        /// </summary>
        private readonly IVerkaufAuftragActionService _verkaufAufragActionService;

        private readonly IAuftragsdetailsService _auftragsdetailsService;

        private readonly CYLATRO.Wawi.UserManagement.Contracts.IUserAccountService _userAccountService;

        public AuftragActionService(
            ILoggingFacade logger, IDialogMessageFacade dialogMessage, ZusammenfassenService zusammenfassenService,
            AuftragLoeschenService auftragLoeschenService)
            : base(logger, dialogMessage)
        {
            ServiceName = "AuftragActionService";
            _zusammenfassenService = zusammenfassenService;
            _auftragLoeschenService = auftragLoeschenService;

            // These three are resolved once and kept for the life of this instance, unlike the
            // dialog services, which the methods resolve on each call.
            _verkaufAufragActionService = this.GetDependencyResolver().GetInstance<IVerkaufAuftragActionService>();
            _auftragsdetailsService = this.GetDependencyResolver().GetInstance<IAuftragsdetailsService>();
            _userAccountService = this.GetDependencyResolver().GetInstance<CYLATRO.Wawi.UserManagement.Contracts.IUserAccountService>();
        }

        public void Erstellen()
        {
            LogDebug(nameof(Erstellen));

            var auftragsdetailsDialogService = this.GetDependencyResolver().GetInstance<IAuftragsdetailsDialogService>();
            // Both arguments are null, so the dialog service gets no preset values for the new
            // order.
            auftragsdetailsDialogService.CreateAuftrag(null, null);
        }

        public void UpdateSteuerschluessel(IEnumerable<VerkaufAuftragKey> auftragKeys)
        {
            _verkaufAufragActionService.UpdateSteuerschluessel(auftragKeys);
        }

        public void EckdatenBerechnen(IList<VerkaufAuftragKey> auftragKeys)
        {
            _verkaufAufragActionService.EckdatenBerechnen(auftragKeys);
        }

        public void BearbeiteAuftrag(RechnungKey rechnungKey)
        {
            // A null or unsaved invoice key returns at once, with no log entry and no message.
            if (rechnungKey.IsNullOrNew())
            {
                return;
            }

            LogDebug(nameof(BearbeiteAuftrag));
            var auftragsdetailsDialogService = this.GetDependencyResolver().GetInstance<IAuftragsdetailsDialogService>();
            auftragsdetailsDialogService.EditModel(rechnungKey);
        }

        /// <summary>
        /// Both optional values go to the dialog unchanged, so by default there is no owner handle
        /// (0) and the dialog is not modal.
        /// </summary>
        public void Bearbeiten(VerkaufAuftragKey verkaufAuftragKey, nint ownerWindowHandle = 0, bool modal = false)
        {
            if (verkaufAuftragKey.IsNullOrNew())
            {
                return;
            }

            LogDebug(nameof(Bearbeiten));

            var auftragsdetailsDialogService = this.GetDependencyResolver().GetInstance<IAuftragsdetailsDialogService>();
            auftragsdetailsDialogService.EditModel(
                verkaufAuftragKey,
                ownerWindowHandle: ownerWindowHandle,
                modal: modal);
        }

        public void AdresseBearbeiten(KundeKey kundeKey, VerkaufAuftragKey verkaufAuftragKey, AdressTyp adressTyp)
        {
            if (verkaufAuftragKey.IsNullOrNew())
            {
                return;
            }

            LogDebug(nameof(AdresseBearbeiten));

            // This right is checked through the user account service, while the other methods use
            // Rechte.Instance.
            if (!_userAccountService.AuthorizeCurrentUser(BenutzerRecht.VerkaufAuftragAendern))
            {
                DialogMessage.ShowRightsError(BenutzerRecht.VerkaufAuftragAendern);
                return;
            }

            var verkaufSessionManager = this.GetDependencyResolver().GetInstance<IVerkaufSessionManager<VerkaufAuftragKey>>();
            // The session is ended on both the success path and the exception path. An exception
            // is logged and shown to the user after the session ends, and not passed to the caller.
            try
            {
                // The session is opened under the current user's display name. If the manager
                // refuses it, the manager's own title and message are shown and the address is not
                // edited.
                var sessionInfo = verkaufSessionManager.StartSession(_userAccountService.CurrentUser.UserDisplayName, verkaufAuftragKey);
                if (sessionInfo.StartSession)
                {
                    // The address type is checked only inside this call. An unsupported AdressTyp
                    // throws ArgumentOutOfRangeException from GetOptionsByAdressTyp, and the catch
                    // below ends the session and shows that message.
                    AdresseBearbeitenInternal(kundeKey, verkaufAuftragKey, adressTyp);
                    verkaufSessionManager.EndSession();
                }
                else
                {
                    DialogMessage.ShowError(sessionInfo.GetMessageTitel(), sessionInfo.GetMessage());
                }
            }
            catch (Exception ex)
            {
                // This also runs when StartSession itself threw, so EndSession can be called for a
                // session that never started.
                verkaufSessionManager.EndSession();
                LogDebug($"{nameof(AdresseBearbeiten)}: {ex}");
                DialogMessage.Show(ex.Message);
            }
        }

        /// <summary>
        /// Loads the order's current address, opens the address editor on it, and saves only a
        /// successful and actually changed result. A cancelled or unchanged edit writes nothing.
        /// </summary>
        private void AdresseBearbeitenInternal(KundeKey kundeKey, VerkaufAuftragKey verkaufAuftragKey, AdressTyp adressTyp)
        {
            var auftragAdresse = _verkaufAufragActionService.LoadAuftragAdresse(verkaufAuftragKey, adressTyp);
            var editModel = new AdresseEditModel(auftragAdresse, adressTyp);

            // The editor also gets the customer key, and the options depend on the address type.
            var adresseEditorResult =
                this
                    .GetDependencyResolver()
                    .GetInstance<IAdresseEditorService>()
                    .Edit(kundeKey, editModel, GetOptionsByAdressTyp(adressTyp));
            if (!adresseEditorResult.WasSuccessful)
            {
                return;
            }

            // Equals compares the new value with the old one. An edit that ends with the same
            // address does not trigger a save.
            if (adresseEditorResult.NewValue.Equals(adresseEditorResult.OldValue))
            {
                return;
            }

            if (adressTyp == AdressTyp.Rechnungsadresse)
            {
                // The two address types are saved with different options: the billing address uses
                // KundennummerExistierendeAdresse and the delivery address uses KopienRegistriert.
                // Any other type never gets this far, because building the options throws first.
                _verkaufAufragActionService.SaveAuftragAdresse(
                    adresseEditorResult.NewValue,
                    verkaufAuftragKey,
                    adressTyp,
                    SaveAddressOption.KundennummerExistierendeAdresse);
            }

            if (adressTyp == AdressTyp.Lieferadresse)
            {
                _verkaufAufragActionService.SaveAuftragAdresse(
                    adresseEditorResult.NewValue,
                    verkaufAuftragKey,
                    adressTyp,
                    SaveAddressOption.KopienRegistriert);
            }
        }

        /// <summary>
        /// Builds the editor options for the two supported address types and throws for any other.
        /// The title is passed both to the constructor and as DialogTitle. The VAT id is hidden,
        /// the address type cannot be changed, the GLN is shown, and country and federal state are
        /// locked.
        /// </summary>
        private static AdresseEditorOptions GetOptionsByAdressTyp(AdressTyp adressTyp)
        {
            string title;
            string subtitle;

            switch (adressTyp)
            {
                case AdressTyp.Lieferadresse:
                    title = VerkaufsverwaltungResources.AuftragActionService_LieferadresseBearbeiten_Titel;
                    subtitle = VerkaufsverwaltungResources.AuftragActionService_LieferadresseBearbeiten_Subtitel;
                    break;
                case AdressTyp.Rechnungsadresse:
                    title = VerkaufsverwaltungResources.AuftragActionService_RechnungsadresseBearbeiten_Titel;
                    subtitle = VerkaufsverwaltungResources.AuftragActionService_RechnungsadresseBearbeiten_Subtitel;
                    break;
                default:
                    throw new ArgumentOutOfRangeException(nameof(adressTyp), adressTyp, null);
            }

            return new AdresseEditorOptions(title)
                   {
                       DialogTitle = title,
                       DialogSubTitle = subtitle,
                       DisplayUmsatzsteuerId = false,
                       AllowAddressTypeEditing = false,
                       DisplayGln = true,
                       EnableLand = false,
                       EnableBundesland = false
                   };
        }

        public bool Loeschen(IEnumerable<int> auftragsIds)
        {
            LogDebug(nameof(Loeschen));
            // The result and any messages come entirely from the deletion service.
            return _auftragLoeschenService.Loeschen(auftragsIds);
        }

        /// <summary>
        /// Two rights are needed: VerkaufAngebotNeu, then VerkaufAuftragAendern. The error shown
        /// names the first right that is missing. For example, a user without either right sees
        /// only the VerkaufAngebotNeu error.
        /// </summary>
        public bool DuplizierenAlsAngebot(int kAuftrag)
        {
            LogDebug(nameof(DuplizierenAlsAngebot));
            if (!Rechte.Instance.CheckRecht(BenutzerRecht.VerkaufAngebotNeu))
            {
                DialogMessage.ShowRightsError(BenutzerRecht.VerkaufAngebotNeu);
                return false;
            }

            if (Rechte.Instance.CheckRecht(BenutzerRecht.VerkaufAuftragAendern))
            {
                var auftragsdetailsDialogService = this.GetDependencyResolver().GetInstance<IAuftragsdetailsDialogService>();
                // The integer id is wrapped unchecked, and the second argument is null.
                auftragsdetailsDialogService.DupliziereAngebot(new VerkaufAuftragKey(kAuftrag), null);
                return true;
            }

            DialogMessage.ShowRightsError(BenutzerRecht.VerkaufAuftragAendern);
            return false;
        }

        /// <summary>
        /// Same two-step check as the offer duplication, but the first right is VerkaufAuftragNeu.
        /// </summary>
        public bool DuplizierenAlsAuftrag(int kAuftrag)
        {
            LogDebug(nameof(DuplizierenAlsAuftrag));
            if (!Rechte.Instance.CheckRecht(BenutzerRecht.VerkaufAuftragNeu))
            {
                DialogMessage.ShowRightsError(BenutzerRecht.VerkaufAuftragNeu);
                return false;
            }

            if (Rechte.Instance.CheckRecht(BenutzerRecht.VerkaufAuftragAendern))
            {
                var auftragsdetailsDialogService = this.GetDependencyResolver().GetInstance<IAuftragsdetailsDialogService>();
                auftragsdetailsDialogService.DupliziereAuftrag(new VerkaufAuftragKey(kAuftrag), null);
                return true;
            }

            DialogMessage.ShowRightsError(BenutzerRecht.VerkaufAuftragAendern);
            return false;
        }

        /// <summary>
        /// There is no rights check or empty check here. The ids are copied into a list once, and
        /// the keys are a lazy projection that the dialog service enumerates. The dialog's result
        /// is returned as is.
        /// </summary>
        public bool BearbeiterWechseln(IEnumerable<int> auftragsIds)
        {
            LogDebug(nameof(BearbeiterWechseln));
            var auftragIdList = auftragsIds.ToList();

            var auftragKeys = auftragIdList.Select(auftragsId => new VerkaufAuftragKey(auftragsId));
            var dialogService = this.GetDependencyResolver().GetInstance<IBearbeiterWechselnDialogService>();
            return dialogService.OpenDialog(auftragKeys);
        }

        public bool Zusammenfassen(IEnumerable<VerkaufAuftragKey> auftragKeys)
        {
            LogDebug(nameof(Zusammenfassen));
            // Merging, and any messages about it, are handled entirely by the merge service.
            return _zusammenfassenService.AuftraegeZusammenfassen(auftragKeys);
        }

        /// <summary>
        /// A single right decides the outcome. With it, the subscription dialog opens for the order
        /// and the method returns true.
        /// </summary>
        public bool AbonnementErstellen(int auftragsId)
        {
            LogDebug(nameof(AbonnementErstellen));
            if (Rechte.Instance.CheckRecht(BenutzerRecht.VerkaufAbonnementZuordnungAendern))
            {
                var auftragsdetailsDialogService = this.GetDependencyResolver().GetInstance<IAuftragsdetailsDialogService>();
                auftragsdetailsDialogService.CreateAbonnement(new VerkaufAuftragKey(auftragsId));
                return true;
            }

            DialogMessage.ShowRightsError(BenutzerRecht.VerkaufAbonnementZuordnungAendern);
            return false;
        }

        public bool Zurueckhalten(IEnumerable<int> auftragsIds, int rueckhalteId)
        {
            LogDebug(nameof(Zurueckhalten));
            var auftragIdList = auftragsIds.ToList();
            // An empty selection returns false before the rights check, so no rights error appears
            // when nothing is selected.
            if (!auftragIdList.Any())
            {
                return false;
            }

            if (Rechte.Instance.CheckRecht(BenutzerRecht.VerkaufAuftragZurueckhalten))
            {
                var auftragKeys = auftragIdList.Select(id => new VerkaufAuftragKey(id)).ToList();
                // The keys are built into a list before the call. The hold reason id is wrapped
                // into a RueckhaltegrundKey without validation.
                _verkaufAufragActionService.Zurueckhalten(auftragKeys, new RueckhaltegrundKey(rueckhalteId));
                return true;
            }

            DialogMessage.ShowRightsError(BenutzerRecht.VerkaufAuftragZurueckhalten);
            return false;
        }

        /// <summary>
        /// The priority defaults to 0. With the right but an id of 0 or less, a "no order marked"
        /// message is shown and the method returns false. Without the right, only the rights error
        /// is shown.
        /// </summary>
        public bool PrioritaetAendern(int auftragsId, int prioritaet = 0)
        {
            LogDebug(nameof(PrioritaetAendern));
            if (Rechte.Instance.CheckRecht(BenutzerRecht.VerkaufAuftragPrioritaetAendern))
            {
                if (auftragsId > 0)
                {
                    // The priority is set on a legacy order object and saved even if the order is
                    // read-only.
                    var auftrag = new prireTec.classes.solsaTec.Verkauf.cylatroAuftrag(auftragsId) { nLieferPrioritaet = prioritaet };
                    auftrag.SaveAndDontConsiderReadOnly();

                    // After saving, a PropertyChanged notification is sent for the order so that
                    // listeners see the new priority. The second argument is passed as is.
                    cyteVo.cyteVo.NotifyReceiver(
                        new prireTec.classes.virtualDBClasses.DispatchableAuftrag(auftrag.kAuftrag),
                        3,
                        cyteVo.NotifyArguments.PropertyChanged);
                    return true;
                }
                DialogMessage.Show(VerkaufsverwaltungResources.AuftragActionService_PrioritaetAendern_Es_wurde_kein_Auftrag_markiert_);
            }
            else
            {
                DialogMessage.ShowRightsError(BenutzerRecht.VerkaufAuftragPrioritaetAendern);
            }

            return false;
        }

        /// <summary>
        /// There is no rights check. A null colorId is passed through unchanged, and all ids are
        /// treated as Auftragstyp.Auftrag.
        /// </summary>
        public bool FarbeAendern(IEnumerable<int> auftragsIds, int? colorId)
        {
            LogDebug(nameof(FarbeAendern));

            var auftragIdList = auftragsIds.ToList();
            if (!auftragIdList.Any())
            {
                return false;
            }

            var auftragKeys = auftragIdList.Select(id => new VerkaufAuftragKey(id)).ToList();
            _verkaufAufragActionService.SetFarbe(auftragKeys, Auftragstyp.Auftrag, colorId);
            return true;
        }

        public bool Ausliefern(IEnumerable<int> auftragsIds)
        {
            LogDebug(nameof(Ausliefern));
            var auftragIdList = auftragsIds.ToList();
            if (!auftragIdList.Any())
            {
                return false;
            }

            // The right checked is VerkaufAuftragZuretourenSetzen.
            if (Rechte.Instance.CheckRecht(BenutzerRecht.VerkaufAuftragZuretourenSetzen))
            {
                // Only orders whose KomplettAusgeliefertStatus is still Offen are passed on. For
                // example, if ids 5 and 6 are selected and 6 is already fully delivered, only 5
                // reaches the delivery dialog. The method still returns true even if the filter
                // leaves nothing.
                Versandverwaltung.Versandverwaltung.AuftragAusliefernInteractive(
                    [..prireTec.classes.solsaTec.Verkauf.cylatroAuftragList.FindByBestellung(auftragIdList)
                                  .Where(x => x.KomplettAusgeliefertStatus == KomplettAusgeliefertStatus.Offen)
                                  .Select(x => x.kAuftrag)],
                    serializationContext: AuslieferungContextSerializationContext.AuftragVerkauf);
                return true;
            }

            DialogMessage.ShowRightsError(BenutzerRecht.VerkaufAuftragZuretourenSetzen);
            return false;
        }

        public bool VersandinfoOeffnen(int auftragsId)
        {
            LogDebug(nameof(VersandinfoOeffnen));
            // Ids of 0 or less return false without opening the dialog.
            if (auftragsId <= 0)
            {
                return false;
            }

            var dialogService = this.GetDependencyResolver().GetInstance<IVersandinfoDialogService>();
            dialogService.LoadData(new VerkaufAuftragKey(auftragsId));
            return true;
        }

        public bool AuftragImSellerCentralOeffnen(int auftragsId)
        {
            if (auftragsId <= 0)
            {
                return false;
            }

            // Unlike the other methods, the log entry is written only after the id check.
            LogDebug($"ActionAuftragImSellerCentralÖffnenOnRun");
            var auftrag = new prireTec.classes.virtualDBClasses.DispatchableAuftrag(auftragsId);
            // The Amazon order is looked up by the order's external number, and the first match is
            // used. FirstOrEmpty gives an empty object when nothing matches, and its cOrderId and
            // kUser are passed on anyway.
            var amazonBestellung = prireTec.classes.solsaTec.cylatroPf_amazon_bestellungList.FindByOrderId(auftrag.cExterneAuftragsnummer).FirstOrEmpty();
            AmazonBestellungsTools.OpenAmazonOrderInSellerCentral(amazonBestellung.cOrderId, amazonBestellung.kUser);
            return true;
        }

        /// <summary>
        /// Returns true only for a positive id whose order has a platform and whose platform, cast
        /// to PlattformTyp, is in the list of Amazon platforms.
        /// </summary>
        public bool CanOpenInSellerCentral(int auftragsId)
        {
            if (auftragsId <= 0)
            {
                return false;
            }

            var auftrag = new prireTec.classes.virtualDBClasses.DispatchableAuftrag(auftragsId);
            if (!auftrag.kPlattform.HasValue)
            {
                return false;
            }

            return prireTec.classes.solsaTec.cylatroPlattform.AlleAmazonPlattformen.Contains(
                (prireTec.classes.solsaTec.cylatroPlattform.PlattformTyp)auftrag.kPlattform.Value);
        }

        public bool ZahlungSetzen(IEnumerable<int> auftragsIds)
        {
            LogDebug(nameof(ZahlungSetzen));
            var auftragIdList = auftragsIds.ToList();
            if (!auftragIdList.Any())
            {
                return false;
            }

            var dialogService = this.GetDependencyResolver().GetInstance<IZahlungDialogService>();
            dialogService.Load(auftragIdList.Select(item => new VerkaufAuftragKey(item)));
            return true;
        }

        public bool ZurRechnungserstellungFreigeben(ICollection<int> auftragsIds)
        {
            LogDebug(nameof(ZurRechnungserstellungFreigeben));
            // An empty selection shows a message and returns false before the confirmation
            // question.
            if (!auftragsIds.Any())
            {
                DialogMessage.Show(VerkaufsverwaltungResources.AuftragActionService_ZurRechnungserstellungFreigeben_Es_wurden_keine_Amazon_VCS_Aufträge_ausgewählt_);
                return false;
            }

            // Only DialogResult.No stops the action; any other answer goes on.
            var dialogResult = DialogMessage.Question(VerkaufsverwaltungResources.AuftragActionService_ZurRechnungserstellungFreigeben_);
            if (dialogResult == DialogResult.No)
            {
                return false;
            }

            var sa = new List<int>();
            // The using declaration keeps the connection open until the method returns, across all
            // batches, updates and the log entry.
            using var connection = CYLATRO.Database.DbConnectionManager.Current.GetDatabaseConnection();
            // Ids are queried in batches of 300 to keep each IN list bounded. The list is built
            // from ints, so it holds only digits and commas.
            foreach (var auftragsIdsPart in auftragsIds.InSetsOf(300))
            {
                // An order qualifies only if no external document transaction matches the first 19
                // characters of its external order number. Orders that already have an external
                // document drop out here.
                sa.AddRange(connection.Query<ExternerAuftrag>(@"SELECT DISTINCT tAuftrag.kAuftrag
FROM Verkauf.tAuftrag
LEFT JOIN Rechnung.tExternerBelegTransaktion ON tExternerBelegTransaktion.cExterneAuftragsnummer = LEFT(tAuftrag.cExterneAuftragsnummer, 19)
WHERE tExternerBelegTransaktion.kExternerBeleg IS NULL
	AND tAuftrag.kAuftrag IN (" + string.Join(", ", auftragsIdsPart) + ")").Select(item => item.Id));
            }

            // Each qualifying order is loaded for update, has its read-only and external invoice
            // flags set to Nein, and is written back one at a time.
            foreach (var auftrag in sa)
            {
                var dispatchableAuftrag = prireTec.classes.solsaTec.Verkauf.cylatroAuftragBase.CreateForUpdate(auftrag);
                dispatchableAuftrag.nIstReadOnly = prireTec.classes.solsaTec.Verkauf.cylatroAuftragBase.ReadOnlyTyp.Nein;
                dispatchableAuftrag.nIstExterneRechnung = prireTec.classes.solsaTec.Verkauf.cylatroAuftragBase.ExterneRechnungTyp.Nein;
                dispatchableAuftrag.updateInDB();
            }

            // One log entry covers all released orders. The plural text is used only when more
            // than one order was released, so zero or one uses the singular text.
            prireTec.classes.solsaTec.zenreNo.Log(sa.Count > 1
                                                            ? string.Format(
                                                                VerkaufsverwaltungResources.AuftragActionService_ZurRechnungserstellungFreigeben_Amazon_VCS_Aufträge_wurden_zur_eigenen_Rechnungserstellung_freigegeben__Interne_Nummern___0_,
                                                                string.Join(", ", sa))
                                                            : string.Format(
                                                                VerkaufsverwaltungResources.AuftragActionService_ZurRechnungserstellungFreigeben_Amazon_VCS_Auftrag_wurde_zur_eigenen_Rechnungserstellung_freigegeben__Interne_Nummer___0_,
                                                                string.Join(", ", sa)),
                                                        prireTec.classes.solsaTec.zenreNoBase.Typ.Auftragsaenderung,
                                                        prireTec.classes.solsaTec.zenreNoBase.Vorgang.Angelegt, 0);
            // The difference counts the selected orders that were not released. For example, with
            // 5 selected and 3 released, the message reads "2 Aufträge konnten nicht freigegeben
            // werden…". A difference of exactly 1 uses the singular text.
            if (auftragsIds.Count > sa.Count)
            {
                string text = auftragsIds.Count - sa.Count == 1
                                  ? "1 Auftrag konnten nicht freigegeben werden, da bereits für diesen Auftrag externe Belege existieren."
                                  : $"{auftragsIds.Count - sa.Count} Aufträge konnten nicht freigegeben werden, da bereits für diese Aufträge externe Belege existieren.";
                DialogMessage.Show(text);
            }

            // Once the user has confirmed, the method returns true even if no order was released.
            return true;
        }

        /// <summary>
        /// Passes the split straight through to the order details service.
        /// </summary>
        public ISplitResult SplitAuftrag(VerkaufAuftragKey auftragKey, AuftragssplitOptionen auftragssplitOptionen) =>
            _auftragsdetailsService.SplitAuftrag(auftragKey, auftragssplitOptionen);

        /// <summary>
        /// Builds the service without the container. The single logger, named after
        /// VerkaufsverwaltungController, and the single message facade are shared by every service
        /// created here. StornoActionService is created only to feed the deletion service. The
        /// constructor still resolves its other three services from the dependency resolver.
        /// </summary>
        public static AuftragActionService GetDefaultInstance()
        {
            var logger = new Log4NetFacade(log4net.LogManager.GetLogger(typeof(VerkaufsverwaltungController)));
            var dialogMessage = new WpfMessageBoxFacade();
            var zusammenfassenService = new ZusammenfassenService(logger, dialogMessage);
            var stornoActionService = new StornoActionService(logger, dialogMessage);
            var auftragLoeschenService = new AuftragLoeschenService(logger, dialogMessage, stornoActionService);
            return new AuftragActionService(logger, dialogMessage, zusammenfassenService, auftragLoeschenService);
        }

        /// <summary>
        /// Row type for the release query. The Column attribute maps the selected kAuftrag column
        /// onto Id, which the method then collects.
        /// </summary>
        private class ExternerAuftrag
        {
            [System.ComponentModel.DataAnnotations.Schema.Column("kAuftrag")]
            public int Id { get; set; }
        }
    }
}
