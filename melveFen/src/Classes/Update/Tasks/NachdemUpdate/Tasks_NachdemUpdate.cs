/*
 * Defines tasks that run after an update: five are versioned and carry a StartVersion, one
 * implements IPostUpdateTask without a version, and every task reports Sort 0. Three tasks only
 * queue an HTML update notice through the message framework. The four Draderio tasks return early
 * when the entry assembly name starts with "QuadeDor" or a loaded assembly name starts with
 * "farfnetwww". Three of those hand the work to UpdateService with a Progress<double> that
 * forwards each value to the update progress. ScxChannelUpdate writes one change record for the
 * TwentyFourPlusOne API, but only when at least one channel exists.
 */
using System;
using System.Linq;
using System.Reflection;
using DBTool;
using CYLATRO.Data.Contracts.Abstractions;
using CYLATRO.Data.DataGateway.Services;
using CYLATRO.Database;
using CYLATRO.Wawi.Kundenverwaltung.Core.Contracts.Enums;
using CYLATRO.Wawi.Kundenverwaltung.Core.Contracts.Services;
using CYLATRO.Wawi.Kundenverwaltung.Core.Contracts.TableEntities.Entities;
using CYLATRO.Wawi.Kundenverwaltung.Core.Contracts.TableEntities.Repositories;
using CYLATRO.Wawi.Sync.Core.Domain.Scx.TableEntities.Entities;
using CYLATRO.Wawi.FulfillmentNetwork.Contracts.Draderio;
using melveFen.Classes.Update.Interface;
using melveFen.Classes.Update.Resources;
using melveFen.Classes.Update.Tasks.Core;
using CYLATRO.Wawi.FulfillmentNetwork.Contracts.Draderio.TableEntities.Repositories;
using CYLATRO.Wawi.FulfillmentNetwork.Contracts.Draderio.TableEntities.Entities;
using CYLATRO.Wawi.FulfillmentNetwork.Contracts.Draderio.Updates;
using prireTec.BusinessLayer.Marktplatzverwaltung.SCXGeneral;
using CYLATRO.Wawi.Sync.Core;
using CYLATRO.Wawi.Sync.Core.Domain.Scx.TableEntities.Entities.Base;
using CYLATRO.Wawi.Sync.Core.Domain.Scx.TableEntities.Repositories;
using privaNix;
using System.Windows.Forms;
using CYLATRO.Shared.Extensions;
using prireTec;
using CYLATRO.Draderio.Domain.TableEntities;
using CYLATRO.DI;

namespace melveFen.Classes.Update.Tasks.NachdemUpdate
{
    internal class HinweisNeuerSteuerschluesselReverseChargeVerfahren_1_6_0_0 : IPostVersionedUpdateTask
    {
        public int Sort => 0;
        /// <summary>
        /// This notice only sets a message; it touches neither the database nor updateProgress.
        /// </summary>
        public Version StartVersion =>new Version(1,6,0,0);
        
        public void Run(IUpdateProgress updateProgress, IMeldungsFramework meldungsFramework)
        {
            // The resources are passed as product area, headline and text, the same order the
            // other notice tasks use.
            meldungsFramework.SetMessageWithStandardHtmlTemplate(UpdateResources.NeuerSteuerschluesselReverseChargeVerfahren_UpdateMessage_Produkt_Bereich, UpdateResources.NeuerSteuerschluesselReverseChargeVerfahren_UpdateMessage_HeadLine, UpdateResources.NeuerSteuerschluesselReverseChargeVerfahren_UpdateMessage_Text);
        }
    }

    public class HinweisStornonummernkreise_1_6_30_0 : IPostVersionedUpdateTask
    {
        public int Sort => 0;
        public Version StartVersion => new Version(1, 6, 30, 0);


        public void Run(IUpdateProgress updateProgress, IMeldungsFramework meldungsFramework)
        {
            // The title resource fills the first slot, which the other notice tasks fill with a
            // product area.
            meldungsFramework.SetMessageWithStandardHtmlTemplate(UpdateResources.Hinweis_Stornonummernkreise_Titel, UpdateResources.Hinweis_Stornonummernkreise_Headline, UpdateResources.Hinweis_Stornonummernkreise_Text);
        }
    }

