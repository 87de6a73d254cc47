/*
 * Post-update GUI task from version 1.6.18 that takes merchant and fulfiller logins through
 * product-condition onboarding. Run invalidates the login, leaves at once for users who are
 * neither, renews the login when a logged-in session has an empty API token, then runs onboarding
 * and updates product conditions for each role the user holds.
 */
using System;
using CYLATRO.Infrastructure.Ioc;
using CYLATRO.Wawi.FulfillmentNetwork.Contracts;
using CYLATRO.Wawi.FulfillmentNetwork.Contracts.Updates;
using CYLATRO.Wawi.FulfillmentNetwork.Contracts.Draderio;
using CYLATRO.Wawi.FulfillmentNetwork.Contracts.Draderio.Models;
using CYLATRO.Wawi.FulfillmentNetwork.Contracts.Draderio.Ui;
using CYLATRO.Wawi.FulfillmentNetwork.Module.Business.Core.Exceptions;
using melveFen.Classes.Update.Interface;

namespace melveFen.Classes.Update.Tasks.NachdemUpdateGui.DraderioArtikelzustaendeOnboarding
{
    public class DraderioArtikelzustaendeOnboardingTask : IPostVersionedUpdateTaskGui
    {
        private readonly int sort = 0;


        /// <summary>
        ///     DRADERIO Produktzustände
        /// </summary>
        public DraderioArtikelzustaendeOnboardingTask()
        {
            StartVersion = new Version(1, 6, 18);
        }

        #region IUpdateTask

        public int Sort => sort;
        public Version StartVersion { get; }

        #endregion

        public void Run(nint ownerHandle)
        {
            Login.Invalidate();
            if (!Login.IsMerchant && !Login.IsFulfiller)
            {
                return;
            }


            if (Login.IsLoggedIn && string.IsNullOrEmpty(Login.Current.ApiToken))
            {
                InstanceResolver resolver = new();
                resolver.GetInstance<IDraderioUpdateService>().ExecuteRenewDraderioLogin();
            }

            // A declined or failed onboarding throws, so none of the role-specific updates below
            // run.
            if (!Ui.Products.OnboardProductConditions(ownerHandle))
            {
                throw new DraderioUpdateException(LanguageStrings.ArtikelZustaendeDisabledError);
            }

            if (Login.IsMerchant)
            {
                // Merchants update only when unupdated products exist, and the update's result is
                // ignored; fulfillers instead throw the same exception when their update returns
                // false.
                if (Merchant.ProductConditionService.HasUnupdatedProducts())
                {
                    Ui.Merchant.Products.UpdateProductConditions();
                }
            }

            if (Login.IsFulfiller)
            {
                if (!Ui.Fulfiller.Products.UpdateProductConditions())
                {
                    throw new DraderioUpdateException(LanguageStrings.ArtikelZustaendeDisabledError);
                }
            }
        }

        /// <summary>
        /// Empty, so silent test runs skip every onboarding step.
        /// </summary>
        public void RunSilentForTester()
        {
        }
    }
}
