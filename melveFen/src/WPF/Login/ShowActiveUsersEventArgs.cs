using System;
using static melveFen.Classes.License.Config;

namespace melveFen.WPF.Login
{
    /// <summary>
    /// Raised when every licensed seat of an application is taken: the active users are to be
    /// shown.
    /// </summary>
    public class ShowActiveUsersEventArgs : EventArgs
    {
        public ShowActiveUsersEventArgs(Applications licence, int countLicences)
        {
            Licence = licence;
            CountLicences = countLicences;
        }

        public Applications Licence { get; }

        public int CountLicences { get; }
    }
}
