/*
 * Checks a customer's VAT ID as a workflow action. Customer details arrive either as
 * cylatroKundendetails or as KundendetailsProxy. If the ID was already checked successfully less
 * than a day ago, the action only logs that and stops. Otherwise CheckVat resolves an
 * IVatCheckService and picks the issuing company from kFirma, or falls back to the logged-in
 * user's company. IsGermanyToForeign then decides between CheckBzSt and CheckVies.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Runtime.Serialization;
using System.Threading;
using CYLATRO.Infrastructure.Ioc;
using melveFen.Models.PropertyProxy.Kunde;
using melveFen.Workflows.Core;
using melveFen.Workflows.Core.Interfaces;
using melveFen.Workflows.Konfiguration;
using CYLATRO.Wawi.Kundenverwaltung.Core.Contracts.Business;
using prireTec;
using prireTec.classes.solsaTec;
using prireTec.classes.solsaTec.Kunde;
using prireTec.classes.virtualDBClasses;
using cyteVo;

namespace melveFen.Workflows.Aktionen
{
    [DisplayName("Umsatzsteuer-IdNr. prüfen")]
    [Configurator(ConfiguratorType = typeof(cylatroAktionUstIdPruefenKonfigurator))]
    [DataContract]
    public class cylatroAktionUstIdPruefen : cylatroLiquidableAktion
    {
        /// <summary>
        /// IsGermanyToForeign compares this prefix against both the company's country code and the
        /// start of the VAT ID, after ToUpper on each.
        /// </summary>
        private const string IsoGermany = "DE";

        /// <summary>
        /// The base action runs first. Only the two customer-detail types are handled, so any other
        /// input ends after the base call without a check.
        /// </summary>
        public override void AktionAusfuehren(IWorkflowLogger logger, IDispatchableObjekt input, CancellationToken cancellationToken)
        {
            base.AktionAusfuehren(logger, input, cancellationToken);

            if (input is cylatroKundendetails)
            {
                var cylatroKundendetails = input as cylatroKundendetails;
                if (cylatroKundendetails.nUSTIDErfolgreichGeprüft)
                {
                    // Example: with the flag set and the last success 23 hours ago, this logs at
                    // Info and returns. At 25 hours ago it falls through and checks again. With
                    // the flag unset, the date is never looked at.
                    if (cylatroKundendetails.dDatumUSTIDErfolgreichGeprüft > DateTime.Now.AddDays(-1))
                    {
                        var msg = $"Die UstId \"{cylatroKundendetails.cUSTID}\" wurde bereits am \"{cylatroKundendetails.dDatumUSTIDErfolgreichGeprüft}\" erfolgreich geprüft.";
                        logger.Log(evneRellogBase.LogLevel.Info, msg, input, WorkflowAktion.kWorkflow, WorkflowAktion.kWorkflowAktion);
                        return;
                    }
                }

                // Both branches pass the same seven fields in the same order, so the choice of
                // service depends only on these values.
                CheckVat(
                    cylatroKundendetails.cUSTID, cylatroKundendetails.cFirma, cylatroKundendetails.cOrt, cylatroKundendetails.cPLZ,
                    cylatroKundendetails.cStrasse, cylatroKundendetails.kKunde, cylatroKundendetails.kFirma);
            }
            else if (input is KundendetailsProxy)
            {
                var kundendetails = input as KundendetailsProxy;
                if (kundendetails.nUSTIDErfolgreichGeprüft)
                {
                    if (kundendetails.dDatumUSTIDErfolgreichGeprüft > DateTime.Now.AddDays(-1))
                    {
                        var msg = $"Die UstId \"{kundendetails.cUSTID}\" wurde bereits am \"{kundendetails.dDatumUSTIDErfolgreichGeprüft}\" erfolgreich geprüft.";
                        logger.Log(evneRellogBase.LogLevel.Info, msg, input, WorkflowAktion.kWorkflow, WorkflowAktion.kWorkflowAktion);
                        return;
                    }
                }
                
                CheckVat(kundendetails.cUSTID, kundendetails.cFirma, kundendetails.cOrt, kundendetails.cPLZ,
                    kundendetails.cStrasse, kundendetails.kKunde, kundendetails.kFirma);
            }
        }

        /// <summary>
        /// A failure while resolving the service is rethrown as a WorkflowException carrying the
        /// original message. A null service also raises a WorkflowException, so the check never
        /// runs without a service.
        /// </summary>
        private void CheckVat(string vatId, string firmenname, string ort, string plz, string strasse, int kKunde, int kFirma)
        {
            IVatCheckService service;

            try
            {
                service = this.GetDependencyResolver().GetInstance<IVatCheckService>();
            }
            catch (Exception e)
            {
                throw new WorkflowException(e.Message, nameof(CheckVat));
            }

            if (service == null)
            {
                throw new WorkflowException("Vat check service not available", nameof(CheckVat));
            }

            cylatroFirma firma = null;
            // A kFirma of zero or less skips the lookup. The fallback below also applies when the
            // lookup finds no company.
            if (kFirma > 0)
            {
                firma = cylatroFirmaList.FindByFirma(kFirma).FirstOrDefault();
            }

            if (firma == null)
            {
                firma = BenutzerManager.Current.AngemeldeterBenutzer.Firma;
            }

            // Example: company cLandISO "de" and VAT ID "at123" give true, so CheckBzSt receives
            // the company's own cUSTID as well. VAT ID "DE123", or any non-German company, goes to
            // CheckVies with only the ID and customer key.
            if (IsGermanyToForeign(vatId, firma.cLandISO))
            {
                service.CheckBzSt(firma.cUSTID, vatId, firmenname, ort, plz, strasse, kKunde);
            }
            else
            {
                service.CheckVies(vatId, kKunde);
            }
        }

        private static bool IsGermanyToForeign(string vatId, string iso)
        {
            return iso.ToUpper().Equals(IsoGermany) && !vatId.ToUpper().StartsWith(IsoGermany);
        }
    }
}
