/*
 * Makes a chosen user the processing user of a ticket as a workflow action. getTicket loads the
 * ticket again from the input's BrowsePK. getBenutzer looks up the user by a login that
 * RenderValue builds from cLogin and the UseDotliquidBenutzerBrowser flag. AktionAusfuehren
 * rejects a missing or inactive user, and only then writes the user's key into the ticket and
 * saves it.
 */
using System.ComponentModel;
using System.Runtime.Serialization;
using System.Threading;
using melveFen.Workflows.Core;
using melveFen.Workflows.Core.Interfaces;
using melveFen.Workflows.Konfiguration;
using prireTec.classes.solsaTec;
using prireTec.classes.solsaTec.Ticketsystem;
using cyteVo;
using CYLATRO.Shared.Extensions;

namespace melveFen.Workflows.Aktionen
{
    [DisplayName("Benutzer zuweisen")]
    [DataContract]
    [Configurator(ConfiguratorType = typeof(cylatroAktionTicketBenutzerZuweisenKonfigurator))]
    public class cylatroAktionTicketBenutzerZuweisen : cylatroLiquidableAktion
    {
        private string _cLogin;
        private bool _useDotliquidBenutzerBrowser;

        [DataMember(EmitDefaultValue = false)]
        public bool UseDotliquidBenutzerBrowser
        {
            get { return _useDotliquidBenutzerBrowser; }
            set { SetField(ref _useDotliquidBenutzerBrowser, value); }
        }

        [DataMember(EmitDefaultValue = false)]
        public string cLogin
        {
            get { return _cLogin; }
            set { SetField(ref _cLogin, value); }
        }

        public override void AktionAusfuehren(IWorkflowLogger logger, IDispatchableObjekt input, CancellationToken token)
        {
            base.AktionAusfuehren(logger, input, token);
            var ticket = getTicket(input);
            var benutzer = getBenutzer(input);

            // Both checks throw before the ticket is touched, so a bad login leaves the ticket
            // unsaved. A result without a positive key counts as not found.
            if (benutzer.kBenutzer <= 0)
                throw new WorkflowException("Benutzer nicht gefunden.", input.BrowsePK, WorkflowAktion.kWorkflowAktion, "AktionAusfuehren");
            if (!benutzer.nAktiv)
                throw new WorkflowException("Benutzer ist inaktiv.", input.BrowsePK, WorkflowAktion.kWorkflowAktion, "AktionAusfuehren");

            // Only the processing-user key is set. Save persists that change.
            ticket.kBenutzer_Bearbeiter = benutzer.kBenutzer;
            ticket.Save();
        }

        private cylatroBenutzer getBenutzer(IDispatchableObjekt input)
        {
            // If several users share the rendered login, only the first is used.
            var benutzerList = cylatroBenutzerList.FindByLogin(RenderValue(input, () => cLogin, () => UseDotliquidBenutzerBrowser, () => cLogin));
            var benutzer = benutzerList.FirstOrEmpty();

            return benutzer;
        }

        private cylatroTicket getTicket(IDispatchableObjekt input)
        {
            // The ticket is not cast from the input. A fresh cylatroTicket is filled from
            // BrowsePK, so a TicketProxy input is handled the same way as a ticket. Any other
            // input type throws.
            if (input is cylatroTicket || input is Models.PropertyProxy.Ticketsystem.TicketProxy)
            {
                var ticket = new cylatroTicket();
                ticket.fillByBrowsePK(input.BrowsePK);

                return ticket;
            }
            throw new WorkflowException("IDispatchableObjekt ist kein Ticket " + input.GetType(), input.BrowsePK, WorkflowAktion.kWorkflowAktion, "getTicket");
        }

        public override string ToString()
        {
            // Without the flag this returns cLogin as stored, which may be null.
            if (!UseDotliquidBenutzerBrowser)
                return cLogin;
            else
                return "Dotliquid";
        }
    }
}
