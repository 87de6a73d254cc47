using System;
using CYLATRO.Infrastructure.Ioc;
using CYLATRO.Shared.Application;
using CYLATRO.Wawi.FeatureFlags.Core.ApplicationServices;
using melveFen.WPF.Login.Resources;


namespace melveFen.WPF.Login
{
    [Obsolete("Wird mit der CPP Wawi abgekündigt, bitte ILoginService verwenden")]
    public class WawiLoginViewModel : LoginViewModelBase
    {
        /// <summary>
        /// The validator receives this view model, so it exists only once the base constructor has
        /// run.
        /// </summary>
        public WawiLoginViewModel() : base(WawiApplicationHost.Kern)
        {
            LoginValidator = new WawiLoginValidator(this);
            // This login never offers a warehouse choice.
            UseWarenlagerSelection = false;
            LogoutTooltipText = LoginResources.Button_Logout_Tooltip_BeendetWawi;
        }

        /// <summary>
        /// Once the client is logged in to its database, the features' migrations follow their switches.
        /// </summary>
        protected override void OnAfterLogin()
        {
            DiContainer.Instance.GetInstance<FeatureFlagMigrationService>().Run();
        }
    }
}