    /// <summary>
    /// Implements IPostUpdateTask, so unlike the other Draderio tasks it carries no StartVersion.
    /// </summary>
    public class CYLATRO_Draderio_Bestandsupdate : IPostUpdateTask
    {
        /// <summary>
        /// Both flags are static and evaluated once per class load, so an assembly loaded later in
        /// the process does not change them; each Draderio task repeats them, so all copies must be kept
        /// in step.
        /// </summary>
        private readonly static bool isDraderioDebug = AppDomain.CurrentDomain.GetAssemblies().Any(assembly => assembly.FullName.ToLowerInvariant().StartsWith("farfnetwww"));
        /// <summary>
        /// The null check is needed because GetEntryAssembly returns null when there is no managed
        /// entry point, and reading FullName would then throw.
        /// </summary>
        private readonly static bool isTwAssembly = Assembly.GetEntryAssembly() is not null && Assembly.GetEntryAssembly().FullName.StartsWith("QuadeDor");
        private IUpdateProgress _progress;

        #region Properties

        public int Sort => 0;
        public IUpdateProgress Progress
        {
            get => _progress;
            // Assigning a value also sets its title to BaseResource.Stammdaten, so the value must
            // not be null.
            private set
            {
                _progress = value;
                _progress.Titel = BaseResource.Stammdaten;
            }
        }

        #endregion Properties

        #region Methods

        /// <inheritdoc />
        public void Run(IUpdateProgress updateProgress, IMeldungsFramework meldungsFramework)
        {
            // Entry assemblies named "QuadeDor" and processes with a "farfnetwww" assembly loaded
            // skip the stock sync entirely.
            if (isTwAssembly || isDraderioDebug)
            {
                return;
            }

            // Stock is synced only for fulfiller or merchant logins; for any other login, Run does
            // nothing.
            if (
                Login.IsFulfiller ||
                Login.IsMerchant)
            {
                // Progress<T> posts each callback to the synchronization context captured here, so
                // SetProgress runs on the calling thread's context, with null as its second
                // argument and 100 as its third.
                UpdateService.ExecuteStockSyncProgress(new Progress<double>(val => updateProgress.SetProgress(val, null, 100)));
            }
        }
        #endregion Methods
    }

    public class CYLATRO_Draderio_Convert_Stammdaten_Settings : IPostVersionedUpdateTask
    {

        private readonly static bool isTwAssembly = Assembly.GetEntryAssembly() is not null && Assembly.GetEntryAssembly().FullName.StartsWith("QuadeDor");
        private readonly static bool isDraderioDebug = AppDomain.CurrentDomain.GetAssemblies().Any(assembly => assembly.FullName.ToLowerInvariant().StartsWith("farfnetwww"));
        public int Sort => 0;
        /// <summary>
        /// Unlike the stock sync, this conversion has no login role check; only the two assembly
        /// flags can skip it.
        /// </summary>
        public Version StartVersion => new Version(1, 6, 34, 0);

        public void Run(IUpdateProgress updateProgress, IMeldungsFramework meldungsFramework)
        {
            if (isDraderioDebug || isTwAssembly) { return; }

            UpdateService.ExecuteConvertStammdatenSettings(new Progress<double>(val => updateProgress.SetProgress(val, null, 100)));
        }
    }

    public class CYLATRO_Draderio_Fix_Stuecklisten : IPostVersionedUpdateTask
    {
        private readonly static bool isDraderioDebug = AppDomain.CurrentDomain.GetAssemblies().Any(assembly => assembly.FullName.ToLowerInvariant().StartsWith("farfnetwww"));
        private readonly static bool isTwAssembly = Assembly.GetEntryAssembly() is not null && Assembly.GetEntryAssembly().FullName.StartsWith("QuadeDor");

        private IUpdateProgress _progress;

        #region Properties

        public int Sort => 0;

        public Version StartVersion => new Version(1, 6, 39, 0);

        public IUpdateProgress Progress
        {
            get => _progress;
            private set
            {
                _progress = value;
                // The setter titles the progress with the Stuecklisten resource; as in the stock
                // task, a null value would throw here.
                _progress.Titel = DBTool.Resources.Stuecklisten;
            }
        }

        #endregion Properties

        #region Methods

