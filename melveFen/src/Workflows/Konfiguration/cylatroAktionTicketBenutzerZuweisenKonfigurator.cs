using melveFen.Forms.Workflows;
using melveFen.Models.PropertyProxy.Ticketsystem;
using melveFen.Workflows.Aktionen;
using prireTec.classes.solsaTec;
using talteNor.Enumarations;


namespace melveFen.Workflows.Konfiguration
{
    /// <summary>
    /// Klasse zum Konfigurieren der Aktion cylatroAktionTicketBenutzerZuweisen.
    /// </summary>
    public class cylatroAktionTicketBenutzerZuweisenKonfigurator : WorkflowAktionConfigurator
    {
        public cylatroAktionTicketBenutzerZuweisenKonfigurator(evneRel workflow, cylatroAktion aktion)
            : base(workflow, aktion)
        {
        }

        /// <summary>
        /// Liefert die im Designer dargestellte Aktion zurück.
        /// </summary>
        public cylatroAktionTicketBenutzerZuweisen Aktion => (cylatroAktionTicketBenutzerZuweisen)DataSource;


        /// <summary>
        /// Login des Benutzers, dem das Ticket zugewiesen werden soll.
        /// </summary>
        private string Benutzerlogin
        {
            // Reads the text box that BindDotLiquidObjectBrowserDialog registers under the key
            // "Benutzer".
            get => _textBoxen["Benutzer"].Text;
            set => _textBoxen["Benutzer"].Text = value;
        }


        /// <summary>
        /// Gibt an, ob der Benutzer über eine DotLiquid-Eigenschaft ermittelt wird.
        /// </summary>
        private bool UseDotliquidBenutzerBrowser
        {
            get => _dotLiquidDialogItems["Benutzer"].IsLiquidProperty;
            set => _dotLiquidDialogItems["Benutzer"].IsLiquidProperty = value;
        }


        /// <summary>
        /// Diese Methode muss bei jedem Aktionskonfigurator gecalled werden.
        /// Hier sollten die Bindings zur Datenquelle initialisiert werden.
        /// </summary>
        protected override void initializeBindings()
        {
            base.initializeBindings();

            // This throwaway instance is only a target for the expression () => dummy.cLogin,
            // which names the member to pick in the object browser. It is never saved.
            cylatroBenutzer dummy = new cylatroBenutzer();

            // Binds the login text box and the DotLiquid toggle under the shared key "Benutzer".
            // That key must match the keys read by Benutzerlogin and UseDotliquidBenutzerBrowser.
            BindDotLiquidObjectBrowserDialog("Benutzer", // key
                "BenutzerButton", // button name
                "Benutzer (Login):", // meta
                typeof(cylatroBenutzer), typeof(TicketProxy), // Typen
                () => dummy.cLogin, () => Aktion.cLogin, // Expressions
                () => Benutzerlogin, () => Aktion.UseDotliquidBenutzerBrowser, () => UseDotliquidBenutzerBrowser, "Login auswählen", false, System.Drawing.ContentAlignment.MiddleLeft);
        }
    }
}
