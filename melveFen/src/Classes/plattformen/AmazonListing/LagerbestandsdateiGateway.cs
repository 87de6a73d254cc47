/*
 * Writes merged template text as a CSV file into a folder kept as a user setting. The constructor
 * checks its three collaborators and passes itself to the setting gateway to load settings. On
 * save, a missing or nonexistent folder opens a folder dialog. A chosen folder is stored and saved
 * back as a setting, while a cancelled dialog sets CancelByUser and writes nothing.
 */
using System;
using System.Text;
using CYLATRO.Framework.Core.Tools.Serialization.Settings;
using System.IO;
using System.Windows.Forms;

namespace melveFen.Classes.plattformen.AmazonListing
{
    [HasSettings("AmazonTestvorlagenVerzeichnis")]
    public class LagerbestandsdateiGateway
    {
        private readonly IShowDialogOfFolderBrowserDialogCaller _showDialogOfFolderBrowserDialogCaller;
        private readonly IFilesystemGateway _filesystemGateway;
        private readonly IUserSettingGateway _userSettingGateway; 
        /// <summary>
        /// Set only by a cancelled folder dialog and cleared only by ResetObject. Callers that
        /// check it across several saves must reset it between runs.
        /// </summary>
        private bool _cancelByUser;

        [IsSetting("Verzeichnis")]
        private string _folder;

        public LagerbestandsdateiGateway(IShowDialogOfFolderBrowserDialogCaller showDialogOfFolderBrowserDialogCaller, IFilesystemGateway filesystemGateway, IUserSettingGateway userSettingGateway)
        {
            if (showDialogOfFolderBrowserDialogCaller == null)
            {
                throw new ArgumentNullException("showDialogOfFolderBrowserDialogCaller");
            }
            _showDialogOfFolderBrowserDialogCaller = showDialogOfFolderBrowserDialogCaller;

            if (filesystemGateway == null)
            {
                throw new ArgumentNullException("filesystemGateway");
            }
            _filesystemGateway = filesystemGateway;

            if (userSettingGateway == null)
            {
                throw new ArgumentNullException("userSettingGateway");
            }
            _userSettingGateway = userSettingGateway;

            // Loads the stored folder before any save. If nothing is loaded, _folder stays null
            // and the first save asks for a folder.
            userSettingGateway.LoadUserSetting(this);
        }

        public bool CancelByUser 
        {
            get { return _cancelByUser;  }
        }

        public void ResetObject()
        {
            _cancelByUser = false;
        }

        public void SaveLagerbestandsdatei(string mergedVorlage, string groupname)
        {
            if (string.IsNullOrEmpty(_folder) || !_filesystemGateway.DirectoryExists(_folder))
            {
                DialogResult folderResult = _showDialogOfFolderBrowserDialogCaller.ShowDialog();
                if (folderResult == DialogResult.OK)
                {
                    _folder = _showDialogOfFolderBrowserDialogCaller.SelectedPath;
                    _userSettingGateway.SaveUserSettings(this);
                }
                else
                {
                    _cancelByUser = true;
                    return;
                }
            }

            // ReSharper disable AssignNullToNotNullAttribute
            string fileName = groupname + "_" + DateTime.Now;
            // Colons, dots, slashes and spaces from the local date string are replaced so it can be used in
            // a file name. Example: "Gruppe_01.02.2015 13:45:00" becomes
            // "Gruppe_01_02_2015_13_45_00". The result depends on the current culture, and two
            // saves in the same second use the same name.
            var fileNameClean = fileName.Replace(":", "_").Replace(".", "_").Replace("/", "_").Replace(" ", "_");
            var filepath = Path.Combine(_folder, fileNameClean + ".csv");
            // ISO-8859-15 is a single-byte encoding, so characters outside it are written as
            // replacement characters.
            _filesystemGateway.WriteContentsToPathWithEncoding(mergedVorlage, filepath, Encoding.GetEncoding("ISO-8859-15"));
        }
    }
}
