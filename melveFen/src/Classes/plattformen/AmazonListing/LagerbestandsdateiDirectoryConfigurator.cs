using System;
using System.Windows.Forms;
using CYLATRO.Framework.Core.Tools.Serialization.Settings;

namespace melveFen.Classes.plattformen.AmazonListing
{
    /// <summary>
    /// Lets the user choose the folder of the stock files: it keeps the folder under the per-user setting that
    /// LagerbestandsdateiGateway loads (AmazonTestvorlagenVerzeichnis, Verzeichnis).
    /// </summary>
    [HasSettings("AmazonTestvorlagenVerzeichnis")]
    public class LagerbestandsdateiDirectoryConfigurator
    {
        private readonly IUserSettingGateway _userSettingGateway;
        private readonly IShowDialogOfFolderBrowserDialogCaller _showDialogOfFolderBrowserDialogCaller;

        [IsSetting("Verzeichnis")]
        private string _folder;

        public LagerbestandsdateiDirectoryConfigurator(IUserSettingGateway userSettingGateway, IShowDialogOfFolderBrowserDialogCaller showDialogOfFolderBrowserDialogCaller)
        {
            if (userSettingGateway == null)
            {
                throw new ArgumentNullException("userSettingGateway");
            }
            _userSettingGateway = userSettingGateway;

            if (showDialogOfFolderBrowserDialogCaller == null)
            {
                throw new ArgumentNullException("showDialogOfFolderBrowserDialogCaller");
            }
            _showDialogOfFolderBrowserDialogCaller = showDialogOfFolderBrowserDialogCaller;

            userSettingGateway.LoadUserSetting(this);
        }

        /// <summary>
        /// Shows the folder dialog; a chosen folder is saved, a cancelled dialog keeps the stored one.
        /// </summary>
        public void Execute()
        {
            if (_showDialogOfFolderBrowserDialogCaller.ShowDialog() == DialogResult.OK)
            {
                _folder = _showDialogOfFolderBrowserDialogCaller.SelectedPath;
                _userSettingGateway.SaveUserSettings(this);
            }
        }
    }
}
