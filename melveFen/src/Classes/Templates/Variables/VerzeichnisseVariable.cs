/*
 * Exposes the current user's special folders as read-only template properties under the display
 * name Verzeichnisse. Each getter asks Environment.GetFolderPath again on every read, so nothing
 * is cached. The result is an empty string when the folder does not exist on the system.
 */
namespace melveFen.Classes.Templates.Variables
{
    using JetBrains.Annotations;
    using System;
    using System.ComponentModel;

    [DisplayName(@"Verzeichnisse")]
    public class VerzeichnisseVariable
    {
        #region Public Properties

        /// <summary>
        /// DesktopDirectory is the file-system folder behind the desktop, not the virtual desktop.
        /// </summary>
        [UsedImplicitly]
        public string Desktop
        {
            get
            {
                return Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory);
            }
        }

        [UsedImplicitly]
        public string Favoriten
        {
            get
            {
                return Environment.GetFolderPath(Environment.SpecialFolder.Favorites);
            }
        }

        [UsedImplicitly]
        public string MeineMusik
        {
            get
            {
                return Environment.GetFolderPath(Environment.SpecialFolder.MyMusic);
            }
        }

        [UsedImplicitly]
        public string MeineBilder
        {
            get
            {
                return Environment.GetFolderPath(Environment.SpecialFolder.MyPictures);
            }
        }

        [UsedImplicitly]
        public string EigeneDateien
        {
            get
            {
                // SpecialFolder.Personal maps to the user's documents folder.
                return Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            }
        }

        #endregion
    }
}
