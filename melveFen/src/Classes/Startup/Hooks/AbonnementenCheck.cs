/*
 * Startup hook that, for users holding any subscription right, counts users in tfreischaltcode
 * without a cId and returns an action that shows that count in a message box. In every other case
 * it returns an empty action.
 */
#region

using System;
using System.Linq;
using privaNix;
using melveFen.Classes.Rechteverwaltung;
using prireTec;
using CYLATRO.Data.Contracts.TransferObjects.Authorization;

#endregion

namespace melveFen.Classes.Startup.Hooks
{
    internal partial class AbonnementenCheck : IStartupHook
    {
        private static bool ShouldShowWarning()
        {
            // Any one passing rights check is enough; an empty rights list yields false.
            return GetAbonnementRechte().Any(right => Rechte.Instance.CheckRecht(right));
        }

        #region Implementation of IStartupHook

        public bool StartWithWorker => false;

        public int SortOrder => int.MaxValue;

        public Action Run()
        {
            if (ShouldShowWarning())
            {
                // The scalar arrives as text, so unparsable text or zero shows nothing.
                if (int.TryParse(DB.getScalar("SELECT COUNT(kUser) FROM tfreischaltcode WHERE cId IS NULL"), out int count) && count > 0)
                {
                    return ShowUnlockCodeuWarning(count);
                }

                return () => { };
            }

            return () => { };
        }

        private static Action ShowUnlockCodeuWarning(int count)
        {
            // Nothing is shown until the caller invokes this action; a count of 1 gets the
            // singular sentence.
            return () =>
            {
                cylatroMessageBox.Show(
                    count == 1
                        ? "Es ist noch ein User im Wizard ohne Freischaltcode."
                        : $"Es sind noch {count} User im Wizard ohne Freischaltcode.",
                    System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
            };
        }

        #endregion
    }
}
