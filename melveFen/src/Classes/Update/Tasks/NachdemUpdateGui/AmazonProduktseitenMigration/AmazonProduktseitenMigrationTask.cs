using CYLATRO.Data.Contracts.Keys;
using prireTec;
using prireTec.classes.solsaTec;
using System;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using privaNix;
using melveFen.Classes.Update.Interface;
using lormeDor;

namespace melveFen.Classes.Update.Tasks.NachdemUpdateGui.AmazonProduktseitenMigration
{
    internal sealed class AmazonProduktseitenMigrationTask : IPostVersionedUpdateTaskGui
    {
        /// <summary>
        /// Selects the Amazon groups whose name is stored as the key of a parent-SKU prefix setting
        /// of the Amazon module, limited to keys that are module ids of Amazon plugins; the
        /// constants are interpolated once, when the instance is built.
        /// </summary>
        private readonly string _query =
            $@"SELECT * FROM dbo.tPf_amazon_group
                WHERE cAmazonGroupName IN(SELECT cKey FROM dbo.tEinstellungen WHERE cModulId='{ModuleIdKeys.PluginAmazon}' AND cName='{SettingsKeys.PluginAmazonParentSKUPraefixSetting}' AND cKey IN (SELECT cModulId FROM dbo.tPf_plugin WHERE cPluginId='{PluginKeys.PluginAmazon}'));";

        private readonly int Sorting;
        private readonly Version StartMigrationVersion = new Version(1, 4, 18, 0);

        public int Sort => Sorting;

        public Version StartVersion => StartMigrationVersion;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Run(IntPtr ownerHandle)
        {
            if (miroDexList.FindByAktiv(1).Where(x => !x.isEbayUser()).Any() is false)
                return;
            var draderioAccounts = new cylatroPf_amazon_groupList();
            draderioAccounts.fillListFromDB(_query);
            if (draderioAccounts.Any() is false)
                return;
            // The message box waits for OK, so the controller starts only after the user has
            // confirmed the warning.
            cylatroMessageBox.Show(
                "Datenbankänderung. Es kann ein paar Minuten dauern! Bitte nicht das Programm starten bzw. unterbrechen!",
                MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
            AmazonProduktseitenMigrationController.Run(draderioAccounts);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void RunSilentForTester()
        {
        }
    }
}