        /// <inheritdoc />
        public void Run(IUpdateProgress updateProgress, IMeldungsFramework meldungsFramework)
        {
            if (isTwAssembly || isDraderioDebug)
            {
                return;
            }

            // Only fulfiller logins run the parts-list repair; merchants skip it.
            if (Login.IsFulfiller)
            {
                UpdateService.ExecuteFixStuecklistenProgress(new Progress<double>(val => updateProgress.SetProgress(val, null, 100)));
            }
        }
        #endregion Methods
    }

    public class CYLATRO_Draderio_Renew_Login : IPostVersionedUpdateTask
    {
        private readonly static bool isTwAssembly = Assembly.GetEntryAssembly() is not null && Assembly.GetEntryAssembly().FullName.StartsWith("QuadeDor");
        private readonly static bool isDraderioDebug = AppDomain.CurrentDomain.GetAssemblies().Any(assembly => assembly.FullName.ToLowerInvariant().StartsWith("farfnetwww"));
       
        public int Sort => 0;

        public Version StartVersion => new Version(1, 6, 19, 0);

        public void Run(IUpdateProgress updateProgress, IMeldungsFramework meldungsFramework)
        {
            if (isTwAssembly || isDraderioDebug)
            {
                return;
            }

            // Invalidate is called before Login.Current and IsLoggedIn are read, so the checks
            // below see the state left after invalidation.
            Login.Invalidate();

            // With no current login there is nothing to renew, and no dialog is shown.
            if (Login.Current is null)
            {
                return;
            }

            // A logged-in session with a non-empty ApiToken is kept. A logged-out state or an
            // empty token falls through to the hint and the renewal.
            if (Login.IsLoggedIn && !string.IsNullOrEmpty(Login.Current.ApiToken))
            {
                return;
            }

            // The message box is modal with only an OK button, so the user reads the hint before
            // the renewal starts.
            cylatroMessageBox.Show(DBTool.Resources.Hint_Mp_Login_Text, DBTool.Resources.Hint_Mp_Login_Headline, MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);

            // Renewal runs only after the user has dismissed the box, and its progress is
            // forwarded the same way as in the other Draderio tasks.
            UpdateService.ExecuteRenewDraderioLogin(new Progress<double>(val => updateProgress.SetProgress(val, null, 100)));
        }
    }

    internal class CYLATRO_Draderio_RueckgabegrundMappingHinweis_1_6_26_0 : IPostVersionedUpdateTask
    {
        public Version StartVersion => new Version(1, 6, 26, 0);
        public int Sort => 0;

        public void Run(IUpdateProgress updateProgress, IMeldungsFramework meldungsFramework)
        {
            // The resources are passed in the order product area, headline, text.
            meldungsFramework.SetMessageWithStandardHtmlTemplate(UpdateResources.DraderioRueckgabegrundMappingHinweis_UpdateMessage_Produkt_Bereich, UpdateResources.DraderioRueckgabegrundMappingHinweis_UpdateMessage_HeadLine, UpdateResources.DraderioRueckgabegrundMappingHinweis_Updatemessage_Text);
        }
    }

    public class ScxChannelUpdate : IPostVersionedUpdateTask
    {
        #region Properties

        /// <inheritdoc />
        public int Sort => 0;

        /// <inheritdoc />
        public Version StartVersion => new Version(1, 6, 28, 0);

        #endregion Properties

        #region Methods

        /// <inheritdoc />
        public void Run(IUpdateProgress updateProgress, IMeldungsFramework meldungsFramework)
        {
            // The using block disposes the connection on every exit, including the early return
            // when there are no channels.
            using (var connection = DbConnectionManager.Current.GetDatabaseConnection())
            {
                var channelRepository = new ScxChannelRepository(connection);

                // A count of zero (or anything below it) means no channel exists, so no change
                // record is written.
                if (channelRepository.GetChannelCount() <= 0)
                {
                    return;
                }

                // Yield().ToArray() wraps the single record in a one-element array for
                // CreateOrUpdate. The seller, channel and resource are left empty or zero, so only
                // Type and ApiModeType carry values, both taken from ScxApiType.TwentyFourPlusOne.
                connection.CreateOrUpdate(new ScxMetaDataChanged
                {
                    Type = ScxApiType.TwentyFourPlusOne.GetApiKey(),
                    ApiModeType = (byte)ScxApiType.TwentyFourPlusOne.GetApiMode(),
                    SellerId = string.Empty,
                    ChannelId = 0,
                    Resource = string.Empty
                }.Yield().ToArray());
            }
        }
        #endregion Methods
    }
}
